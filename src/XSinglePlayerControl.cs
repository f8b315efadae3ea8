/*
 * Sets up a single-player race scene once in Start. It reads the play mode and several values from
 * PlayerPrefs, then writes two PlayerPrefs values. It instantiates one of seven car prefabs at one
 * of two spawn points. The spawned car is then handed to the RCC camera and the dashboard HUD.
 * Update only watches for Escape to leave the scene.
 */
using UnityEngine;

public class XSinglePlayerControl : MonoBehaviour {

	/// <summary>
	/// The value "XCareerFreeRide" selects the career spawn branch in Start, and any other value
	/// selects the quick-race branch.
	/// </summary>
	public string XPlayMode;
	public int XCareerCar;
	/// <summary>
	/// Overwritten in Start by the "XSelectedQuickRaceCar" key or, in career mode, by "XCareerCar".
	/// Indexes 1–8 pick a prefab.
	/// </summary>
	public int XSelectedCar;
	/// <summary>
	/// Quick-race cars appear at the Freeride point and career cars at the Career point. Only the
	/// position is used, with rotation always set to identity.
	/// </summary>
	public GameObject XSpawnPoint1Freeride;
	public GameObject XSpawnPoint1Career;
	/// <summary>
	/// Must carry an RCC_Camera component, and XHUD an RCC_DashboardInputs component, because Start
	/// calls GetComponent on both without checks.
	/// </summary>
	public GameObject XRCCCam;
	public GameObject XHUD;
	/// <summary>
	/// Prefabs for indexes 1 to 7 in field order. Index 8 reuses XPrefabTitan.
	/// </summary>
	public GameObject XPrefabDodger;
	public GameObject XPrefabBooster;
	public GameObject XPrefabCrimson;
	public GameObject XPrefabAgena;
	public GameObject XPrefabShenzhou;
	public GameObject XPrefabAtlas;
	public GameObject XPrefabTitan;
	/// <summary>
	/// The car Start instantiates. If no case matches, it keeps the value set in the Inspector.
	/// </summary>
	public GameObject XSPawnedPlayerCar;


	/// <summary>
	/// Part flags per car. Start fills only the XQC engine flags, each from the PlayerPrefs key
	/// with the same name.
	/// </summary>
	int XPC1HasEngine1;
	int XPC1HasEngine2;
	int XPC1HasEngine3;
	int XPC1HasEngine4;
	int XQC1HasEngine1;
	int XQC1HasEngine2;
	int XQC1HasEngine3;
	int XQC1HasEngine4;
	int XQC2HasEngine1;
	int XQC2HasEngine2;
	int XQC2HasEngine3;
	int XQC2HasEngine4;
	int XQC3HasEngine1;
	int XQC3HasEngine2;
	int XQC3HasEngine3;
	int XQC3HasEngine4;
	int XQC4HasEngine1;
	int XQC4HasEngine2;
	int XQC4HasEngine3;
	int XQC4HasEngine4;
	int XQC5HasEngine1;
	int XQC5HasEngine2;
	int XQC5HasEngine3;
	int XQC5HasEngine4;
	int XQC6HasEngine1;
	int XQC6HasEngine2;
	int XQC6HasEngine3;
	int XQC6HasEngine4;
	int XQC7HasEngine1;
	int XQC7HasEngine2;
	int XQC7HasEngine3;
	int XQC7HasEngine4;

