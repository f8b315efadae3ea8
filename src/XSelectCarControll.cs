/*
 * Drives a car and track selection screen through two 1-based indexes. XSelectedCar (1–24) picks
 * which car model is shown and fills two text panels with its stats. XSelectedTrack (1–9) picks
 * which preview image is shown. After an index changes, the matching XUpdate method must run to
 * redraw, which the step buttons do themselves. XGo saves the car index to PlayerPrefs and loads
 * the scene mapped from the track index.
 */
using UnityEngine;
using UnityEngine.UI;

public class XSelectCarControll : MonoBehaviour {



	/// <summary>
	/// These two objects must each carry a UI Text component, because XUpdateCarSelector
	/// dereferences GetComponent&lt;Text&gt;() directly.
	/// </summary>
	public GameObject XLeftInfoPanelText;
	public GameObject XRightInfoPanelText;
	/// <summary>
	/// Car models 1 to 24. XUpdateCarSelector calls SetActive on each of them, so every slot must
	/// be assigned.
	/// </summary>
	public GameObject XCar1;
	public GameObject XCar2;
	public GameObject XCar3;
	public GameObject XCar4;
	public GameObject XCar5;
	public GameObject XCar6;
	public GameObject XCar7;
	public GameObject XCar8;
	public GameObject XCar9;
	public GameObject XCar10;
	public GameObject XCar11;
	public GameObject XCar12;
	public GameObject XCar13;
	public GameObject XCar14;
	public GameObject XCar15;
	public GameObject XCar16;
	public GameObject XCar17;
	public GameObject XCar18;
	public GameObject XCar19;
	public GameObject XCar20;
	public GameObject XCar21;
	public GameObject XCar22;
	public GameObject XCar23;
	public GameObject XCar24;

	/// <summary>
	/// Panels switched in order: the pre-selection panel is hidden by XSelectTrack, then XGo hides
	/// both selection panels and shows loading.
	/// </summary>
	public GameObject XBeforeChoosingItems;
	public GameObject XLoading;



	public GameObject XSelectTrackPanel;

	/// <summary>
	/// XUpdateTrackSelector shows and hides images 1 to 9.
	/// </summary>
	public GameObject XTrackImg1;
	public GameObject XTrackImg2;
	public GameObject XTrackImg3;
	public GameObject XTrackImg4;
	public GameObject XTrackImg5;
	public GameObject XTrackImg6;
	public GameObject XTrackImg7;
	public GameObject XTrackImg8;
	public GameObject XTrackImg9;
	public GameObject XTrackImg10;

	/// <summary>
	/// The step buttons keep this within 1 to 24, and XGo writes it to the "XSelectedCar"
	/// PlayerPrefs key.
	/// </summary>
	public int XSelectedCar = 1;

	/// <summary>
	/// The step buttons keep this within 1 to 9, and XGo turns it into a scene name.
	/// </summary>
	public int XSelectedTrack = 1;



	/// <summary>
	/// Swaps panels only. The track images keep whatever active state they had until
	/// XUpdateTrackSelector runs.
	/// </summary>
	public void XSelectTrack(){
		XBeforeChoosingItems.SetActive (false);
		XSelectTrackPanel.SetActive (true);
	}



	/// <summary>
	/// Hides images 1–9 first so only one stays visible, then shows the one for XSelectedTrack. A
	/// value outside 1–9 matches no case and leaves all of them hidden.
	/// </summary>
	public void XUpdateTrackSelector(){

		XTrackImg1.SetActive (false);
		XTrackImg2.SetActive (false);
		XTrackImg3.SetActive (false);
		XTrackImg4.SetActive (false);
		XTrackImg5.SetActive (false);
		XTrackImg6.SetActive (false);
		XTrackImg7.SetActive (false);
		XTrackImg8.SetActive (false);
		XTrackImg9.SetActive (false);

		switch (XSelectedTrack) {
		case 1:
			XTrackImg1.SetActive (true);
			break;
		case 2:
			XTrackImg2.SetActive (true);
			break;
		case 3:
			XTrackImg3.SetActive (true);
			break;
		case 4:
			XTrackImg4.SetActive (true);
			break;
		case 5:
			XTrackImg5.SetActive (true);
			break;
		case 6:
			XTrackImg6.SetActive (true);
			break;
		case 7:
			XTrackImg7.SetActive (true);
			break;
		case 8:
			XTrackImg8.SetActive (true);
			break;
		case 9:
			XTrackImg9.SetActive (true);
			break;

		}

	}

