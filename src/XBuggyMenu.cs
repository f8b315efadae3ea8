/*
 * Drives the main menu as a chain of panels: title screen, game mode, driver, buggy, track and
 * race options. Each step hides the previous panel and its 3D models and shows the next.
 * Selections are integer fields that button handlers step within fixed ranges, and each step calls
 * a refresh method that hides every model in its group, shows the chosen one and writes its label.
 * Start loads or seeds the coin count and sets the label language. XPlayTheGame saves the choices
 * to PlayerPrefs and loads the scene picked by the track number.
 */
using UnityEngine;
using UnityEngine.UI;

public class XBuggyMenu : MonoBehaviour {
	
	/// <summary>
	/// Label objects are written through their Text component, so each must carry one; otherwise
	/// GetComponent&lt;Text&gt;() returns null and the write throws.
	/// </summary>
	public GameObject XLapsIndicatorText;
	public GameObject XTODIndicatorText;
	public GameObject XRealismIndicatorText;
	public GameObject XBuggyNameText;
	public GameObject XTrackNameText;
	public GameObject XMainCoinsIndicator;
	public GameObject XGirlsCoinsIndicator;
	public GameObject XBuggyCoinsIndicator;


/// <summary>
/// Coin balance, loaded from PlayerPrefs in Start and copied into each of the three coin labels as
/// the panel holding it opens; no method in this class spends it.
/// </summary>
public int XPlayersCoins;

/// <summary>
/// Race-option selections: time of day 1–3, laps 2–6, realism 1–3. Their step methods keep them in
/// range, and XPlayTheGame saves them.
/// </summary>
public int XSelectedTOD=1;
public int XSelectedLaps=2;
public int XSelectedDrivingRealism=1;

/// <summary>
/// Model selections: driver 1–17, buggy 1–7, track 1–7. Each value matches the numbered object
/// fields below and the case labels of its refresh method.
/// </summary>
public int XSelectedGirl=1;
public int XSelectedBuggy=1;
public int XSelectedTrack=1;
/// <summary>
/// Language tag; when left empty, Start fills it from the system language, and only the Spanish tag
/// changes any label.
/// </summary>
public string XGOlanguage;


	public GameObject XGameTitle;
	public GameObject XPlayButtonText;
	public GameObject XOptionsButtonText;
	public GameObject XQuitGameText;
	public GameObject XMoreFreeGamesButtonText;


	public GameObject XFirstCam;
	public GameObject XPlayerSelectCam;
	public GameObject XSelectGameText;

	public GameObject XArcadeText;
	public GameObject XChampionshipText;
	public GameObject XBackToMainButtonText;




	public GameObject XNextGirlButton;
	public GameObject XPreviousGirlButton;
	public GameObject XNextGirlButtonText;
	public GameObject XPreviousGirlButtonText;
	public GameObject XGirlNameText;
	public GameObject XSelectGirlText;
/// <summary>
/// Parent of the title-screen models, hidden by XPlay; Start and XBackToMainMenu show it again
/// while hiding every driver model.
/// </summary>
public GameObject XCenterGirls;

public GameObject XGirl1;
public GameObject XGirl2;
public GameObject XGirl3;
public GameObject XGirl4;
public GameObject XGirl5;
public GameObject XGirl6;
public GameObject XGirl7;
public GameObject XGirl8;
public GameObject XGirl9;
public GameObject XGirl10;
public GameObject XGirl11;
public GameObject XGirl12;
public GameObject XGirl13;
public GameObject XGirl14;
public GameObject XGirl15;
public GameObject XGirl16;
public GameObject XGirl17;

public GameObject XBuggy1;
public GameObject XBuggy2;
public GameObject XBuggy3;
public GameObject XBuggy4;
public GameObject XBuggy5;
public GameObject XBuggy6;
public GameObject XBuggy7;

public GameObject XTrack1;
public GameObject XTrack2;
public GameObject XTrack3;
public GameObject XTrack4;
public GameObject XTrack5;
public GameObject XTrack6;
public GameObject XTrack7;


	public GameObject XGameModeSelect;
	public GameObject XGirlSelectPhase;
	public GameObject XBuggySelectPhase;

	public GameObject XTrackSelect;
	public GameObject XArcadeTrackOptionsPanel;

	public GameObject XLoadingCam;



