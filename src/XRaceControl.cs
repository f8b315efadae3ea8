/*
 * Runs the race scene. At start it applies the buggy and time of day saved in PlayerPrefs, and
 * during play it handles pickups, their respawn, the results text, the pause and options panels
 * and scene changes. XPowerUpCollected hides a pickup and sets its timer to five seconds, and
 * Update counts each running timer down until it reactivates that pickup and hides the bonus
 * panel. The nitrous bonus writes to XPlayerBuggy, which Start replaces only when the saved buggy
 * is 1 to 7; otherwise the field keeps its Inspector value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class XRaceControl : MonoBehaviour {
	public GameObject XEnemiezL1;
	public GameObject XEnemiezL2;
	public GameObject XEnemiezL3;
	public GameObject XEnemiezL4;
	public GameObject XBonusPanel;
	public GameObject XBonusCoinText;
	public GameObject XBonusNitrousText;
	public GameObject XPowerUp1,XPowerUp2,XPowerUp3,XPowerUp4,XPowerUp5,XPowerUp6;
	/// <summary>
	/// A timer above zero means its pickup is hidden and waiting; at zero or below, Update leaves
	/// the timer and the pickup alone.
	/// </summary>
	public float XRespawnTimerP1,XRespawnTimerP2,XRespawnTimerP3,XRespawnTimerP4,XRespawnTimerP5,XRespawnTimerP6;
	public GameObject XRaceResultsPanel;
	public GameObject XRaceResultsText;
	public GameObject XPlayerBuggy1,XPlayerBuggy2,XPlayerBuggy3,XPlayerBuggy4,XPlayerBuggy5,XPlayerBuggy6,XPlayerBuggy7;
	public GameObject XRCCCanvas,XRCCMainCamera;
	public int XSelectedBuggy;
	
	public Material XDaySky,XEveningSky,XNightSky;
	public GameObject XDayLights,XEveningLights,XNightLights;
	public int XSelectedRaceTime;
	/// <summary>
	/// Reread from PlayerPrefs before each increment, so the saved value is the count that grows,
	/// not this field.
	/// </summary>
	public int XPlayersCoins;
    public GameObject XPlayerBuggy, XPauseMenu, XOptionsPanel;
    public bool XGamePaused;
	public void XCollectPrize(){
		Application.LoadLevel("XPrizeScene");
	}
	public void XResetGameButton(){
		// Reloads the current scene, which recreates its objects and so resets every timer and
		// flag here.
		Application.LoadLevel(Application.loadedLevel);
	}
	public void XQuitGameButton(){
		Application.LoadLevel("XMainMenuScene2"); 
	}
	public void XOptionsButton(){
        XOptionsPanel.SetActive(true);
        XPauseMenu.SetActive(false);
	}
	public void XOptionsButtonBack(){
        XOptionsPanel.SetActive(false);
        XPauseMenu.SetActive(true);
	}
    /// <summary>
    /// Only the menu's visibility follows the flag: true shows the menu, false hides it.
    /// </summary>
    public void XPauseMenuButton() {
        XGamePaused = !XGamePaused;
        if (XGamePaused == false) {
            XPauseMenu.SetActive(false);
        }
        if (XGamePaused == true) {
            XPauseMenu.SetActive(true);
        }
    }
	/// <summary>
	/// A type other than the two shown still opens the bonus panel, with neither text visible. An
	/// ID outside 1 to 6 hides no pickup and starts no timer, so the panel stays up until some
	/// other timer runs out.
	/// </summary>
	public void XPowerUpCollected(int XPowerUpID, string XPowerUpType){
		XBonusPanel.SetActive(true);
		XBonusCoinText.SetActive(false);
		XBonusNitrousText.SetActive(false);
		if(XPowerUpType=="XCoin"){
			XBonusCoinText.SetActive(true);
			XPlayersCoins=PlayerPrefs.GetInt("XPlayersCoins");
			XPlayersCoins=XPlayersCoins+1;
			PlayerPrefs.SetInt("XPlayersCoins",XPlayersCoins);
		}
		if(XPowerUpType=="XNitrous"){
			XBonusNitrousText.SetActive(true);
            XPlayerBuggy.GetComponent<RCC_CarControllerV3>().NoS = 100;
		}
		switch(XPowerUpID){
		case 1:
			XPowerUp1.SetActive(false);
			// Five seconds of frame time, about 300 frames at 60 frames per second.
			XRespawnTimerP1=5f;
		break;
		case 2:
			XPowerUp2.SetActive(false);
			XRespawnTimerP2=5f;
		break;
		case 3:
			XPowerUp3.SetActive(false);
			XRespawnTimerP3=5f;
		break;
		case 4:
			XPowerUp4.SetActive(false);
			XRespawnTimerP4=5f;
		break;
		case 5:
			XPowerUp5.SetActive(false);
			XRespawnTimerP5=5f;
		break;
		case 6:
			XPowerUp6.SetActive(false);
			XRespawnTimerP6=5f;
		break;
		}
	}
	public void XShowResultsPanel(int XPos){
		XRaceResultsPanel.SetActive(true);
		// The suffix follows the position: 1st, 2nd, 3rd, then "th" for 4th to 7th.
		string XPosSuffix="th";
		switch(XPos){
		case 1:
			XPosSuffix="st";
		break;
		case 2:
			XPosSuffix="nd";
		break;
		case 3:
			XPosSuffix="rd";
		break;
		}
		// For example, XPos 2 gives "RACE OVER! YOU", then a line break, then "FINISHED 2nd!".
		XRaceResultsText.GetComponent<Text>().text="RACE OVER! YOU \nFINISHED "+XPos+XPosSuffix+"!";
	}
	public void XUnLockThrottleNosBug(){
		// Looks the button up by name on every call, so if no object has that name, Find returns
		// null and the call throws.
		GameObject.Find("XGasButton").GetComponent<RCC_UIController>().pressing=false;
	}




	/// <summary>
	/// Races the buggy and the time of day saved by the menu. A value outside its range changes
	/// nothing.
	/// </summary>
	void Start () {
		// Keys that were never saved read as 0, which matches no case in either switch, so the
		// scene keeps its authored buggy, sky and lights.
		XSelectedRaceTime=PlayerPrefs.GetInt("XSelectedRaceTime");
		XSelectedBuggy=PlayerPrefs.GetInt("XSelectedBuggy");
		switch(XSelectedBuggy){
		case 1:
			XSetPlayerBuggy(XPlayerBuggy1);
		break;
		case 2:
			XSetPlayerBuggy(XPlayerBuggy2);
		break;
		case 3:
			XSetPlayerBuggy(XPlayerBuggy3);
		break;
		case 4:
			XSetPlayerBuggy(XPlayerBuggy4);
		break;
		case 5:
			XSetPlayerBuggy(XPlayerBuggy5);
		break;
		case 6:
			XSetPlayerBuggy(XPlayerBuggy6);
		break;
		case 7:
			XSetPlayerBuggy(XPlayerBuggy7);
		break;
		}
		switch(XSelectedRaceTime){
		case 1:
			RenderSettings.skybox=XDaySky;
			XDayLights.SetActive(true);
			XEveningLights.SetActive(false);
			XNightLights.SetActive(false);
		break;
		case 2:
			RenderSettings.skybox=XEveningSky;
			XDayLights.SetActive(false);
			XEveningLights.SetActive(true);
			XNightLights.SetActive(false);
		break;
		case 3:
			RenderSettings.skybox=XNightSky;
			XDayLights.SetActive(false);
			XEveningLights.SetActive(false);
			XNightLights.SetActive(true);
		break;
		}
	}
	/// <summary>
	/// Shows the chosen buggy and hides the other six, and hands it to the camera and the
	/// dashboard, as XSinglePlayerControl does for its car.
	/// </summary>
	void XSetPlayerBuggy(GameObject XBuggy){
		// All seven are deactivated, including the chosen one, which the next line turns back on.
		XPlayerBuggy1.SetActive(false);
		XPlayerBuggy2.SetActive(false);
		XPlayerBuggy3.SetActive(false);
		XPlayerBuggy4.SetActive(false);
		XPlayerBuggy5.SetActive(false);
		XPlayerBuggy6.SetActive(false);
		XPlayerBuggy7.SetActive(false);
		XBuggy.SetActive(true);
		XPlayerBuggy=XBuggy;
		// The camera and the dashboard must follow the active buggy, and the buggy must carry an
		// RCC_CarControllerV3 for the dashboard link.
		XRCCMainCamera.GetComponent<RCC_Camera>().SetPlayerCar(XPlayerBuggy);
		XRCCCanvas.GetComponent<RCC_DashboardInputs>().currentCarController=XPlayerBuggy.GetComponent<RCC_CarControllerV3>();
	}
	void Update () {
		// A timer of 0.01 less a frame of 0.016 gives -0.006, so the pickup returns on that frame
		// and the block never runs again. A destroyed pickup compares equal to null, so its timer
		// ends and the panel stays up.
		if(XRespawnTimerP1>0f){
			XRespawnTimerP1=XRespawnTimerP1-Time.deltaTime;
			if(XRespawnTimerP1<=0f && XPowerUp1!=null){
				XPowerUp1.SetActive(true);
				XBonusPanel.SetActive(false);
			}
		}
		if(XRespawnTimerP2>0f){
			XRespawnTimerP2=XRespawnTimerP2-Time.deltaTime;
			if(XRespawnTimerP2<=0f && XPowerUp2!=null){
				XPowerUp2.SetActive(true);
				XBonusPanel.SetActive(false);
			}
		}
		if(XRespawnTimerP3>0f){
			XRespawnTimerP3=XRespawnTimerP3-Time.deltaTime;
			if(XRespawnTimerP3<=0f && XPowerUp3!=null){
				XPowerUp3.SetActive(true);
				XBonusPanel.SetActive(false);
			}
		}
		if(XRespawnTimerP4>0f){
			XRespawnTimerP4=XRespawnTimerP4-Time.deltaTime;
			if(XRespawnTimerP4<=0f && XPowerUp4!=null){
				XPowerUp4.SetActive(true);
				XBonusPanel.SetActive(false);
			}
		}
		if(XRespawnTimerP5>0f){
			XRespawnTimerP5=XRespawnTimerP5-Time.deltaTime;
			if(XRespawnTimerP5<=0f && XPowerUp5!=null){
				XPowerUp5.SetActive(true);
				XBonusPanel.SetActive(false);
			}
		}
		if(XRespawnTimerP6>0f){
			XRespawnTimerP6=XRespawnTimerP6-Time.deltaTime;
			if(XRespawnTimerP6<=0f && XPowerUp6!=null){
				XPowerUp6.SetActive(true);
				XBonusPanel.SetActive(false);
			}
		}
	}
}