	/// <summary>
	/// The redraw runs even at the upper bound, so pressing this on track 9 just redraws track 9.
	/// </summary>
	public void XNextTrackButton(){

		if (XSelectedTrack < 9) {
			XSelectedTrack = XSelectedTrack + 1;
		}
		XUpdateTrackSelector ();
	}

	/// <summary>
	/// Mirrors XNextTrackButton, stopping at track 1 but still redrawing.
	/// </summary>
	public void XPreviousTrackButton(){

		if (XSelectedTrack > 1) {
			XSelectedTrack = XSelectedTrack - 1;
		}
		XUpdateTrackSelector ();
	}




	/// <summary>
	/// Application.LoadLevel loads a scene by name, so "XMainMenuScene2" must be in the build's
	/// scene list.
	/// </summary>
	public void XBackToMainScene(){ 
		Application.LoadLevel ("XMainMenuScene2");
	}

	/// <summary>
	/// The car is saved before the scene load starts, so the next scene can read it from
	/// PlayerPrefs.
	/// </summary>
	public void XGo(){
		PlayerPrefs.SetInt ("XSelectedCar", XSelectedCar);
		XSelectTrackPanel.SetActive (false);
		XBeforeChoosingItems.SetActive (false);
		XLoading.SetActive (true);

		// Indexes map to scenes out of name order: index 1 loads XTrack2, while index 7 loads
		// XTrack1. A value outside 1–9 loads nothing and leaves the loading panel showing.
		switch (XSelectedTrack) {
		case 1:
			Application.LoadLevel ("XTrack2");
			break;
		case 2:
			Application.LoadLevel ("XTrack4");
			break;
		case 3:
			Application.LoadLevel ("XTrack5");
			break;
		case 4:
			Application.LoadLevel ("XTrack6");
			break;
		case 5:
			Application.LoadLevel ("XTrack7");
			break;
		case 6:
			Application.LoadLevel ("XStreetX");
			break;
		case 7:
			Application.LoadLevel ("XTrack1");
			break;
		case 8:
			Application.LoadLevel ("XTrack3");
			break;
		case 9:
			Application.LoadLevel ("XExtremeTrack1");
			break;
		
	}

}