	/// <summary>
	/// Writes the three race-option labels from the current selections; a value outside its case
	/// list leaves that label unchanged. It is not called from Start or XGoToRaceOptions, so these
	/// labels keep their scene text until the first option step.
	/// </summary>
	public void XUpdateArcadeRaceConfigPanel(){

		switch (XSelectedLaps) {
		case 2:
			XLapsIndicatorText.GetComponent<Text>().text = "2 LAPS";
			break;
		case 3:
			XLapsIndicatorText.GetComponent<Text>().text = "3 LAPS";
			break;
		case 4:
			XLapsIndicatorText.GetComponent<Text>().text = "4 LAPS";
			break;
		case 5:
			XLapsIndicatorText.GetComponent<Text>().text = "5 LAPS";
			break;
		case 6:
			XLapsIndicatorText.GetComponent<Text>().text = "6 LAPS";
			break;
		}


		switch (XSelectedTOD) {
		case 1:
			XTODIndicatorText.GetComponent<Text>().text = "MORNING";
			break;
		case 2:
			XTODIndicatorText.GetComponent<Text>().text = "EVENING";
			break;
		case 3:
			XTODIndicatorText.GetComponent<Text>().text = "NIGHT";
			break;
		}


		switch (XSelectedDrivingRealism) {
		case 1:
			XRealismIndicatorText.GetComponent<Text>().text = "ARCADE (EASY)";
			break;
		case 2:
			XRealismIndicatorText.GetComponent<Text>().text = "NORMAL";
			break;
		case 3:
			XRealismIndicatorText.GetComponent<Text>().text = "SIMULATOR";
			break;
		}


	}

	/// <summary>
	/// Each step method below changes its selection only inside its range and refreshes the labels
	/// only when it did; for example, with XSelectedLaps at 6, XNextLaps does nothing.
	/// </summary>
	public void XNextTOD() {
		if (XSelectedTOD < 3) {
			XSelectedTOD++;
			XUpdateArcadeRaceConfigPanel ();
		}
	}

	public void XPreviousTOD() {
		if (XSelectedTOD > 1) {
			XSelectedTOD--;
			XUpdateArcadeRaceConfigPanel ();
		}
	}

	public void XNextLaps() {
		if (XSelectedLaps < 6) {


			XSelectedLaps++;
			XUpdateArcadeRaceConfigPanel ();


		}
	}

	public void XPreviousLaps() {
		if (XSelectedLaps > 2) {
			XSelectedLaps--;
			XUpdateArcadeRaceConfigPanel ();
		}
	}

	public void XNextRealism() {
		if (XSelectedDrivingRealism < 3) {


			XSelectedDrivingRealism++;
			XUpdateArcadeRaceConfigPanel ();


		}
	}

	public void XPreviousRealism() {
		if (XSelectedDrivingRealism > 1) {
			XSelectedDrivingRealism--;
			XUpdateArcadeRaceConfigPanel ();
		}
	}

	/// <summary>
	/// Swaps the track picker for the race-options panel, and BackToTrackSelector reverses it;
	/// selections are kept either way.
	/// </summary>
	public void XGoToRaceOptions() {

		XTrackSelect.SetActive (false);
		XArcadeTrackOptionsPanel.SetActive (true);

	}

	public void BackToTrackSelector() {
		XTrackSelect.SetActive (true);
		XArcadeTrackOptionsPanel.SetActive (false);
	}

	/// <summary>
	/// Hides all seven track objects, then shows the one for XSelectedTrack and writes its name.
	/// Hiding first leaves exactly one visible; with a value outside 1–7 all stay hidden and the
	/// name label is unchanged.
	/// </summary>
	public void XUpdateTrackScreen () {
		XTrack1.SetActive (false);
		XTrack2.SetActive (false);
		XTrack3.SetActive (false);
		XTrack4.SetActive (false);
		XTrack5.SetActive (false);
		XTrack6.SetActive (false);
		XTrack7.SetActive (false);
		switch (XSelectedTrack) {
		case 1:
			XTrack1.SetActive (true);
				XTrackNameText.GetComponent<Text>().text = "Track 1";

			break;
		case 2:
			XTrack2.SetActive (true);
				XTrackNameText.GetComponent<Text>().text = "Track 2";

			break;
		case 3:
			XTrack3.SetActive (true);
				XTrackNameText.GetComponent<Text>().text = "Track 3";

			break;
		case 4:
			XTrack4.SetActive (true);
				XTrackNameText.GetComponent<Text>().text = "Track 4";

			break;
		case 5:
			XTrack5.SetActive (true);
				XTrackNameText.GetComponent<Text>().text = "Track 5";

			break;
		case 6:
			XTrack6.SetActive (true);
				XTrackNameText.GetComponent<Text>().text = "Track 6";

			break;
		case 7:
			XTrack7.SetActive (true);
				XTrackNameText.GetComponent<Text>().text = "Track 7";

			break;
		}

	}

