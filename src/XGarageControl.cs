/*
 * Runs a garage screen in a Unity scene: public button handlers turn UI panels on and off in
 * pairs, show one player car with its stats, change rim and brake choices, and leave for a race or
 * the main screen. Choices are kept in PlayerPrefs under keys named like the fields. Start reads
 * them back, seeds them to 1 when the car-1 rims key reads 0, then calls XUpdateGarageSetup, which
 * hides the brake, spoiler and rim objects and shows the chosen ones. Other scenes are reached by
 * writing a target name to "XGoingToScene" and then loading "XMasterScene". Paint actions go to a
 * ColorPicker component on XColorPicker.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every GameObject field that a handler touches must be assigned in the Inspector before that
/// handler runs. GetComponent and SetActive are called on these fields directly, so an unassigned
/// one throws when the handler fires.
/// </summary>
public class XGarageControl : MonoBehaviour {
	
	/// <summary>
	/// Must carry a ColorPicker component. The paint buttons call it, and the car-stepping handlers
	/// copy the current car number into its XSelectedCarToPaint.
	/// </summary>
	public GameObject XColorPicker;
	/// <summary>
	/// XExitGarage overwrites this from PlayerPrefs before reading it, so the Inspector value has
	/// no effect there.
	/// </summary>
	public int XReturnToMainScreenOnExit;
	/// <summary>
	/// Needs a Text component. XUpdateEnginePartPanel sets it to "FREE RIDE", and only in career
	/// mode.
	/// </summary>
	public GameObject RaceOrTestDriveButtonText;
	
	private int XPC1HasEngine1;
	private int XPC1HasEngine2;
	private int XPC1HasEngine3;
	private int XPC1HasEngine4;
	
	/// <summary>
	/// Start loads the engine, ECU, suspension and brake flags for cars 1 to 7 from PlayerPrefs
	/// keys with the same names. A key that was never written reads as 0.
	/// </summary>
	private int XQC1HasEngine1;
	private int XQC1HasEngine2;
	private int XQC1HasEngine3;
	private int XQC1HasEngine4;
	
	private int XQC2HasEngine1;
	private int XQC2HasEngine2;
	private int XQC2HasEngine3;
	private int XQC2HasEngine4;
	
	private int XQC3HasEngine1;
	private int XQC3HasEngine2;
	private int XQC3HasEngine3;
	private int XQC3HasEngine4;
	
	private int XQC4HasEngine1;
	private int XQC4HasEngine2;
	private int XQC4HasEngine3;
	private int XQC4HasEngine4;
	
	private int XQC5HasEngine1;
	private int XQC5HasEngine2;
	private int XQC5HasEngine3;
	private int XQC5HasEngine4;
	
	private int XQC6HasEngine1;
	private int XQC6HasEngine2;
	private int XQC6HasEngine3;
	private int XQC6HasEngine4;
	
	private int XQC7HasEngine1;
	private int XQC7HasEngine2;
	private int XQC7HasEngine3;
	private int XQC7HasEngine4;
	
	private int XPC1HasTransmission1;
	private int XPC1HasTransmission2;
	private int XPC1HasTransmission3;
	private int XPC1HasTransmission4;
	
	private int XQC1HasTransmission1;
	private int XQC1HasTransmission2;
	private int XQC1HasTransmission3;
	private int XQC1HasTransmission4;
	
	private int XQC2HasTransmission1;
	private int XQC2HasTransmission2;
	private int XQC2HasTransmission3;
	private int XQC2HasTransmission4;
	
	private int XQC3HasTransmission1;
	private int XQC3HasTransmission2;
	private int XQC3HasTransmission3;
	private int XQC3HasTransmission4;
	
	private int XQC4HasTransmission1;
	private int XQC4HasTransmission2;
	private int XQC4HasTransmission3;
	private int XQC4HasTransmission4;
	
	private int XQC5HasTransmission1;
	private int XQC5HasTransmission2;
	private int XQC5HasTransmission3;
	private int XQC5HasTransmission4;
	
	private int XQC6HasTransmission1;
	private int XQC6HasTransmission2;
	private int XQC6HasTransmission3;
	private int XQC6HasTransmission4;
	
	private int XQC7HasTransmission1;
	private int XQC7HasTransmission2;
	private int XQC7HasTransmission3;
	private int XQC7HasTransmission4;
	
	private int XQC1HasECU1;
	private int XQC1HasECU2;
	private int XQC1HasECU3;
	private int XQC1HasECU4;
	
	private int XQC2HasECU1;
	private int XQC2HasECU2;
	private int XQC2HasECU3;
	private int XQC2HasECU4;
	
	private int XQC3HasECU1;
	private int XQC3HasECU2;
	private int XQC3HasECU3;
	private int XQC3HasECU4;
	
	private int XQC4HasECU1;
	private int XQC4HasECU2;
	private int XQC4HasECU3;
	private int XQC4HasECU4;
	
	private int XQC5HasECU1;
	private int XQC5HasECU2;
	private int XQC5HasECU3;
	private int XQC5HasECU4;
	
	private int XQC6HasECU1;
	private int XQC6HasECU2;
	private int XQC6HasECU3;
	private int XQC6HasECU4;
	
	private int XQC7HasECU1;
	private int XQC7HasECU2;
	private int XQC7HasECU3;
	private int XQC7HasECU4;
	
	private int XQC1HasSuspension1;
	private int XQC1HasSuspension2;
	private int XQC1HasSuspension3;
	private int XQC1HasSuspension4;
	
	private int XQC2HasSuspension1;
	private int XQC2HasSuspension2;
	private int XQC2HasSuspension3;
	private int XQC2HasSuspension4;
	
	private int XQC3HasSuspension1;
	private int XQC3HasSuspension2;
	private int XQC3HasSuspension3;
	private int XQC3HasSuspension4;
	
	private int XQC4HasSuspension1;
	private int XQC4HasSuspension2;
	private int XQC4HasSuspension3;
	private int XQC4HasSuspension4;
	
	private int XQC5HasSuspension1;
	private int XQC5HasSuspension2;
	private int XQC5HasSuspension3;
	private int XQC5HasSuspension4;
	
	private int XQC6HasSuspension1;
	private int XQC6HasSuspension2;
	private int XQC6HasSuspension3;
	private int XQC6HasSuspension4;
	
	private int XQC7HasSuspension1;
	private int XQC7HasSuspension2;
	private int XQC7HasSuspension3;
	private int XQC7HasSuspension4;
	
	private int XQC1HasBrakes1;
	private int XQC1HasBrakes2;
	private int XQC1HasBrakes3;
	private int XQC1HasBrakes4;
	
	private int XQC2HasBrakes1;
	private int XQC2HasBrakes2;
	private int XQC2HasBrakes3;
	private int XQC2HasBrakes4;
	
	private int XQC3HasBrakes1;
	private int XQC3HasBrakes2;
	private int XQC3HasBrakes3;
	private int XQC3HasBrakes4;
	
	private int XQC4HasBrakes1;
	private int XQC4HasBrakes2;
	private int XQC4HasBrakes3;
	private int XQC4HasBrakes4;
	
	private int XQC5HasBrakes1;
	private int XQC5HasBrakes2;
	private int XQC5HasBrakes3;
	private int XQC5HasBrakes4;
	
	private int XQC6HasBrakes1;
	private int XQC6HasBrakes2;
	private int XQC6HasBrakes3;
	private int XQC6HasBrakes4;
	
	private int XQC7HasBrakes1;
	private int XQC7HasBrakes2;
	private int XQC7HasBrakes3;
	private int XQC7HasBrakes4;
	
	private int XQC1HasWeightR1;
	private int XQC1HasWeightR2;
	private int XQC1HasWeightR3;
	private int XQC1HasWeightR4;
	
	private int XQC2HasWeightR1;
	private int XQC2HasWeightR2;
	private int XQC2HasWeightR3;
	private int XQC2HasWeightR4;
	
	private int XQC3HasWeightR1;
	private int XQC3HasWeightR2;
	private int XQC3HasWeightR3;
	private int XQC3HasWeightR4;
	
	private int XQC4HasWeightR1;
	private int XQC4HasWeightR2;
	private int XQC4HasWeightR3;
	private int XQC4HasWeightR4;
	
	private int XQC5HasWeightR1;
	private int XQC5HasWeightR2;
	private int XQC5HasWeightR3;
	private int XQC5HasWeightR4;
	
	private int XQC6HasWeightR1;
	private int XQC6HasWeightR2;
	private int XQC6HasWeightR3;
	private int XQC6HasWeightR4;
	
	private int XQC7HasWeightR1;
	private int XQC7HasWeightR2;
	private int XQC7HasWeightR3;
	private int XQC7HasWeightR4;
	
	private int XQC1HasNitrous1;
	private int XQC1HasNitrousR2;
	private int XQC1HasNitrousR3;
	
	private int XQC2HasNitrous1;
	private int XQC2HasNitrousR2;
	private int XQC2HasNitrousR3;
	
	private int XQC3HasNitrous1;
	private int XQC3HasNitrousR2;
	private int XQC3HasNitrousR3;
	
	private int XQC4HasNitrous1;
	private int XQC4HasNitrousR2;
	private int XQC4HasNitrousR3;
	
	private int XQC5HasNitrous1;
	private int XQC5HasNitrousR2;
	private int XQC5HasNitrousR3;
	
	private int XQC6HasNitrous1;
	private int XQC6HasNitrousR2;
	private int XQC6HasNitrousR3;
	
	private int XQC7HasNitrous1;
	private int XQC7HasNitrousR2;
	private int XQC7HasNitrousR3;
	
	private int XQC1HasTurbo1;
	private int XQC1HasTurbo2;
	private int XQC1HasTurbo3;
	
	private int XQC2HasTurbo1;
	private int XQC2HasTurbo2;
	private int XQC2HasTurbo3;
	
	private int XQC3HasTurbo1;
	private int XQC3HasTurbo2;
	private int XQC3HasTurbo3;
	
	private int XQC4HasTurbo1;
	private int XQC4HasTurbo2;
	private int XQC4HasTurbo3;
	
	private int XQC5HasTurbo1;
	private int XQC5HasTurbo2;
	private int XQC5HasTurbo3;
	
	private int XQC6HasTurbo1;
	private int XQC6HasTurbo2;
	private int XQC6HasTurbo3;
	
	private int XQC7HasTurbo1;
	private int XQC7HasTurbo2;
	private int XQC7HasTurbo3;
	
	private int XQC1HasSpoiler1;
	private int XQC1HasSpoiler2;
	private int XQC1HasSpoiler3;
	
	private int XQC2HasSpoiler1;
	private int XQC2HasSpoiler2;
	private int XQC2HasSpoiler3;
	
	private int XQC3HasSpoiler1;
	private int XQC3HasSpoiler2;
	private int XQC3HasSpoiler3;
	
	private int XQC4HasSpoiler1;
	private int XQC4HasSpoiler2;
	private int XQC4HasSpoiler3;
	
	private int XQC5HasSpoiler1;
	private int XQC5HasSpoiler2;
	private int XQC5HasSpoiler3;
	
	private int XQC6HasSpoiler1;
	private int XQC6HasSpoiler2;
	private int XQC6HasSpoiler3;
	
	private int XQC7HasSpoiler1;
	private int XQC7HasSpoiler2;
	private int XQC7HasSpoiler3;
	
	
	/// <summary>
	/// Text component that XUpdateEnginePartPanel labels "BUY PART" in career mode.
	/// </summary>
	public GameObject XInstallEnginePartButtonText;
	/// <summary>
	/// Title label for the engine part. In career mode a cost line follows the part name.
	/// </summary>
	public GameObject XEnginePartsTitle;
	public GameObject XEnginePartsDetail1;
	public GameObject XEnginePartsDetail2;
	
	/// <summary>
	/// Holds 1 to 4, set by the matching XEnginePartNSelect handler.
	/// </summary>
	public int XSelectedEnginePart = 1;
	/// <summary>
	/// After XUpdateGarageSetup, at most one of these three spoiler objects is active, chosen by
	/// XSelectedSpoilerQ1.
	/// </summary>
	public GameObject XSpoiler1;
	public GameObject XSpoiler2;
	public GameObject XSpoiler3;
	/// <summary>
	/// After XUpdateGarageSetup, at most one of these three brake objects is active, chosen by the
	/// current car's brake selection.
	/// </summary>
	public GameObject XBrakes1;
	public GameObject XBrakes2;
	public GameObject XBrakes3;
	/// <summary>
	/// XUpdateGarageSetup turns on the rim object whose number equals XSelectedRimsQ1. A value of 1
	/// to 16 shows one rim object, and any other value shows none.
	/// </summary>
	public GameObject XRims1;
	public GameObject XRims2;
	public GameObject XRims3;
	public GameObject XRims4;
	public GameObject XRims5;
	public GameObject XRims6;
	public GameObject XRims7;
	public GameObject XRims8;
	public GameObject XRims9;
	public GameObject XRims10;
	public GameObject XRims11;
	public GameObject XRims12;
	public GameObject XRims13;
	public GameObject XRims14;
	public GameObject XRims15;
	public GameObject XRims16;
	/// <summary>
	/// These Inspector defaults are replaced in Start by the saved values. Start resets all nine to
	/// 1 only when the car-1 rims key reads 0.
	/// </summary>
	public int XSelectedRimsQ1 = 1;
	public int XSelectedBrakesQ1 = 1;
	public int XSelectedSpoilerQ1 = 1;
	public int XSelectedRimsQ2 = 1;
	public int XSelectedBrakesQ2 = 1;
	public int XSelectedSpoilerQ2 = 1;
	public int XSelectedRimsQ3 = 1;
	public int XSelectedBrakesQ3 = 1;
	public int XSelectedSpoilerQ3 = 1;
	
	/// <summary>
	/// Read from PlayerPrefs in XRaceButton when the play mode is "XQuickRace". Only
	/// "XQuickCircuit" and "XQuickDrift" lead anywhere.
	/// </summary>
	public string XRaceType;
	/// <summary>
	/// Read from PlayerPrefs for quick circuit races. Values 1 to 6 each map to a scene name.
	/// </summary>
	public int XSelectedCircuit;
	
	/// <summary>
	/// Read from PlayerPrefs for quick drift races. It uses the same 1-to-6 scene map as
	/// XSelectedCircuit.
	/// </summary>
	public int XSelectedDrift;
	
	/// <summary>
	/// XUpdateGarage understands car numbers 1 to 11, but the next and previous buttons keep this
	/// value within 1 to 3. XRaceButton saves it, and the paint calls pass it outside career mode.
	/// </summary>
	public int XSelectedQuickRaceCar = 1;
	public GameObject XCarNameText;
	public GameObject XCarTransmissionText;
	public GameObject XCarHorsepowerText;
	public GameObject XCarTopSpeedText;
	public GameObject XCarHandlingText;
	public GameObject XPlayerCar1;
	public GameObject XPlayerCar2;
	public GameObject XPlayerCar3;
	public GameObject XPlayerCar4;
	public GameObject XPlayerCar5;
	public GameObject XPlayerCar6;
	public GameObject XPlayerCar7;
	public GameObject XPlayerCar8;
	public GameObject XPlayerCar9;
	public GameObject XPlayerCar10;
	public GameObject XPlayerCar11;
	
	public GameObject XRimsPanel;
	public GameObject XPaintPanel;
	public GameObject XVisualsPanel;
	public GameObject XCustomizePanel;

	public GameObject XMainPanel;
	public GameObject XPerformancePanel;
	public GameObject XPhotoPanel;
	public GameObject XEnginePanel;
	public GameObject XTransmissionPanel;
	public GameObject XECUPanel;
	public GameObject XSuspensionPanel;
	public GameObject XBrakesPanel;
	public GameObject XWeightReductionPanel;
	public GameObject XNitrousPanel;
	public GameObject XTurboChargerPanel;
	
	public GameObject XSpoilersPanel;
	public GameObject XCarHeightPanel;
	public GameObject XExtrasPanel;

	public GameObject XPearlEffectsPanel;
	public GameObject XBodyPaintPanel;
	
	/// <summary>
	/// Must carry an OrbitCamera component. XUpdateGarage points its target at the shown car.
	/// </summary>
	public GameObject XMainCam;
	public GameObject XPerformanceCam;
	public GameObject XEngineCam;
	public GameObject XPhotoCam;
	
	/// <summary>
	/// Start and the engine part handlers load this from PlayerPrefs. Code here compares it against
	/// "XCareerMode", "XQuickRace" and "XGarage".
	/// </summary>
	public string XGarageMode;
	/// <summary>
	/// XRaceButton reloads this from PlayerPrefs before choosing a destination.
	/// </summary>
	public string XPlayMode;
	
	/// <summary>
	/// In career mode the picker gets the fixed value 99 instead of a car number. Otherwise it gets
	/// the current car number, from 1 to 3 when chosen by the car buttons.
	/// </summary>
	public void XApplySelectedColorButton() {
				if(XGarageMode == "XCareerMode") {		
		XColorPicker.GetComponent<ColorPicker>().XApplySelectedColor(99);
					} else {
		XColorPicker.GetComponent<ColorPicker>().XApplySelectedColor(XSelectedQuickRaceCar);						
						}
	}
	
	/// <summary>
	/// Uses the same rule as the apply button: 99 in career mode, the current car number otherwise.
	/// </summary>
	public void XCancelSelectedColorButton() {
				if(XGarageMode == "XCareerMode") {		
				XColorPicker.GetComponent<ColorPicker>().XApplySavedAndFocusReceiver(99);
					} else {
				XColorPicker.GetComponent<ColorPicker>().XApplySavedAndFocusReceiver(XSelectedQuickRaceCar);	
						}
	}
	
	/// <summary>
	/// Outside career mode this changes nothing, so both labels keep whatever text they already
	/// had.
	/// </summary>
	public void XUpdateEnginePartPanel() {
		
		if(XGarageMode == "XCareerMode") {
		
		XInstallEnginePartButtonText.GetComponent<Text>().text = "BUY PART";
		
		RaceOrTestDriveButtonText.GetComponent<Text>().text = "FREE RIDE";
		}
		
	}
	
	/// <summary>
	/// Each engine part handler reads XGarageMode from PlayerPrefs again, so a mode saved after
	/// Start is used. The detail labels are set in every mode. The title is set only for the three
	/// modes checked below.
	/// </summary>
	public void XEnginePart1Select() {
		XSelectedEnginePart = 1;
			XGarageMode = PlayerPrefs.GetString("XGarageMode");
		if(XGarageMode == "XCareerMode") {
		XEnginePartsTitle.GetComponent<Text>().text = "COLD AIR INTAKE\n\nCOST \n100 $";
		}
		// For any mode string other than these and "XCareerMode", the title keeps its previous
		// text.
		if(XGarageMode == "XQuickRace" || XGarageMode == "XGarage") {
			XEnginePartsTitle.GetComponent<Text>().text = "COLD AIR INTAKE";
		}
		
		XEnginePartsDetail1.GetComponent<Text>().text = "HORSEPOWER\n+ 5";
		XEnginePartsDetail2.GetComponent<Text>().text = "ACCELERATION\n+ 2";
		XUpdateEnginePartPanel();
		
	}
	
	/// <summary>
	/// Works like part 1, with +10 horsepower, +5 acceleration and a career cost of 200.
	/// </summary>
	public void XEnginePart2Select() {
				XSelectedEnginePart = 2;
			XGarageMode = PlayerPrefs.GetString("XGarageMode");
		if(XGarageMode == "XCareerMode") {
					XEnginePartsTitle.GetComponent<Text>().text = "PERFORMANCE EXHAUST\n\nCOST \n200 $";
		}
		if(XGarageMode == "XQuickRace" || XGarageMode == "XGarage") {
									XEnginePartsTitle.GetComponent<Text>().text = "PERFORMANCE EXHAUST";
			
		}
		XEnginePartsDetail1.GetComponent<Text>().text = "HORSEPOWER\n+ 10";
		XEnginePartsDetail2.GetComponent<Text>().text = "ACCELERATION\n+ 5";
		XUpdateEnginePartPanel();
		
	}
	
	/// <summary>
	/// Works like part 1, with +15 horsepower, +8 acceleration and a career cost of 350.
	/// </summary>
	public void XEnginePart3Select() {
				XSelectedEnginePart = 3;
			XGarageMode = PlayerPrefs.GetString("XGarageMode");
		if(XGarageMode == "XCareerMode") {
			XEnginePartsTitle.GetComponent<Text>().text = "CAT BACK EXHAUST\n\nCOST \n350 $";
		}
		if(XGarageMode == "XQuickRace" || XGarageMode == "XGarage") {
			XEnginePartsTitle.GetComponent<Text>().text = "CAT BACK EXHAUST";
			
		}
		XEnginePartsDetail1.GetComponent<Text>().text = "HORSEPOWER\n+ 15";
		XEnginePartsDetail2.GetComponent<Text>().text = "ACCELERATION\n+ 8";
		XUpdateEnginePartPanel();
	}
	
	/// <summary>
	/// Shows the same stats as part 2 (+10 and +5). Only the name and the career cost of 100
	/// differ.
	/// </summary>
	public void XEnginePart4Select() {
		XSelectedEnginePart = 4;
			XGarageMode = PlayerPrefs.GetString("XGarageMode");
		if(XGarageMode == "XCareerMode") {
			XEnginePartsTitle.GetComponent<Text>().text = "RACING CAMSHAFTS\n\nCOST \n100 $";
		}
		if(XGarageMode == "XQuickRace" || XGarageMode == "XGarage") {
			XEnginePartsTitle.GetComponent<Text>().text = "RACING CAMSHAFTS";
			
		}

		XEnginePartsDetail1.GetComponent<Text>().text = "HORSEPOWER\n+ 10";
		XEnginePartsDetail2.GetComponent<Text>().text = "ACCELERATION\n+ 5";
		XUpdateEnginePartPanel();
	}
	
	/// <summary>
	/// Shows the pearl effects panel. XNonPearlPaints hides it again.
	/// </summary>
	public void XPearlPaintEffects() {
		
		XPearlEffectsPanel.SetActive(true);
		
	}
	
	public void XNonPearlPaints() {
		
		XPearlEffectsPanel.SetActive(false);
		
	}
	
	public void XBrakesLevel1() {
		
		// Only cars 1 to 3 keep their own brake choice, saved at once under the key that Start
		// reads back. For any other car nothing is stored and the setup is not refreshed, but the
		// rims are still hidden.
		switch(XSelectedQuickRaceCar) {
		case 1:
			XSelectedBrakesQ1 = 1;
			PlayerPrefs.SetInt("XSelectedBrakesQ1", XSelectedBrakesQ1);
			// The refresh runs before the rim loop below. It turns on the chosen rim, and the loop
			// then hides it, so the brakes stay visible without that rim.
			XUpdateGarageSetup();
			break;
		case 2:
			XSelectedBrakesQ2 = 1;
			PlayerPrefs.SetInt("XSelectedBrakesQ2", XSelectedBrakesQ2);
			XUpdateGarageSetup();
			break;
		case 3:
			XSelectedBrakesQ3 = 1;
			PlayerPrefs.SetInt("XSelectedBrakesQ3", XSelectedBrakesQ3);
			XUpdateGarageSetup();
			break;
		}
		
		XRims1.SetActive(false);
		XRims2.SetActive(false);
		XRims3.SetActive(false);
		XRims4.SetActive(false);
		XRims5.SetActive(false);
		XRims6.SetActive(false);
		XRims7.SetActive(false);
		XRims8.SetActive(false);
		XRims9.SetActive(false);
		XRims10.SetActive(false);
		XRims11.SetActive(false);
		XRims12.SetActive(false);
		XRims13.SetActive(false);
		
	}
	
	/// <summary>
	/// Works like XBrakesLevel1 with level 2. For example, with car 2 selected, XSelectedBrakesQ2
	/// becomes 2, is saved, and XBrakes2 is shown.
	/// </summary>
	public void XBrakesLevel2() {
		
		switch(XSelectedQuickRaceCar) {
		case 1:
			XSelectedBrakesQ1 = 2;
			PlayerPrefs.SetInt("XSelectedBrakesQ1", XSelectedBrakesQ1);
			XUpdateGarageSetup();
			break;
		case 2:
			XSelectedBrakesQ2 = 2;
			PlayerPrefs.SetInt("XSelectedBrakesQ2", XSelectedBrakesQ2);
			XUpdateGarageSetup();
			break;
		case 3:
			XSelectedBrakesQ3 = 2;
			PlayerPrefs.SetInt("XSelectedBrakesQ3", XSelectedBrakesQ3);
			XUpdateGarageSetup();
			break;
		}
		
		XRims1.SetActive(false);
		XRims2.SetActive(false);
		XRims3.SetActive(false);
		XRims4.SetActive(false);
		XRims5.SetActive(false);
		XRims6.SetActive(false);
		XRims7.SetActive(false);
		XRims8.SetActive(false);
		XRims9.SetActive(false);
		XRims10.SetActive(false);
		XRims11.SetActive(false);
		XRims12.SetActive(false);
		XRims13.SetActive(false);
		
	}
	
	/// <summary>
	/// Works like XBrakesLevel1 with level 3. For example, with car 3 selected, XSelectedBrakesQ3
	/// becomes 3 and XBrakes3 is shown.
	/// </summary>
	public void XBrakesLevel3() {
	
		switch(XSelectedQuickRaceCar) {
		case 1:
			XSelectedBrakesQ1 = 3;
			PlayerPrefs.SetInt("XSelectedBrakesQ1", XSelectedBrakesQ1);
			XUpdateGarageSetup();
			break;
		case 2:
			XSelectedBrakesQ2 = 3;
			PlayerPrefs.SetInt("XSelectedBrakesQ2", XSelectedBrakesQ2);
			XUpdateGarageSetup();
			break;
		case 3:
			XSelectedBrakesQ3 = 3;
			PlayerPrefs.SetInt("XSelectedBrakesQ3", XSelectedBrakesQ3);
			XUpdateGarageSetup();
			break;
		}
			
			XRims1.SetActive(false);
			XRims2.SetActive(false);
			XRims3.SetActive(false);
			XRims4.SetActive(false);
			XRims5.SetActive(false);
			XRims6.SetActive(false);
			XRims7.SetActive(false);
			XRims8.SetActive(false);
			XRims9.SetActive(false);
			XRims10.SetActive(false);
			XRims11.SetActive(false);
			XRims12.SetActive(false);
			XRims13.SetActive(false);
			
	}
	
	/// <summary>
	/// Hides each group first and then shows one member, so an earlier choice never stays visible
	/// next to the new one. A brake or spoiler value outside 1 to 3 leaves that group fully hidden.
	/// </summary>
	public void XUpdateGarageSetup() {
	
		XRims1.SetActive(false);
		XRims2.SetActive(false);
		XRims3.SetActive(false);
		XRims4.SetActive(false);
		XRims5.SetActive(false);
		XRims6.SetActive(false);
		XRims7.SetActive(false);
		XRims8.SetActive(false);
		XRims9.SetActive(false);
		XRims10.SetActive(false);
		XRims11.SetActive(false);
		XRims12.SetActive(false);
		XRims13.SetActive(false);
		
		XSpoiler1.SetActive(false);
		XSpoiler2.SetActive(false);
		XSpoiler3.SetActive(false);
		
		XBrakes1.SetActive(false);
		XBrakes2.SetActive(false);
		XBrakes3.SetActive(false);
		
		
		// The brakes shown are the selected car's. The spoiler and rims shown are car 1's, the only
		// ones that the rim buttons step.
		int XSelectedBrakes = XSelectedBrakesQ1;
		switch(XSelectedQuickRaceCar) {
		case 2:
			XSelectedBrakes = XSelectedBrakesQ2;
			break;
		case 3:
			XSelectedBrakes = XSelectedBrakesQ3;
			break;
		}
		// Any car number other than 2 or 3 keeps the car-1 value assigned above. For example, car
		// 3 with XSelectedBrakesQ3 = 2 gives XSelectedBrakes = 2, so only XBrakes2 is turned on.
		switch(XSelectedBrakes) {
			
			case 1:
			XBrakes1.SetActive(true);
			break;
			case 2:
			XBrakes2.SetActive(true);
			break;
			case 3:
			XBrakes3.SetActive(true);
			break;
		}
			
		switch(XSelectedSpoilerQ1) {
			
			case 1:
			XSpoiler1.SetActive(true);
			break;
			case 2:
			XSpoiler2.SetActive(true);
			break;
			case 3:
			XSpoiler3.SetActive(true);
			break;
		}
		
		switch(XSelectedRimsQ1) {
			
			case 1:
			XRims1.SetActive(true);
			break;
			case 2:
			XRims2.SetActive(true);
			break;
			case 3:
			XRims3.SetActive(true);
			break;
			case 4:
			XRims4.SetActive(true);
			break;
			case 5:
			XRims5.SetActive(true);
			break;
			case 6:
			XRims6.SetActive(true);
			break;
			case 7:
			XRims7.SetActive(true);
			break;
			case 8:
			XRims8.SetActive(true);
			break;
			case 9:
			XRims9.SetActive(true);
			break;
			case 10:
			XRims10.SetActive(true);
			break;
			case 11:
			XRims11.SetActive(true);
			break;
			case 12:
			XRims12.SetActive(true);
			break;
			case 13:
			XRims13.SetActive(true);
			break;
			case 14:
			XRims14.SetActive(true);
			break;
			case 15:
			XRims15.SetActive(true);
			break;
			case 16:
			XRims16.SetActive(true);
			break;
			
			
		}
		
	}
	
	/// <summary>
	/// Steps the car-1 rims up by one, saves the new value and redraws. The step stops at 13; for
	/// example 12 becomes 13, and at 13 the call does nothing.
	/// </summary>
	public void XNextRims() {
		
		if(XSelectedRimsQ1 < 13) {
		
		XSelectedRimsQ1 = XSelectedRimsQ1 + 1;
		PlayerPrefs.SetInt("XSelectedRimsQ1", XSelectedRimsQ1);
		
		XUpdateGarageSetup();
		
		}
		
	}
	
	/// <summary>
	/// Steps down by one with a floor of 1. At 1 nothing is saved and nothing is redrawn.
	/// </summary>
	public void XPreviousRims() {
		
		if(XSelectedRimsQ1 > 1) {
		
		XSelectedRimsQ1 = XSelectedRimsQ1 - 1;
		PlayerPrefs.SetInt("XSelectedRimsQ1", XSelectedRimsQ1);
		
		XUpdateGarageSetup();
		
		}
		
	}
	
	/// <summary>
	/// Swaps the paint menu for the body paint panel and sets the picker's XShow flag.
	/// XBodyPaintsBack reverses both.
	/// </summary>
	public void XBodyPaintsButton() {
		
		XPaintPanel.SetActive(false);
		XBodyPaintPanel.SetActive(true);
		
		XColorPicker.GetComponent<ColorPicker>().XShow = true;
		
	}
	
	public void XBodyPaintsBack() {
		
		XBodyPaintPanel.SetActive(false);
		XPaintPanel.SetActive(true);
		
		XColorPicker.GetComponent<ColorPicker>().XShow = false;
		
	}
	
	/// <summary>
	/// This and the handlers down to XPaintBackButton come in pairs. Each opener shows its
	/// sub-panel and hides the Visuals panel, and its back handler does the reverse, so only one of
	/// the two is on.
	/// </summary>
	public void XCarHeightButton() {
	
	XCarHeightPanel.SetActive(true);
	XVisualsPanel.SetActive(false);
		
	}
	
	public void XCarHeightBackButton() {
		
	XCarHeightPanel.SetActive(false);
	XVisualsPanel.SetActive(true);
	
	}
	
	public void XExtrasButton() {
	
	XExtrasPanel.SetActive(true);
	XVisualsPanel.SetActive(false);
		
	}
	
	public void XExtrasBackButton() {
		
	XExtrasPanel.SetActive(false);
	XVisualsPanel.SetActive(true);
	
	}
	
	
	public void XSpoilersButton() {
		
	XSpoilersPanel.SetActive(true);
	XVisualsPanel.SetActive(false);
	
	}
	
	public void XSpoilersBackButton() {
		
	XSpoilersPanel.SetActive(false);
	XVisualsPanel.SetActive(true);
	
	}
	
	public void XRimsButton() {
		
	XRimsPanel.SetActive(true);
	XVisualsPanel.SetActive(false);
	
	}
	
	public void XRimsBackButton() {
		
	XRimsPanel.SetActive(false);
	XVisualsPanel.SetActive(true);
	
	}
	
	public void XPaintButton() {
	
	XPaintPanel.SetActive(true);
	XVisualsPanel.SetActive(false);
		
	}
	
	public void XPaintBackButton() {
		
	XPaintPanel.SetActive(false);
	XVisualsPanel.SetActive(true);
	
	}
	
	/// <summary>
	/// Visuals replaces the Customize panel, and the back handler restores it.
	/// </summary>
	public void XVisualsButton() {
		
	XCustomizePanel.SetActive(false);
	XVisualsPanel.SetActive(true);
	
	}
	
	public void XVisualsBackButton() {
		
	XCustomizePanel.SetActive(true);
	XVisualsPanel.SetActive(false);
	
	}
	
	/// <summary>
	/// The handlers from here to XTurboButtonBack come in pairs. Each opener hides the Performance
	/// panel and shows one part panel, and its back handler does the reverse.
	/// </summary>
	public void XTransmissionButton() {
		
		XPerformancePanel.SetActive(false);
		
		XTransmissionPanel.SetActive(true);
		
	}
	
	public void XTransmissionButtonBack() {
		
		XPerformancePanel.SetActive(true);
		
		XTransmissionPanel.SetActive(false);
		
	}
	
	public void XECUButton() {
		
		XPerformancePanel.SetActive(false);
		
		XECUPanel.SetActive(true);
		
	}
	
	public void XECUButtonBack() {
		
		XPerformancePanel.SetActive(true);
		
		XECUPanel.SetActive(false);
		
	}
	
	public void XSuspensionButton() {
		
		XPerformancePanel.SetActive(false);
		
		XSuspensionPanel.SetActive(true);
		
	}
	
	public void XSuspensionButtonBack() {
		
		XPerformancePanel.SetActive(true);
		
		XSuspensionPanel.SetActive(false);
		
	}
	
	/// <summary>
	/// Redraws first and then hides the rims, so the brake panel opens with the current brake
	/// object shown and the rim objects off.
	/// </summary>
	public void XBrakesButton() {
		
		XPerformancePanel.SetActive(false);
		
		XBrakesPanel.SetActive(true);
		
		XUpdateGarageSetup();
		
		
		XRims1.SetActive(false);
		XRims2.SetActive(false);
		XRims3.SetActive(false);
		XRims4.SetActive(false);
		XRims5.SetActive(false);
		XRims6.SetActive(false);
		XRims7.SetActive(false);
		XRims8.SetActive(false);
		XRims9.SetActive(false);
		XRims10.SetActive(false);
		XRims11.SetActive(false);
		XRims12.SetActive(false);
		XRims13.SetActive(false);
		
	}
	
	public void XBrakesButtonBack() {
		
		XPerformancePanel.SetActive(true);
		
		XBrakesPanel.SetActive(false);
		
		// The redraw after closing turns the chosen rim object back on.
		XUpdateGarageSetup();

	}
	
	public void XWeightRButton() {
		
		XPerformancePanel.SetActive(false);
		
		XWeightReductionPanel.SetActive(true);
		
	}
	
	public void XWeightRButtonBack() {
		
		XPerformancePanel.SetActive(true);
		
		XWeightReductionPanel.SetActive(false);
		
	}
	
	public void XNitrousButton() {
		
		XPerformancePanel.SetActive(false);
		
		XNitrousPanel.SetActive(true);
		
	}
	
	public void XNitrousButtonBack() {
		
		XPerformancePanel.SetActive(true);
		
		XNitrousPanel.SetActive(false);
		
	}
	
	public void XTurboButton() {
		
		XPerformancePanel.SetActive(false);
		
		XTurboChargerPanel.SetActive(true);
		
	}
	
	public void XTurboButtonBack() {
		
		XPerformancePanel.SetActive(true);
		
		XTurboChargerPanel.SetActive(false);
		
	}
	
	/// <summary>
	/// Customize replaces the main panel, and the back handler restores it.
	/// </summary>
	public void XCustomize() {
		
		XMainPanel.SetActive(false);
		
		XCustomizePanel.SetActive(true);
		
	}
	
	public void XCustomizeBackButton() {
		
		XMainPanel.SetActive(true);
		
		XCustomizePanel.SetActive(false);
	}
	
	/// <summary>
	/// Chooses a destination from the saved play mode. Each branch saves the current car number,
	/// writes a scene name to "XGoingToScene" and loads "XMasterScene". A play mode that matches
	/// none of the four strings does nothing.
	/// </summary>
	public void XRaceButton() {
		
		XPlayMode = PlayerPrefs.GetString("XPlayMode");
		
		if (XPlayMode == "XQuickRaceGarage") {
		
		PlayerPrefs.SetInt("XSelectedQuickRaceCar", XSelectedQuickRaceCar);
		
		PlayerPrefs.SetString("XGoingToScene", "XFreeRideScene2");
		Application.LoadLevel("XMasterScene");
				
		}
		
		if (XPlayMode == "XSinglePlayer") {
		
		PlayerPrefs.SetInt("XSelectedQuickRaceCar", XSelectedQuickRaceCar);
		
		PlayerPrefs.SetString("XGoingToScene", "XFreeRideScene2");
		Application.LoadLevel("XMasterScene");
				
		}
				
		if (XPlayMode == "XMultiPlayer") {
		
		PlayerPrefs.SetInt("XSelectedQuickRaceCar", XSelectedQuickRaceCar);
		
		PlayerPrefs.SetString("XGoingToScene", "XFreeRideMultiplayerBig");
		Application.LoadLevel("XMasterScene");
				
		}
		
		if (XPlayMode == "XQuickRace") {
			
		XRaceType = PlayerPrefs.GetString("XRaceType");
		
		// Circuit numbers 1 to 3 give the scenes "XDrift1" to "XDrift3", and 4 to 6 give
		// "XCircuit1" to "XCircuit3". A value outside 1 to 6 writes no name, but XMasterScene
		// still loads with the key's previous value.
		if(XRaceType == "XQuickCircuit") {
			
			PlayerPrefs.SetInt("XSelectedQuickRaceCar", XSelectedQuickRaceCar);
			XSelectedCircuit = PlayerPrefs.GetInt("XSelectedCircuit");
			
			if(XSelectedCircuit == 1) {
				
			PlayerPrefs.SetString("XGoingToScene", "XDrift1");
			
			}
			
			if(XSelectedCircuit == 2) {
				
			PlayerPrefs.SetString("XGoingToScene", "XDrift2");
			
			}
			
			if(XSelectedCircuit == 3) {
				
			PlayerPrefs.SetString("XGoingToScene", "XDrift3");
			
			}
			
			if(XSelectedCircuit == 4) {
				
			PlayerPrefs.SetString("XGoingToScene", "XCircuit1");
			
			}
			
			if(XSelectedCircuit == 5) {
				
			PlayerPrefs.SetString("XGoingToScene", "XCircuit2");
			
			}
			
			if(XSelectedCircuit == 6) {
				
			PlayerPrefs.SetString("XGoingToScene", "XCircuit3");
			
			}
			
		Application.LoadLevel("XMasterScene");
		
		}
		
		// Uses the same number-to-scene map as the circuit branch, read from "XSelectedDrift". For
		// example, 5 gives "XCircuit2".
		if(XRaceType == "XQuickDrift") {
			
			PlayerPrefs.SetInt("XSelectedQuickRaceCar", XSelectedQuickRaceCar);
			XSelectedDrift = PlayerPrefs.GetInt("XSelectedDrift");
			
			if(XSelectedDrift == 1) {
				
			PlayerPrefs.SetString("XGoingToScene", "XDrift1");
			
			}
			
			if(XSelectedDrift == 2) {
				
			PlayerPrefs.SetString("XGoingToScene", "XDrift2");
			
			}
			
			if(XSelectedDrift == 3) {
				
			PlayerPrefs.SetString("XGoingToScene", "XDrift3");
			
			}
			
			if(XSelectedDrift == 4) {
				
			PlayerPrefs.SetString("XGoingToScene", "XCircuit1");
			
			}
			
			if(XSelectedDrift == 5) {
				
			PlayerPrefs.SetString("XGoingToScene", "XCircuit2");
			
			}
			
			if(XSelectedDrift == 6) {
				
			PlayerPrefs.SetString("XGoingToScene", "XCircuit3");
			
			}
			
		Application.LoadLevel("XMasterScene");
		
		}
		
		}
		
	}
	
	/// <summary>
	/// Points the orbit camera at the chosen car object and fills the five stat labels from fixed
	/// strings. Cars 8 to 11 share identical text. A number outside 1 to 11 changes nothing.
	/// </summary>
	public void XUpdateGarage() {
		switch(XSelectedQuickRaceCar) {
		case 1:
			XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar1.transform; 
			XCarNameText.GetComponent<Text>().text = "1976 APOLLO GTO";
			XCarTransmissionText.GetComponent<Text>().text = "REAR WHEEL DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    260 @ 6000 RPM";
			XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            220 km/h";
			XCarHandlingText.GetComponent<Text>().text = "HANDLING       42/100";
			break;
		case 2:
			XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar2.transform; 
			XCarNameText.GetComponent<Text>().text = "ORION BOOSTER R";
			XCarTransmissionText.GetComponent<Text>().text = "FRONT WHEEL DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    288.8 @ 7500 RPM";
			XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            240 km/h";
			XCarHandlingText.GetComponent<Text>().text = "HANDLING       55/100";
			break;
		case 3:
			XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar3.transform; 
			XCarNameText.GetComponent<Text>().text = "VOSTOK GTS";
			XCarTransmissionText.GetComponent<Text>().text = "FOUR WHEEL DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    294.6 @ 6500 RPM";
			XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            250 km/h";
			XCarHandlingText.GetComponent<Text>().text = "HANDLING       50/100";
			break;
		case 4:
			XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar4.transform; 
			XCarNameText.GetComponent<Text>().text = "AGENA SV";
			XCarTransmissionText.GetComponent<Text>().text = "FOUR WHEEL DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    346.6 @ 7000 RPM";
			XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            260 km/h";
			XCarHandlingText.GetComponent<Text>().text = "HANDLING       61/100";
			break;
		case 5:
			XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar5.transform; 
			XCarNameText.GetComponent<Text>().text = "SATURN SPEEDSTER";
			XCarTransmissionText.GetComponent<Text>().text = "FRONT WHEEL DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    335.1 @ 5500 RPM";
			XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            250 km/h";
			XCarHandlingText.GetComponent<Text>().text = "HANDLING       56/100";
			break;
		case 6:
			XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar6.transform; 
			XCarNameText.GetComponent<Text>().text = "SHENZHOU GT";
			XCarTransmissionText.GetComponent<Text>().text = "FOUR WHEEL DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    392 @ 6500 RPM";
			XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            280 km/h";
			XCarHandlingText.GetComponent<Text>().text = "HANDLING       60/100";
			break;
		case 7:
			XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar7.transform; 
			XCarNameText.GetComponent<Text>().text = "ATLAS GTR";
			XCarTransmissionText.GetComponent<Text>().text = "ADJUSTABLE DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    433.3 @ 7000 RPM";
			XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            300 km/h";
			XCarHandlingText.GetComponent<Text>().text = "HANDLING       50/100";
			break;
		case 8:
			XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar8.transform; 
			XCarNameText.GetComponent<Text>().text = "2016 TITAN";
			XCarTransmissionText.GetComponent<Text>().text = "ADJUSTABLE DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    462.2 @ 8000 RPM";
			XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            340 km/h";
			XCarHandlingText.GetComponent<Text>().text = "HANDLING       46/100";
			break;
		case 9:
			XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar9.transform; 
			XCarNameText.GetComponent<Text>().text = "2016 TITAN";
			XCarTransmissionText.GetComponent<Text>().text = "ADJUSTABLE DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    462.2 @ 8000 RPM";
			XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            340 km/h";
			XCarHandlingText.GetComponent<Text>().text = "HANDLING       46/100";
			break;
		case 10:
			XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar10.transform; 
			XCarNameText.GetComponent<Text>().text = "2016 TITAN";
			XCarTransmissionText.GetComponent<Text>().text = "ADJUSTABLE DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    462.2 @ 8000 RPM";
			XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            340 km/h";
			XCarHandlingText.GetComponent<Text>().text = "HANDLING       46/100";
			break;
		case 11:
			XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar11.transform; 
			XCarNameText.GetComponent<Text>().text = "2016 TITAN";
			XCarTransmissionText.GetComponent<Text>().text = "ADJUSTABLE DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    462.2 @ 8000 RPM";
			XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            340 km/h";
			XCarHandlingText.GetComponent<Text>().text = "HANDLING       46/100";
			break;
		}
	}
	
	/// <summary>
	/// Raises the car number only while it is below 3, and tells the picker which car to paint. The
	/// garage is redrawn even at the limit, so pressing at 3 just redraws car 3. Brake objects are
	/// not refreshed here.
	/// </summary>
	public void XNextCar() {
		
		if(XSelectedQuickRaceCar < 3) {
		
		XSelectedQuickRaceCar = XSelectedQuickRaceCar + 1;
			XColorPicker.GetComponent<ColorPicker>().XSelectedCarToPaint = XSelectedQuickRaceCar;
		
		}
		
		XUpdateGarage();
		
	}
	
	/// <summary>
	/// Lowers the car number only while it is above 1, keeps the picker in step, then redraws.
	/// </summary>
	public void XPreviousCar() {
		
		if(XSelectedQuickRaceCar > 1) {
		
		XSelectedQuickRaceCar = XSelectedQuickRaceCar - 1;
			XColorPicker.GetComponent<ColorPicker>().XSelectedCarToPaint = XSelectedQuickRaceCar;
		
		}
		
		XUpdateGarage();
		
	}
	
	
	/// <summary>
	/// Shows the engine panel in place of the Performance panel, and XEngineBackButton reverses
	/// this.
	/// </summary>
	public void XEngineButton() {
		
		XEnginePanel.SetActive(true);
		
		XPerformancePanel.SetActive(false);
	}
	
	public void XEngineBackButton() {
		
		XEnginePanel.SetActive(false);
		
		XPerformancePanel.SetActive(true);
	}
	
	/// <summary>
	/// Shows the Performance panel in place of the Customize panel, and XPerformanceBackButton
	/// reverses this.
	/// </summary>
	public void XPerformanceButton() {
		
		XCustomizePanel.SetActive(false);
		
		XPerformancePanel.SetActive(true);
	}
	
	/// <summary>
	/// Shows the photo panel in place of the main panel.
	/// </summary>
	public void XPhotoButton() {
		
		XMainPanel.SetActive(false);
		
		XPhotoPanel.SetActive(true);
		
	}
	
	public void XPerformanceBackButton() {
		
		XCustomizePanel.SetActive(true);
		
		XPerformancePanel.SetActive(false);
	}
	
	/// <summary>
	/// Besides swapping photo for main, this also hides the Performance panel in case it was left
	/// on.
	/// </summary>
	public void XPhotoModeBack() {
		
		XMainPanel.SetActive(true);
		
		XPerformancePanel.SetActive(false);
		
		XPhotoPanel.SetActive(false);
		
	}
		
	public void XExitGarage() {
		
		// A key that was never written reads as 0. Values other than 0 and 1 make this handler do
		// nothing.
		XReturnToMainScreenOnExit = PlayerPrefs.GetInt("XReturnToMainScreenOnExit");
		
		if(XReturnToMainScreenOnExit == 1) {
			PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
			Application.LoadLevel("XMasterScene");
		}
		
		if(XReturnToMainScreenOnExit == 0) {
		
		PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
		Application.LoadLevel("XMasterScene");
		
		PlayerPrefs.SetString("XPlayMode", "XCareerFreeRide");
		
		PlayerPrefs.SetString("XGoingToScene", "XCareerFreeRide");
		Application.LoadLevel("XMasterScene");
		
		}
		
	}
	
	/// <summary>
	/// Loads the saved part flags and sets "XGoingToScene" to "XMainScreen" as the default
	/// destination. It then loads the garage mode and the nine saved selections, seeds defaults on
	/// first use, and redraws. For example, on a fresh install each GetInt returns 0, so all nine
	/// become 1 and XBrakes1, XSpoiler1 and XRims1 are shown.
	/// </summary>
	void Start () {
		
		XQC1HasEngine1 = PlayerPrefs.GetInt("XQC1HasEngine1");
		XQC1HasEngine2 = PlayerPrefs.GetInt("XQC1HasEngine2");
		XQC1HasEngine3 = PlayerPrefs.GetInt("XQC1HasEngine3");
		XQC1HasEngine4 = PlayerPrefs.GetInt("XQC1HasEngine4");
		
		XQC2HasEngine1 = PlayerPrefs.GetInt("XQC2HasEngine1");
		XQC2HasEngine2 = PlayerPrefs.GetInt("XQC2HasEngine2");
		XQC2HasEngine3 = PlayerPrefs.GetInt("XQC2HasEngine3");
		XQC2HasEngine4 = PlayerPrefs.GetInt("XQC2HasEngine4");
		
		XQC3HasEngine1 = PlayerPrefs.GetInt("XQC3HasEngine1");
		XQC3HasEngine2 = PlayerPrefs.GetInt("XQC3HasEngine2");
		XQC3HasEngine3 = PlayerPrefs.GetInt("XQC3HasEngine3");
		XQC3HasEngine4 = PlayerPrefs.GetInt("XQC3HasEngine4");
		
		XQC4HasEngine1 = PlayerPrefs.GetInt("XQC4HasEngine1");
		XQC4HasEngine2 = PlayerPrefs.GetInt("XQC4HasEngine2");
		XQC4HasEngine3 = PlayerPrefs.GetInt("XQC4HasEngine3");
		XQC4HasEngine4 = PlayerPrefs.GetInt("XQC4HasEngine4");
		
		XQC5HasEngine1 = PlayerPrefs.GetInt("XQC5HasEngine1");
		XQC5HasEngine2 = PlayerPrefs.GetInt("XQC5HasEngine2");
		XQC5HasEngine3 = PlayerPrefs.GetInt("XQC5HasEngine3");
		XQC5HasEngine4 = PlayerPrefs.GetInt("XQC5HasEngine4");
		
		XQC6HasEngine1 = PlayerPrefs.GetInt("XQC6HasEngine1");
		XQC6HasEngine2 = PlayerPrefs.GetInt("XQC6HasEngine2");
		XQC6HasEngine3 = PlayerPrefs.GetInt("XQC6HasEngine3");
		XQC6HasEngine4 = PlayerPrefs.GetInt("XQC6HasEngine4");
		
		XQC7HasEngine1 = PlayerPrefs.GetInt("XQC7HasEngine1");
		XQC7HasEngine2 = PlayerPrefs.GetInt("XQC7HasEngine2");
		XQC7HasEngine3 = PlayerPrefs.GetInt("XQC7HasEngine3");
		XQC7HasEngine4 = PlayerPrefs.GetInt("XQC7HasEngine4");
		
		XQC1HasECU1 = PlayerPrefs.GetInt("XQC1HasECU1");
		XQC1HasECU2 = PlayerPrefs.GetInt("XQC1HasECU2");
		XQC1HasECU3 = PlayerPrefs.GetInt("XQC1HasECU3");
		XQC1HasECU4 = PlayerPrefs.GetInt("XQC1HasECU4");
		
		XQC2HasECU1 = PlayerPrefs.GetInt("XQC2HasECU1");
		XQC2HasECU2 = PlayerPrefs.GetInt("XQC2HasECU2");
		XQC2HasECU3 = PlayerPrefs.GetInt("XQC2HasECU3");
		XQC2HasECU4 = PlayerPrefs.GetInt("XQC2HasECU4");
		
		XQC3HasECU1 = PlayerPrefs.GetInt("XQC3HasECU1");
		XQC3HasECU2 = PlayerPrefs.GetInt("XQC3HasECU2");
		XQC3HasECU3 = PlayerPrefs.GetInt("XQC3HasECU3");
		XQC3HasECU4 = PlayerPrefs.GetInt("XQC3HasECU4");
		
		XQC4HasECU1 = PlayerPrefs.GetInt("XQC4HasECU1");
		XQC4HasECU2 = PlayerPrefs.GetInt("XQC4HasECU2");
		XQC4HasECU3 = PlayerPrefs.GetInt("XQC4HasECU3");
		XQC4HasECU4 = PlayerPrefs.GetInt("XQC4HasECU4");
		
		XQC5HasECU1 = PlayerPrefs.GetInt("XQC5HasECU1");
		XQC5HasECU2 = PlayerPrefs.GetInt("XQC5HasECU2");
		XQC5HasECU3 = PlayerPrefs.GetInt("XQC5HasECU3");
		XQC5HasECU4 = PlayerPrefs.GetInt("XQC5HasECU4");
		
		XQC6HasECU1 = PlayerPrefs.GetInt("XQC6HasECU1");
		XQC6HasECU2 = PlayerPrefs.GetInt("XQC6HasECU2");
		XQC6HasECU3 = PlayerPrefs.GetInt("XQC6HasECU3");
		XQC6HasECU4 = PlayerPrefs.GetInt("XQC6HasECU4");
		
		XQC7HasECU1 = PlayerPrefs.GetInt("XQC7HasECU1");
		XQC7HasECU2 = PlayerPrefs.GetInt("XQC7HasECU2");
		XQC7HasECU3 = PlayerPrefs.GetInt("XQC7HasECU3");
		XQC7HasECU4 = PlayerPrefs.GetInt("XQC7HasECU4");
		
		XQC1HasSuspension1 = PlayerPrefs.GetInt("XQC1HasSuspension1");
		XQC1HasSuspension2 = PlayerPrefs.GetInt("XQC1HasSuspension2");
		XQC1HasSuspension3 = PlayerPrefs.GetInt("XQC1HasSuspension3");
		XQC1HasSuspension4 = PlayerPrefs.GetInt("XQC1HasSuspension4");
		
		XQC2HasSuspension1 = PlayerPrefs.GetInt("XQC2HasSuspension1");
		XQC2HasSuspension2 = PlayerPrefs.GetInt("XQC2HasSuspension2");
		XQC2HasSuspension3 = PlayerPrefs.GetInt("XQC2HasSuspension3");
		XQC2HasSuspension4 = PlayerPrefs.GetInt("XQC2HasSuspension4");
		
		XQC3HasSuspension1 = PlayerPrefs.GetInt("XQC3HasSuspension1");
		XQC3HasSuspension2 = PlayerPrefs.GetInt("XQC3HasSuspension2");
		XQC3HasSuspension3 = PlayerPrefs.GetInt("XQC3HasSuspension3");
		XQC3HasSuspension4 = PlayerPrefs.GetInt("XQC3HasSuspension4");
		
		XQC4HasSuspension1 = PlayerPrefs.GetInt("XQC4HasSuspension1");
		XQC4HasSuspension2 = PlayerPrefs.GetInt("XQC4HasSuspension2");
		XQC4HasSuspension3 = PlayerPrefs.GetInt("XQC4HasSuspension3");
		XQC4HasSuspension4 = PlayerPrefs.GetInt("XQC4HasSuspension4");
		
		XQC5HasSuspension1 = PlayerPrefs.GetInt("XQC5HasSuspension1");
		XQC5HasSuspension2 = PlayerPrefs.GetInt("XQC5HasSuspension2");
		XQC5HasSuspension3 = PlayerPrefs.GetInt("XQC5HasSuspension3");
		XQC5HasSuspension4 = PlayerPrefs.GetInt("XQC5HasSuspension4");
		
		XQC6HasSuspension1 = PlayerPrefs.GetInt("XQC6HasSuspension1");
		XQC6HasSuspension2 = PlayerPrefs.GetInt("XQC6HasSuspension2");
		XQC6HasSuspension3 = PlayerPrefs.GetInt("XQC6HasSuspension3");
		XQC6HasSuspension4 = PlayerPrefs.GetInt("XQC6HasSuspension4");
		
		XQC7HasSuspension1 = PlayerPrefs.GetInt("XQC7HasSuspension1");
		XQC7HasSuspension2 = PlayerPrefs.GetInt("XQC7HasSuspension2");
		XQC7HasSuspension3 = PlayerPrefs.GetInt("XQC7HasSuspension3");
		XQC7HasSuspension4 = PlayerPrefs.GetInt("XQC7HasSuspension4");
		
		XQC1HasBrakes1 = PlayerPrefs.GetInt("XQC1HasBrakes1");
		XQC1HasBrakes2 = PlayerPrefs.GetInt("XQC1HasBrakes2");
		XQC1HasBrakes3 = PlayerPrefs.GetInt("XQC1HasBrakes3");
		XQC1HasBrakes4 = PlayerPrefs.GetInt("XQC1HasBrakes4");
		
		XQC2HasBrakes1 = PlayerPrefs.GetInt("XQC2HasBrakes1");
		XQC2HasBrakes2 = PlayerPrefs.GetInt("XQC2HasBrakes2");
		XQC2HasBrakes3 = PlayerPrefs.GetInt("XQC2HasBrakes3");
		XQC2HasBrakes4 = PlayerPrefs.GetInt("XQC2HasBrakes4");
		
		XQC3HasBrakes1 = PlayerPrefs.GetInt("XQC3HasBrakes1");
		XQC3HasBrakes2 = PlayerPrefs.GetInt("XQC3HasBrakes2");
		XQC3HasBrakes3 = PlayerPrefs.GetInt("XQC3HasBrakes3");
		XQC3HasBrakes4 = PlayerPrefs.GetInt("XQC3HasBrakes4");
		
		XQC4HasBrakes1 = PlayerPrefs.GetInt("XQC4HasBrakes1");
		XQC4HasBrakes2 = PlayerPrefs.GetInt("XQC4HasBrakes2");
		XQC4HasBrakes3 = PlayerPrefs.GetInt("XQC4HasBrakes3");
		XQC4HasBrakes4 = PlayerPrefs.GetInt("XQC4HasBrakes4");
		
		XQC5HasBrakes1 = PlayerPrefs.GetInt("XQC5HasBrakes1");
		XQC5HasBrakes2 = PlayerPrefs.GetInt("XQC5HasBrakes2");
		XQC5HasBrakes3 = PlayerPrefs.GetInt("XQC5HasBrakes3");
		XQC5HasBrakes4 = PlayerPrefs.GetInt("XQC5HasBrakes4");
		
		XQC6HasBrakes1 = PlayerPrefs.GetInt("XQC6HasBrakes1");
		XQC6HasBrakes2 = PlayerPrefs.GetInt("XQC6HasBrakes2");
		XQC6HasBrakes3 = PlayerPrefs.GetInt("XQC6HasBrakes3");
		XQC6HasBrakes4 = PlayerPrefs.GetInt("XQC6HasBrakes4");
		
		XQC7HasBrakes1 = PlayerPrefs.GetInt("XQC7HasBrakes1");
		XQC7HasBrakes2 = PlayerPrefs.GetInt("XQC7HasBrakes2");
		XQC7HasBrakes3 = PlayerPrefs.GetInt("XQC7HasBrakes3");
		XQC7HasBrakes4 = PlayerPrefs.GetInt("XQC7HasBrakes4");
		
		PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
		
		XGarageMode = PlayerPrefs.GetString("XGarageMode");
		
		XSelectedRimsQ1 = PlayerPrefs.GetInt("XSelectedRimsQ1");
		XSelectedBrakesQ1 = PlayerPrefs.GetInt("XSelectedBrakesQ1");
		XSelectedSpoilerQ1 = PlayerPrefs.GetInt("XSelectedSpoilerQ1");
		
		XSelectedRimsQ2 = PlayerPrefs.GetInt("XSelectedRimsQ2");
		XSelectedBrakesQ2 = PlayerPrefs.GetInt("XSelectedBrakesQ2");
		XSelectedSpoilerQ2 = PlayerPrefs.GetInt("XSelectedSpoilerQ2");
		
		XSelectedRimsQ3 = PlayerPrefs.GetInt("XSelectedRimsQ3");
		XSelectedBrakesQ3 = PlayerPrefs.GetInt("XSelectedBrakesQ3");
		XSelectedSpoilerQ3 = PlayerPrefs.GetInt("XSelectedSpoilerQ3");
		
		// Only the car-1 rims key decides first use. If it is set but another key reads 0, that
		// value stays 0; for example, XSelectedBrakesQ2 = 0 leaves every brake object hidden for
		// car 2.
		if (XSelectedRimsQ1 == 0) {
			
			Debug.Log("X First time entering garage..setting up");
			
			XSelectedRimsQ1 = 1;
			XSelectedBrakesQ1 = 1;
			XSelectedSpoilerQ1 = 1;
			
			XSelectedRimsQ2 = 1;
			XSelectedBrakesQ2 = 1;
			XSelectedSpoilerQ2 = 1;
			
			XSelectedRimsQ3 = 1;
			XSelectedBrakesQ3 = 1;
			XSelectedSpoilerQ3 = 1;
			
			PlayerPrefs.SetInt("XSelectedRimsQ1", 1);
			PlayerPrefs.SetInt("XSelectedBrakesQ1", 1);
			PlayerPrefs.SetInt("XSelectedSpoilerQ1", 1);
			
			PlayerPrefs.SetInt("XSelectedRimsQ2", 1);
			PlayerPrefs.SetInt("XSelectedBrakesQ2", 1);
			PlayerPrefs.SetInt("XSelectedSpoilerQ2", 1);
			
			PlayerPrefs.SetInt("XSelectedRimsQ3", 1);
			PlayerPrefs.SetInt("XSelectedBrakesQ3", 1);
			PlayerPrefs.SetInt("XSelectedSpoilerQ3", 1);
			
		}
		
		
		
		// Runs after the selections are loaded, so the first frame shows the saved choices instead
		// of the Inspector defaults.
		XUpdateGarageSetup();
		
	}
	
	void Update() {
		
		//esc to exit garage
		
		if (Input.GetKey(KeyCode.Escape)) {
			
			// GetKey stays true while Escape is held, so this call repeats every frame until the
			// scene load takes over.
			XExitGarage();
			
		}
		
	}
}