	/// <summary>
	/// Turns off all 24 models first, so at most one car is visible afterwards. A value outside
	/// 1–24 leaves every car hidden and both texts unchanged.
	/// </summary>
	public void XUpdateCarSelector(){
		XCar1.SetActive (false);
		XCar2.SetActive (false);
		XCar3.SetActive (false);
		XCar4.SetActive (false);
		XCar5.SetActive (false);
		XCar6.SetActive (false);
		XCar7.SetActive (false);
		XCar8.SetActive (false);
		XCar9.SetActive (false);
		XCar10.SetActive (false);
		XCar11.SetActive (false);
		XCar12.SetActive (false);
		XCar13.SetActive (false);
		XCar14.SetActive (false);
		XCar15.SetActive (false);
		XCar16.SetActive (false);
		XCar17.SetActive (false);
		XCar18.SetActive (false);
		XCar19.SetActive (false);
		XCar20.SetActive (false);
		XCar21.SetActive (false);
		XCar22.SetActive (false);
		XCar23.SetActive (false);
		XCar24.SetActive (false);

		// Each case shows one model and writes two lines split by \n into each panel. For example,
		// case 1 puts name, BHP and drive type on the left and top speed and the 1-100 time on the
		// right.
		switch (XSelectedCar) {
		case 1:
			XCar1.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "GEMINI GT S\n220 BHP - FWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 220\n1-100 : 15 s";
			break;

		case 2:
			XCar2.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "TAURUS ST\n235 BHP - FWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 230\n1-100 : 15 s";

			break;

		case 3:
			XCar3.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "GYROS GTS\n240 BHP - RWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 235\n1-100 : 13.2 s";

			break;

		case 4:
			XCar4.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "APOLLO GT\n260 BHP - RWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 245\n1-100 : 12.8 s";

			break;

		case 5:
			XCar5.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "ABTER RS\n280 BHP - AWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 240\n1-100 : 12 s";

			break;

		case 6:
			XCar6.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "ZAPPER R\n320 BHP - RWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 255\n1-100 : 11.3 s";

			break;

		case 7:
			XCar7.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "MERCURY\n330 BHP - AWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 260\n1-100 : 9.6 s";

			break;

		case 8:
			XCar8.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "ATLAS GTS\n360 BHP - AWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 255\n1-100 : 9.7 s";

			break;

		case 9:
			XCar9.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "AGENA GTR\n380 BHP - RWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 250\n1-100 : 8.5 s";

			break;

		case 10:
			XCar10.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "EAGLE SRT\n420 BHP - RWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 260\n1-100 : 7.8 s";

			break;

		case 11:
			XCar11.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "TRUSTMAX S\n450 BHP - RWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 270\n1-100 : 7.2 s";

			break;

		case 12:
			XCar12.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "GEMINI GT\n470 BHP - AWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 280\n1-100 : 6.7 s";

			break;

		case 13:
			XCar13.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "RANGER GTO\n480 BHP - RWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 290\n1-100 : 6.5 s";

			break;

		case 14:
			XCar14.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "ASTRAL TURBO\n520 BHP - AWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 300\n1-100 : 6.2 s";

			break;

		case 15:
			XCar15.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "GENESIS GT\n560 BHP - AWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 320\n1-100 : 5 s";

			break;

		case 16:
			XCar16.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "SOYUZ XR\n580 BHP - RWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 320\n1-100 : 4.5 s";

			break;

		case 17:
			XCar17.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "TRACER GTS\n610 BHP - RWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 320\n1-100 : 4 s";


			break;

		case 18:
			XCar18.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "VIKING GT\n620 BHP - RWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 340\n1-100 : 3.3 s";

			break;

		case 19:
			XCar19.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "PIONEER GTO\n770 BHP - RWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 350\n1-100 : 3.6 s";

			break;

		case 20:
			XCar20.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "GALILEO S\n850 BHP - AWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 360\n1-100 : 3.2 s";

			break;

		case 21:
			XCar21.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "ALPHA XL\n880 BHP - AWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 380\n1-100 : 3.5 s";

			break;

		case 22:
			XCar22.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "BRAVO GTS\n920 BHP - AWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 380\n1-100 : 2.9 s";

			break;

		case 23:
			XCar23.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "SATAN R\n1000 BHP - AWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 390\n1-100 : 3.0s";

			break;

		case 24:
			XCar24.SetActive (true);
			XLeftInfoPanelText.GetComponent<Text> ().text = "BLACKBIRD GT\n980 BHP - AWD";
			XRightInfoPanelText.GetComponent<Text> ().text = "TOP SPEED 407\n1-100 : 2.8 s";
			break;
		
	}
	}



	/// <summary>
	/// Advances and redraws only when the index actually moved. At car 24 the button does nothing.
	/// </summary>
	public void XNextCar(){
		if (XSelectedCar < 24) {
			XSelectedCar = XSelectedCar + 1;
			XUpdateCarSelector ();
		}
	}

	/// <summary>
	/// Mirrors XNextCar, stopping at car 1 with no redraw.
	/// </summary>
	public void XPreviousCar(){
		if (XSelectedCar > 1) {
			XSelectedCar = XSelectedCar - 1;
			XUpdateCarSelector ();

		}
	}





	// Use this for initialization
	void Start () {
		// Only logs the track index. Neither selector is redrawn at start, so the first display
		// depends on the objects' initial active states.
		Debug.Log ("X going to scene " + XSelectedTrack);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