		/// <summary>
		/// Steps the track within 1–7, refreshing only when the value changed.
		/// </summary>
		public void XNextTrack() {
			if (XSelectedTrack < 7) {
				XSelectedTrack++;
			XUpdateTrackScreen();
			}
		}

		public void XPreviousTrack() {
			if (XSelectedTrack > 1) {
				XSelectedTrack--;
			XUpdateTrackScreen();
			}
		}
	
	/// <summary>
	/// Same hide-all-then-show-one pattern as XUpdateTrackScreen, applied to the seven buggies with
	/// a display name per case; some names contain a line break.
	/// </summary>
	public void XUpdadeBuggyScreen () {
		XBuggy1.SetActive (false);
		XBuggy2.SetActive (false);
		XBuggy3.SetActive (false);
		XBuggy4.SetActive (false);
		XBuggy5.SetActive (false);
		XBuggy6.SetActive (false);
		XBuggy7.SetActive (false);
		switch (XSelectedBuggy) {
		case 1:
			XBuggy1.SetActive (true);
				XBuggyNameText.GetComponent<Text>().text = "Sand Worm";
			break;
		case 2:
			XBuggy2.SetActive (true);
				XBuggyNameText.GetComponent<Text>().text = "X-TREK\nSPORT";

			break;
		case 3:
			XBuggy3.SetActive (true);
				XBuggyNameText.GetComponent<Text>().text = "Buffalo S";

			break;
		case 4:
			XBuggy4.SetActive (true);
				XBuggyNameText.GetComponent<Text>().text = "XTREK\nARMY";

			break;
		case 5:
			XBuggy5.SetActive (true);
				XBuggyNameText.GetComponent<Text>().text = "Lion R";

			break;
		case 6:
			XBuggy6.SetActive (true);
				XBuggyNameText.GetComponent<Text>().text = "Raptor GT";

			break;
		case 7:
			XBuggy7.SetActive (true);
				XBuggyNameText.GetComponent<Text>().text = "Sand Storm";

			break;
		}

	}

			/// <summary>
			/// Steps the buggy within 1–7, refreshing only when the value changed.
			/// </summary>
			public void XNextBuggy(){
				if (XSelectedBuggy < 7) {
					
					XSelectedBuggy++;
					XUpdadeBuggyScreen();

				}
			}

			public void XPreviousBuggy() {
				if (XSelectedBuggy > 1) {
					XSelectedBuggy--;
					XUpdadeBuggyScreen();
				}
			}


