/*
 * Runs a timed calibration screen. Update raises a percentage by one about every 0.8 seconds and
 * shows it on a bar. At 100 it copies the temp text into the result and swaps panels. Three button
 * handlers each record a choice in PlayerPrefs and load XMasterScene.
 */
using UnityEngine;

public class XGFXOptimizer : MonoBehaviour {
	

	public float Xtimer;
	public GameObject XCalibratingBar;
	public GameObject XCalibratingResult;
	public GameObject XCalibratingTemp;
	public GameObject XCalibrationControls;
	public GameObject XCalibrationDone;
	public GameObject XMiniMap;
	public int XCalibrationPercentage;



	void Start () {

		if(FindObjectOfType<RCC_Camera>()){
			FindObjectOfType<RCC_Camera>().ChangeCamera();
			FindObjectOfType<RCC_Camera>().ChangeCamera();
		}

	}

	void Update () {

		Xtimer = Xtimer + Time.deltaTime;

		// Xtimer is reset only when a step is taken, so there is at most one step per frame. From
		// 0, reaching 100 takes 100 steps, over 80 seconds.
		if(XCalibrationPercentage <= 99 && Xtimer > 0.8f){
			Xtimer = 0;
			XCalibrationPercentage = XCalibrationPercentage + 1;
			XCalibratingBar.GetComponent<UIBarScript>().UpdateValue(XCalibrationPercentage, 100);
			// Once 100 is reached, the <=99 guard stops further steps, so completion runs only
			// once.
			if(XCalibrationPercentage > 99){
				XCalibrationComplete();
			}
		}
		

	}

	public void XApplyRecommended(){
		PlayerPrefs.SetString("XGFXOptimized", "Optimized");
		// Saves the result text that XCalibrationComplete fills in; if called earlier, it saves
		// whatever that text held.
		PlayerPrefs.SetString("XGFXQuality", XCalibratingResult.GetComponent<UnityEngine.UI.Text>().text);
		PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
		Application.LoadLevel("XMasterScene");
	}

	public void XGoToManualSettings(){
		PlayerPrefs.SetString("XGFXOptimized", "XManual");
		PlayerPrefs.SetString("XGFXQuality", "XGoToManual");
		PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
		Application.LoadLevel("XMasterScene");
	}
	 
	public void XSkipButton(){
		PlayerPrefs.SetString("XGFXOptimized", "XSkipped");
		PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
		Application.LoadLevel("XMasterScene");
	}

	 public void XCalibrationComplete(){
		XCalibrationDone.SetActive(true);
		XCalibratingResult.GetComponent<UnityEngine.UI.Text>().text = XCalibratingTemp.GetComponent<UnityEngine.UI.Text>().text;
		XCalibrationControls.SetActive(false);
		XMiniMap.SetActive(false);
	 }


}