	int XPC1HasTransmission1;
	int XPC1HasTransmission2;
	int XPC1HasTransmission3;
	int XPC1HasTransmission4;
	int XQC1HasTransmission1;
	int XQC1HasTransmission2;
	int XQC1HasTransmission3;
	int XQC1HasTransmission4;
	int XQC2HasTransmission1;
	int XQC2HasTransmission2;
	int XQC2HasTransmission3;
	int XQC2HasTransmission4;
	int XQC3HasTransmission1;
	int XQC3HasTransmission2;
	int XQC3HasTransmission3;
	int XQC3HasTransmission4;
	int XQC4HasTransmission1;
	int XQC4HasTransmission2;
	int XQC4HasTransmission3;
	int XQC4HasTransmission4;
	int XQC5HasTransmission1;
	int XQC5HasTransmission2;
	int XQC5HasTransmission3;
	int XQC5HasTransmission4;
	int XQC6HasTransmission1;
	int XQC6HasTransmission2;
	int XQC6HasTransmission3;
	int XQC6HasTransmission4;
	int XQC7HasTransmission1;
	int XQC7HasTransmission2;
	int XQC7HasTransmission3;
	int XQC7HasTransmission4;


	// Use this for initialization
	void Start () {

		XPlayMode = PlayerPrefs.GetString ("XPlayMode");
		XCareerCar = PlayerPrefs.GetInt ("XCareerCar");

		if (XPlayMode == "XCareerFreeRide") {

		}

		// Writes 0 to "XReturnToMainScreenOnExit" every time this scene starts.
		PlayerPrefs.SetInt ("XReturnToMainScreenOnExit", 0);

		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so an absent flag reads as
		// 0.
		XQC1HasEngine1 = PlayerPrefs.GetInt ("XQC1HasEngine1");
		XQC1HasEngine2 = PlayerPrefs.GetInt ("XQC1HasEngine2");
		XQC1HasEngine3 = PlayerPrefs.GetInt ("XQC1HasEngine3");
		XQC1HasEngine4 = PlayerPrefs.GetInt ("XQC1HasEngine4");

		XQC2HasEngine1 = PlayerPrefs.GetInt ("XQC2HasEngine1");
		XQC2HasEngine2 = PlayerPrefs.GetInt ("XQC2HasEngine2");
		XQC2HasEngine3 = PlayerPrefs.GetInt ("XQC2HasEngine3");
		XQC2HasEngine4 = PlayerPrefs.GetInt ("XQC2HasEngine4");

		XQC3HasEngine1 = PlayerPrefs.GetInt ("XQC3HasEngine1");
		XQC3HasEngine2 = PlayerPrefs.GetInt ("XQC3HasEngine2");
		XQC3HasEngine3 = PlayerPrefs.GetInt ("XQC3HasEngine3");
		XQC3HasEngine4 = PlayerPrefs.GetInt ("XQC3HasEngine4");

		XQC4HasEngine1 = PlayerPrefs.GetInt ("XQC4HasEngine1");
		XQC4HasEngine2 = PlayerPrefs.GetInt ("XQC4HasEngine2");
		XQC4HasEngine3 = PlayerPrefs.GetInt ("XQC4HasEngine3");
		XQC4HasEngine4 = PlayerPrefs.GetInt ("XQC4HasEngine4");

		XQC5HasEngine1 = PlayerPrefs.GetInt ("XQC5HasEngine1");
		XQC5HasEngine2 = PlayerPrefs.GetInt ("XQC5HasEngine2");
		XQC5HasEngine3 = PlayerPrefs.GetInt ("XQC5HasEngine3");
		XQC5HasEngine4 = PlayerPrefs.GetInt ("XQC5HasEngine4");

		XQC6HasEngine1 = PlayerPrefs.GetInt ("XQC6HasEngine1");
		XQC6HasEngine2 = PlayerPrefs.GetInt ("XQC6HasEngine2");
		XQC6HasEngine3 = PlayerPrefs.GetInt ("XQC6HasEngine3");
		XQC6HasEngine4 = PlayerPrefs.GetInt ("XQC6HasEngine4");

		XQC7HasEngine1 = PlayerPrefs.GetInt ("XQC7HasEngine1");
		XQC7HasEngine2 = PlayerPrefs.GetInt ("XQC7HasEngine2");
		XQC7HasEngine3 = PlayerPrefs.GetInt ("XQC7HasEngine3");
		XQC7HasEngine4 = PlayerPrefs.GetInt ("XQC7HasEngine4");

		// Stores "XMainScreen" as the scene name under "XGoingToScene" before any car is spawned.
		PlayerPrefs.SetString ("XGoingToScene", "XMainScreen");

		// The quick-race index comes from the "XSelectedQuickRaceCar" key, not the "XSelectedCar"
		// key written by the car-select screen. Before the garage saves one, car 1 is raced, the
		// car the garage starts on.
		XSelectedCar = PlayerPrefs.GetInt ("XSelectedQuickRaceCar", 1);
		Debug.Log (XSelectedCar);

		// Quick-race branch: for example, index 1 spawns XPrefabDodger at the Freeride point. An
		// index outside 1–8 matches no case and instantiates nothing.
		if (XPlayMode != "XCareerFreeRide") {

			switch (XSelectedCar) {
			case 1:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabDodger, XSpawnPoint1Freeride.transform.position, Quaternion.identity);
				break;
			case 2:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabBooster, XSpawnPoint1Freeride.transform.position, Quaternion.identity);
				break;
			case 3:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabCrimson, XSpawnPoint1Freeride.transform.position, Quaternion.identity);
				break;
			case 4:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabAgena, XSpawnPoint1Freeride.transform.position, Quaternion.identity);
				break;
			case 5:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabShenzhou, XSpawnPoint1Freeride.transform.position, Quaternion.identity);
				break;
			case 6:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabAtlas, XSpawnPoint1Freeride.transform.position, Quaternion.identity);
				break;
			case 7:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabTitan, XSpawnPoint1Freeride.transform.position, Quaternion.identity);
				break;
			case 8:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabTitan, XSpawnPoint1Freeride.transform.position, Quaternion.identity);
				break;
			}

		}

		// Career branch: replaces the quick-race index with "XCareerCar" and spawns at the Career
		// point. An unsaved key reads as 0 and matches no case.
		if (XPlayMode == "XCareerFreeRide") {
			XSelectedCar = PlayerPrefs.GetInt ("XCareerCar");
			switch (XSelectedCar) {
			case 1:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabDodger, XSpawnPoint1Career.transform.position, Quaternion.identity);
				break;
			case 2:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabBooster, XSpawnPoint1Career.transform.position, Quaternion.identity);
				break;
			case 3:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabCrimson, XSpawnPoint1Career.transform.position, Quaternion.identity);
				break;
			case 4:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabAgena, XSpawnPoint1Career.transform.position, Quaternion.identity);
				break;
			case 5:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabShenzhou, XSpawnPoint1Career.transform.position, Quaternion.identity);
				break;
			case 6:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabAtlas, XSpawnPoint1Career.transform.position, Quaternion.identity);
				break;
			case 7:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabTitan, XSpawnPoint1Career.transform.position, Quaternion.identity);
				break;
			case 8:
				XSPawnedPlayerCar = (GameObject)Instantiate (XPrefabTitan, XSpawnPoint1Career.transform.position, Quaternion.identity);
				break;
			}
		}


		// Runs after either branch and needs XSPawnedPlayerCar to be set and to carry an
		// RCC_CarControllerV3, which the HUD receives. Height 1.5 and distance 7 are written after
		// SetPlayerCar.
		XRCCCam.GetComponent<RCC_Camera> ().SetPlayerCar (XSPawnedPlayerCar);
		XRCCCam.GetComponent<RCC_Camera> ().height = 1.5f;
		XRCCCam.GetComponent<RCC_Camera> ().distance = 7f;
		XHUD.GetComponent<RCC_DashboardInputs> ().currentCarController = XSPawnedPlayerCar.GetComponent<RCC_CarControllerV3> ();

	}

	void Update(){

		// GetKey is true on every frame the key is held, not only the frame it goes down.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("XUrbanRacingMainScreen");
		}
	}
}