	/// <summary>
	/// Time.timeScale is reset to 1 so the menu runs at normal speed whatever value an earlier
	/// scene left.
	/// </summary>
	void Start (){
Time.timeScale=1;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run, and also any saved
		// balance of exactly 0, is seeded with 10 coins and written back.
		XPlayersCoins = PlayerPrefs.GetInt ("XPlayersCoins");
		if (XPlayersCoins == 0) {
			XPlayersCoins = 10;
			PlayerPrefs.SetInt ("XPlayersCoins", XPlayersCoins);
		}

		XMainCoinsIndicator.GetComponent<Text>().text=XPlayersCoins.ToString();






		// Starts at the title view: title camera on, selection camera off, and every driver model
		// hidden under the now visible parent.
		XPlayerSelectCam.SetActive (false);
		XFirstCam.SetActive (true);
		XCenterGirls.SetActive (true);

		XGirl1.SetActive(false);
		XGirl2.SetActive(false);
		XGirl3.SetActive(false);
		XGirl4.SetActive(false);
		XGirl5.SetActive(false);
		XGirl6.SetActive(false);
		XGirl7.SetActive(false);
		XGirl8.SetActive(false);
		XGirl9.SetActive(false);
		XGirl10.SetActive(false);
		XGirl11.SetActive(false);
		XGirl12.SetActive(false);
		XGirl13.SetActive(false);
		XGirl14.SetActive(false);
		XGirl15.SetActive(false);
		XGirl16.SetActive(false);
		XGirl17.SetActive(false);
		print (Application.systemLanguage);


		// Only the Spanish tag, whether auto-detected or preset in the field, rewrites the labels;
		// every other value keeps the scene's English text.
		if (XGOlanguage == string.Empty) {
			if (Application.systemLanguage == SystemLanguage.Spanish) {
				XGOlanguage = "SpanishAutoDetected";
			} else if (Application.systemLanguage == SystemLanguage.English) {
				XGOlanguage = "EnglishAutoDetected";
			} else {
				XGOlanguage = "English-AutoDetectedNotValid";
			}
			print (XGOlanguage);
		}

		if (XGOlanguage == "SpanishAutoDetected") {


			XGameTitle.GetComponent<Text>().text = "SEXY QUADS \n EN LA PLAYA";
			XPlayButtonText.GetComponent<Text>().text = "J U G A R";
			XOptionsButtonText.GetComponent<Text>().text = "O P C I O N E S";
			XQuitGameText.GetComponent<Text>().text = "S A L I R";
			XNextGirlButtonText.GetComponent<Text>().text = "SIGUIENTE";
			XPreviousGirlButtonText.GetComponent<Text>().text = "ANTERIOR";
			XSelectGirlText.GetComponent<Text>().text = "Elegir personaje";
			XMoreFreeGamesButtonText.GetComponent<Text>().text = "MAS JUEGOS\nGRATIS";
			XSelectGameText.GetComponent<Text>().text = "Elegir modo de juego";
			XArcadeText.GetComponent<Text>().text = "DIVERSION (ARCADE)";
			XChampionshipText.GetComponent<Text>().text = "C A M P E O N A T O";
			XBackToMainButtonText.GetComponent<Text>().text = "< <  A T R A S";
		}


	}

	/// <summary>
	/// Hides all 17 driver models, then shows the selected one and writes its name, with the same
	/// out-of-range behaviour as the track and buggy refresh methods.
	/// </summary>
	public void XUpdateGirlsPanel() {

		XGirl1.SetActive(false);
		XGirl2.SetActive(false);
		XGirl3.SetActive(false);
		XGirl4.SetActive(false);
		XGirl5.SetActive(false);
		XGirl6.SetActive(false);
		XGirl7.SetActive(false);
		XGirl8.SetActive(false);
		XGirl9.SetActive(false);
		XGirl10.SetActive(false);
		XGirl11.SetActive(false);
		XGirl12.SetActive(false);
		XGirl13.SetActive(false);
		XGirl14.SetActive(false);
		XGirl15.SetActive(false);
		XGirl16.SetActive(false);
		XGirl17.SetActive(false);
		switch (XSelectedGirl) {
		case 1:
			XGirl1.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Katalina";
			break;
		case 2:
			XGirl2.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Alexandra";
			break;
		case 3:
			XGirl3.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Katie";
			break;
		case 4:
			XGirl4.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Triana";
			break;
		case 5:
			XGirl5.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Lucy";
			break;
		case 6:
			XGirl6.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Kassie";
			break;
		case 7:
			XGirl7.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Vicky";
			break;
		case 8:
			XGirl8.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Roxane";
			break;
		case 9:
			XGirl9.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Tyra";
			break;
		case 10:
			XGirl10.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Amanda";
			break;
		case 11:
			XGirl11.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Susan";
			break;
		case 12:
			XGirl12.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Candy";
			break;
		case 13:
			XGirl13.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Jazmine";
			break;
		case 14:
			XGirl14.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Rhonda";
			break;
		case 15:
			XGirl15.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Tracy";
			break;
		case 16:
			XGirl16.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Vivana";
			break;
		case 17:
			XGirl17.SetActive (true);
				XGirlNameText.GetComponent<Text>().text = "Candela";
			break;
		}

	}

	/// <summary>
	/// Both arrow buttons are shown first, then Next is hidden once the end is reached. Unlike the
	/// other step methods, this one always increments and clamps afterwards: from 16 it moves to 17
	/// and hides Next, and at 17 it stays at 17.
	/// </summary>
	public void XNextGirl() {
		XNextGirlButton.SetActive (true);
		XPreviousGirlButton.SetActive (true);
		
	
		XSelectedGirl++;
		if (XSelectedGirl>=17) {
			XSelectedGirl=17;
								XNextGirlButton.SetActive (false);
								XPreviousGirlButton.SetActive (true);
			
		}
		XUpdateGirlsPanel ();
	}

	/// <summary>
	/// Mirror of XNextGirl: from 2 it moves to 1 and hides Previous, and at 1 it stays at 1.
	/// </summary>
	public void XPreviousGirl(){
		XNextGirlButton.SetActive (true);
		XPreviousGirlButton.SetActive (true);
		

		XSelectedGirl--;
		if (XSelectedGirl<=1) {
			XSelectedGirl=1;
			XPreviousGirlButton.SetActive (false);
			XNextGirlButton.SetActive (true);
			
		}
		XUpdateGirlsPanel ();
	}

	void Update () {
	
	}

	/// <summary>
	/// Moves from the title to game-mode selection by switching cameras and hiding the title-screen
	/// model parent.
	/// </summary>
	public void XPlay() {
		
		XFirstCam.SetActive (false);
		XPlayerSelectCam.SetActive (true);
		
		XCenterGirls.SetActive (false);

		XGameModeSelect.SetActive (true);

	}

	/// <summary>
	/// Returns to the title view, showing the parent again and hiding every driver model so none
	/// stays visible from selection.
	/// </summary>
	public void XBackToMainMenu() {
		XPlayerSelectCam.SetActive (false);
		XFirstCam.SetActive (true);
		XCenterGirls.SetActive (true);

		XGirl1.SetActive(false);
		XGirl2.SetActive(false);
		XGirl3.SetActive(false);
		XGirl4.SetActive(false);
		XGirl5.SetActive(false);
		XGirl6.SetActive(false);
		XGirl7.SetActive(false);
		XGirl8.SetActive(false);
		XGirl9.SetActive(false);
		XGirl10.SetActive(false);
		XGirl11.SetActive(false);
		XGirl12.SetActive(false);
		XGirl13.SetActive(false);
		XGirl14.SetActive(false);
		XGirl15.SetActive(false);
		XGirl16.SetActive(false);
		XGirl17.SetActive(false);

	}

	/// <summary>
	/// Opens driver selection with the selected driver's model shown. The coin count is copied here
	/// because this panel has its own label.
	/// </summary>
	public void XArcadeMode() {
		XGameModeSelect.SetActive (false);
		XGirlSelectPhase.SetActive (true);
		
		XUpdateGirlsPanel ();
		XGirlsCoinsIndicator.GetComponent<Text>().text=XPlayersCoins.ToString();
	}

	/// <summary>
	/// Goes back from driver selection to game mode; the selected driver number is kept, and only
	/// its model is hidden.
	/// </summary>
	public void XGirlSelectBack() {
		XGameModeSelect.SetActive (true);
		XGirlSelectPhase.SetActive (false);
		
		XGirl1.SetActive (false);
		XGirl2.SetActive (false);
		XGirl3.SetActive (false);
		XGirl4.SetActive (false);
		XGirl5.SetActive (false);
		XGirl6.SetActive (false);
		XGirl7.SetActive (false);
		XGirl8.SetActive (false);
		XGirl9.SetActive (false);
		XGirl10.SetActive (false);
		XGirl11.SetActive (false);
		XGirl12.SetActive (false);
		XGirl13.SetActive (false);
		XGirl14.SetActive (false);
		XGirl15.SetActive (false);
		XGirl16.SetActive (false);
		XGirl17.SetActive (false);

		
	}

	/// <summary>
	/// Moves from driver to buggy selection. Driver models are hidden, the selection camera's
	/// OrbitCamera distance is set to 6.37, and the buggy panel is refreshed before its coin label
	/// is written; XChooseBuggyBack sets the distance back to 4.47.
	/// </summary>
	public void XGoChooseBuggy() {
		XGirl1.SetActive (false);
		XGirl2.SetActive (false);
		XGirl3.SetActive (false);
		XGirl4.SetActive (false);
		XGirl5.SetActive (false);
		XGirl6.SetActive (false);
		XGirl7.SetActive (false);
		XGirl8.SetActive (false);
		XGirl9.SetActive (false);
		XGirl10.SetActive (false);
		XGirl11.SetActive (false);
		XGirl12.SetActive (false);
		XGirl13.SetActive (false);
		XGirl14.SetActive (false);
		XGirl15.SetActive (false);
		XGirl16.SetActive (false);
		XGirl17.SetActive (false);


		XPlayerSelectCam.GetComponent<OrbitCamera> ().distance = 6.37f;
		XGirlSelectPhase.SetActive (false);
		XBuggySelectPhase.SetActive (true);

		XUpdadeBuggyScreen ();


		XBuggyCoinsIndicator.GetComponent<Text>().text=XPlayersCoins.ToString();


	}

	/// <summary>
	/// Reverses XGoChooseBuggy, redrawing the stored driver before hiding the buggy models.
	/// </summary>
	public void XChooseBuggyBack() {

		XPlayerSelectCam.GetComponent<OrbitCamera> ().distance = 4.47f;
		XUpdateGirlsPanel ();
		XGirlSelectPhase.SetActive (true);
		XBuggySelectPhase.SetActive (false);

		XBuggy1.SetActive (false);
		XBuggy2.SetActive (false);
		XBuggy3.SetActive (false);
		XBuggy4.SetActive (false);
		XBuggy5.SetActive (false);
		XBuggy6.SetActive (false);
		XBuggy7.SetActive (false);
	}

	/// <summary>
	/// Moves from buggy to track selection; buggy models are hidden so only the track model shows.
	/// </summary>
	public void XGoChooseTrack() {
		
		XBuggySelectPhase.SetActive (false);

		XBuggy1.SetActive (false);
		XBuggy2.SetActive (false);
		XBuggy3.SetActive (false);
		XBuggy4.SetActive (false);
		XBuggy5.SetActive (false);
		XBuggy6.SetActive (false);
		XBuggy7.SetActive (false);

		XTrackSelect.SetActive (true);
		XUpdateTrackScreen ();
	}

	/// <summary>
	/// Returns to buggy selection, redrawing the stored buggy.
	/// </summary>
	public void XChooseTrackBack() {
		XBuggySelectPhase.SetActive (true);

		XUpdadeBuggyScreen ();
	
		XTrackSelect.SetActive (false);
	}

	/// <summary>
	/// Saves the selections under PlayerPrefs keys so they persist across the scene load: time of
	/// day is stored as XSelectedRaceTime and realism as XRealismSettings. The track number is not
	/// saved and only picks the scene. An admobdemo component must be on this object.
	/// </summary>
	public void XPlayTheGame () {
		PlayerPrefs.SetInt ("XSelectedGirl", XSelectedGirl);
		PlayerPrefs.SetInt ("XSelectedBuggy", XSelectedBuggy);
		PlayerPrefs.SetInt ("XSelectedRaceTime", XSelectedTOD);
		PlayerPrefs.SetInt ("XSelectedLaps", XSelectedLaps);
		PlayerPrefs.SetInt ("XRealismSettings", XSelectedDrivingRealism);
		XPlayerSelectCam.SetActive (false);
		XLoadingCam.SetActive (true);
		gameObject.GetComponent<admobdemo> ().XHideBanner ();
		
		
		// Track 1 loads XBeachBuggy1 and tracks 2–7 load XBuggyCircuit1–6; a value outside 1–7
		// loads nothing, after the loading camera has already been shown.
		switch (XSelectedTrack) {
		case 1:
			Application.LoadLevel ("XBeachBuggy1");
			break;
		case 2:
			Application.LoadLevel ("XBuggyCircuit1");
			break;
		case 3:
			Application.LoadLevel ("XBuggyCircuit2");
			break;
		case 4:
			Application.LoadLevel ("XBuggyCircuit3");
			break;
		case 5:
			Application.LoadLevel ("XBuggyCircuit4");
			break;
		case 6:
			Application.LoadLevel ("XBuggyCircuit5");
			break;
		case 7:
			Application.LoadLevel ("XBuggyCircuit6");
			break;
		}
	}





	/// <summary>
	/// Requests an interstitial from the admobdemo component on this object, then quits.
	/// </summary>
	public void XQuit(){
		gameObject.GetComponent<admobdemo> ().XShowInterstitial ();
		Application.Quit();
	}
}
