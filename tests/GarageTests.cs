/*
 * Exercises the garage controller and the objects it drives: part choices saved per quick-race
 * car, body paint applied or cancelled through the colour picker, panel navigation, car browsing,
 * engine-part text by garage mode, and the scene chosen by the race and exit buttons. Opening the
 * controller a second time in one test stands for a later visit, so anything asserted after that
 * must have been read back from preferences. Keys ending in Q and a car number keep each car's
 * choices separate, and the car-settings script reads the same keys.
 */
using UnityEngine;
using Xunit;

public class GarageTests : Scene
{
	[Fact]
	public void RimsAndBrakesAreKeptBetweenVisitsAndTheRimsRaced()
	{
		// Three rim steps from the default 1 give rims 4; the brakes level is stored for car 1.
		var garage = Open<XGarageControl>();
		garage.XNextRims();
		garage.XNextRims();
		garage.XNextRims();
		garage.XBrakesLevel2();

		// After reopening, the saved rims 4 and brakes 2 must be shown instead of the defaults.
		garage = Open<XGarageControl>();
		Assert.True(garage.XRims4.activeSelf && !garage.XRims1.activeSelf);
		Assert.True(garage.XBrakes2.activeSelf && !garage.XBrakes1.activeSelf);
		// After moving to car 2, brakes level 3 goes to the Q2 key while car 1 keeps level 2.
		garage.XNextCar();
		garage.XBrakesLevel3();
		Assert.True(garage.XBrakes3.activeSelf && !garage.XBrakes2.activeSelf);
		Assert.Equal((2, 3), (PlayerPrefs.GetInt("XSelectedBrakesQ1"), PlayerPrefs.GetInt("XSelectedBrakesQ2")));

		// XPCApplySettings must enable rim 4 from the saved choice on the front-left and
		// rear-right wheels, and hide rim 1.
		var car = Open<XPCApplySettings>();
		Assert.True(car.XRim4FL.activeSelf && car.XRim4RR.activeSelf);
		Assert.False(car.XRim1FL.activeSelf);
	}

	[Fact]
	public void BodyPaintAppliesAndKeepsTheColourAndCancelRestoresIt()
	{
		var garage = Open<XGarageControl>();
		var picker = garage.XColorPicker.GetComponent<ColorPicker>();
		garage.XNextCar();
		// The paint button shows the picker and points it at the browsed car, 2.
		garage.XBodyPaintsButton();
		Assert.True(picker.XShow);
		Assert.Equal(2, picker.XSelectedCarToPaint);

		// Red is applied and saved. Blue is then put straight onto the body without applying, and
		// cancel must bring back the last applied red. Car 1 stays white, and the colour is saved
		// under car 2's keys.
		picker.XSelectedColor = new Color(1, 0, 0);
		garage.XApplySelectedColorButton();
		picker.XSelectedColor = new Color(0, 0, 1);
		picker.XQuickCar2Body.GetComponent<Renderer>().material.color = picker.XSelectedColor;
		garage.XCancelSelectedColorButton();
		Assert.Equal(new Color(1, 0, 0), picker.XQuickCar2Body.GetComponent<Renderer>().material.color);
		Assert.Equal(new Color(1, 1, 1), picker.XQuickCar1Body.GetComponent<Renderer>().material.color);
		Assert.Equal((1f, 0f, 0f), (PlayerPrefs.GetFloat("XCar2ColorR"), PlayerPrefs.GetFloat("XCar2ColorG"), PlayerPrefs.GetFloat("XCar2ColorB")));
		garage.XBodyPaintsBack();
		Assert.False(picker.XShow);

		// In career mode the applied colour goes to the career car body and to the Car99 keys
		// instead of a quick-race car number.
		PlayerPrefs.SetString("XGarageMode", "XCareerMode");
		garage = Open<XGarageControl>();
		picker = garage.XColorPicker.GetComponent<ColorPicker>();
		picker.XSelectedColor = new Color(0, 1, 0);
		garage.XApplySelectedColorButton();
		Assert.Equal(1f, PlayerPrefs.GetFloat("XCar99ColorG"));
		Assert.Equal(new Color(0, 1, 0), picker.XCareerCarBody.GetComponent<Renderer>().material.color);
	}

	[Fact]
	public void EachPanelOpensAndCloses()
	{
		var garage = Open<XGarageControl>();
		// Each row holds the opening handler, the closing handler, the panel they toggle, and the
		// panel that opening should hide and closing restore; a null parent means only the panel
		// itself is checked.
		var pairs = new (string open, string close, GameObject panel, GameObject from)[]
		{
			("XCustomize", "XCustomizeBackButton", garage.XCustomizePanel, garage.XMainPanel),
			("XVisualsButton", "XVisualsBackButton", garage.XVisualsPanel, garage.XCustomizePanel),
			("XRimsButton", "XRimsBackButton", garage.XRimsPanel, garage.XVisualsPanel),
			("XPaintButton", "XPaintBackButton", garage.XPaintPanel, garage.XVisualsPanel),
			("XSpoilersButton", "XSpoilersBackButton", garage.XSpoilersPanel, garage.XVisualsPanel),
			("XCarHeightButton", "XCarHeightBackButton", garage.XCarHeightPanel, garage.XVisualsPanel),
			("XExtrasButton", "XExtrasBackButton", garage.XExtrasPanel, garage.XVisualsPanel),
			("XPerformanceButton", "XPerformanceBackButton", garage.XPerformancePanel, garage.XCustomizePanel),
			("XEngineButton", "XEngineBackButton", garage.XEnginePanel, garage.XPerformancePanel),
			("XTransmissionButton", "XTransmissionButtonBack", garage.XTransmissionPanel, garage.XPerformancePanel),
			("XECUButton", "XECUButtonBack", garage.XECUPanel, garage.XPerformancePanel),
			("XSuspensionButton", "XSuspensionButtonBack", garage.XSuspensionPanel, garage.XPerformancePanel),
			("XBrakesButton", "XBrakesButtonBack", garage.XBrakesPanel, garage.XPerformancePanel),
			("XWeightRButton", "XWeightRButtonBack", garage.XWeightReductionPanel, garage.XPerformancePanel),
			("XNitrousButton", "XNitrousButtonBack", garage.XNitrousPanel, garage.XPerformancePanel),
			("XTurboButton", "XTurboButtonBack", garage.XTurboChargerPanel, garage.XPerformancePanel),
			("XPearlPaintEffects", "XNonPearlPaints", garage.XPearlEffectsPanel, null),
		};
		foreach (var (open, close, panel, from) in pairs)
		{
			// The parent is activated first so each row starts where a player would reach it,
			// whatever the previous row left behind.
			from?.SetActive(true);
			// Handlers are looked up by name through reflection, so a misspelt name makes
			// GetMethod return null and the Invoke call throws.
			typeof(XGarageControl).GetMethod(open).Invoke(garage, null);
			// The handler name is the assertion message, so a failure shows which row broke.
			Assert.True(panel.activeSelf && (from == null || !from.activeSelf), open);
			typeof(XGarageControl).GetMethod(close).Invoke(garage, null);
			Assert.True(!panel.activeSelf && (from == null || from.activeSelf), close);
		}
		garage.XPhotoButton();
		Assert.True(garage.XPhotoPanel.activeSelf && !garage.XMainPanel.activeSelf);
		// The performance panel is forced on to check that leaving photo mode hides it as well as
		// restoring the main panel.
		garage.XPerformancePanel.SetActive(true);
		garage.XPhotoModeBack();
		Assert.True(garage.XMainPanel.activeSelf && !garage.XPhotoPanel.activeSelf && !garage.XPerformancePanel.activeSelf);
	}

	[Fact]
	public void CarBrowseShowsStatsTargetsTheCameraAndStopsAtThree()
	{
		var garage = Open<XGarageControl>();
		var picker = garage.XColorPicker.GetComponent<ColorPicker>();
		// Four forward steps must stop at car 3, and the picker's paint target follows the browsed
		// car.
		for (int i = 0; i < 4; i++)
			garage.XNextCar();
		Assert.Equal(3, garage.XSelectedQuickRaceCar);
		Assert.Equal("VOSTOK GTS", TextOf(garage.XCarNameText));
		Assert.Equal("HANDLING       50/100", TextOf(garage.XCarHandlingText));
		Assert.Same(garage.XPlayerCar3.transform, garage.XMainCam.GetComponent<OrbitCamera>().target);
		Assert.Equal(3, picker.XSelectedCarToPaint);
		for (int i = 0; i < 4; i++)
			garage.XPreviousCar();
		Assert.Equal("1976 APOLLO GTO", TextOf(garage.XCarNameText));
		Assert.Same(garage.XPlayerCar1.transform, garage.XMainCam.GetComponent<OrbitCamera>().target);
		Assert.Equal(1, picker.XSelectedCarToPaint);
	}

	[Fact]
	public void FirstVisitWritesOnesAndRimsStopAtThirteen()
	{
		// A saved brakes value of 3 for car 2 is expected to read back as 1 after opening, so
		// opening writes the defaults over it.
		PlayerPrefs.SetInt("XSelectedBrakesQ2", 3);
		var garage = Open<XGarageControl>();
		Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("XSelectedRimsQ1"), PlayerPrefs.GetInt("XSelectedBrakesQ2"), PlayerPrefs.GetInt("XSelectedSpoilerQ3")));
		Assert.True(garage.XRims1.activeSelf && garage.XBrakes1.activeSelf && garage.XSpoiler1.activeSelf);
		// Fifteen steps in either direction must stop the rims at 13 and at 1.
		for (int i = 0; i < 15; i++)
			garage.XNextRims();
		Assert.Equal(13, PlayerPrefs.GetInt("XSelectedRimsQ1"));
		Assert.True(garage.XRims13.activeSelf && !garage.XRims14.activeSelf);
		for (int i = 0; i < 15; i++)
			garage.XPreviousRims();
		Assert.Equal(1, PlayerPrefs.GetInt("XSelectedRimsQ1"));
		// Opening the brakes panel hides the rims object, and its back button shows it again.
		garage.XBrakesButton();
		Assert.False(garage.XRims1.activeSelf);
		garage.XBrakesButtonBack();
		Assert.True(garage.XRims1.activeSelf);
	}

	[Fact]
	public void EnginePartsShowNameStatsAndCareerPrice()
	{
		// In quick-race mode the part's title and stats are shown but the install button text is
		// empty; career mode adds the cost to the title and labels the buttons BUY PART and FREE
		// RIDE.
		PlayerPrefs.SetString("XGarageMode", "XQuickRace");
		var garage = Open<XGarageControl>();
		garage.XEnginePart2Select();
		Assert.Equal("PERFORMANCE EXHAUST", TextOf(garage.XEnginePartsTitle));
		Assert.Equal(("HORSEPOWER\n+ 10", "ACCELERATION\n+ 5"), (TextOf(garage.XEnginePartsDetail1), TextOf(garage.XEnginePartsDetail2)));
		Assert.Equal("", TextOf(garage.XInstallEnginePartButtonText));

		// The mode changes without reopening the garage, so the expected text requires the mode to
		// be read when a part is selected.
		PlayerPrefs.SetString("XGarageMode", "XCareerMode");
		garage.XEnginePart3Select();
		Assert.Equal("CAT BACK EXHAUST\n\nCOST \n350 $", TextOf(garage.XEnginePartsTitle));
		Assert.Equal(("BUY PART", "FREE RIDE"), (TextOf(garage.XInstallEnginePartButtonText), TextOf(garage.RaceOrTestDriveButtonText)));
		garage.XEnginePart1Select();
		Assert.Equal("COLD AIR INTAKE\n\nCOST \n100 $", TextOf(garage.XEnginePartsTitle));
		garage.XEnginePart4Select();
		Assert.Equal("RACING CAMSHAFTS\n\nCOST \n100 $", TextOf(garage.XEnginePartsTitle));
		Assert.Equal(4, garage.XSelectedEnginePart);
	}

	[Fact]
	public void RaceByPlayModeAndExitAndEscapeLeave()
	{
		// XQuickRaceGarage mode with car 2 saves that car and heads for free ride through the
		// master scene.
		PlayerPrefs.SetString("XPlayMode", "XQuickRaceGarage");
		var garage = Open<XGarageControl>();
		garage.XNextCar();
		garage.XRaceButton();
		Assert.Equal(2, PlayerPrefs.GetInt("XSelectedQuickRaceCar"));
		Assert.Equal("XFreeRideScene2", PlayerPrefs.GetString("XGoingToScene"));
		Assert.Equal("XMasterScene", LastLevel);

		// After clearing, the list holds only the requests made by the exit button and the Escape
		// frame, three in all.
		Engine.LevelsAsked.Clear();
		garage.XExitGarage();
		Assert.Equal(("XCareerFreeRide", "XCareerFreeRide"), (PlayerPrefs.GetString("XPlayMode"), PlayerPrefs.GetString("XGoingToScene")));
		PlayerPrefs.SetInt("XReturnToMainScreenOnExit", 1);
		// Escape is read during a frame update; with the return flag set, it sends the player to
		// the main screen.
		Engine.HoldKey(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("XMainScreen", PlayerPrefs.GetString("XGoingToScene"));
		Assert.Equal(new object[] { "XMasterScene", "XMasterScene", "XMasterScene" }, Engine.LevelsAsked);
	}

	[Fact]
	public void RaceSceneFollowsPlayModeRaceTypeAndCircuitOrDrift()
	{
		var garage = Open<XGarageControl>();
		// The helper resets the destination to XMainScreen before each call, so XMainScreen in the
		// result means the race button set nothing, and the leading count shows whether a level
		// was requested.
		string SceneFor(string mode, string raceType, int circuit, int drift)
		{
			PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
			PlayerPrefs.SetString("XPlayMode", mode);
			PlayerPrefs.SetString("XRaceType", raceType);
			PlayerPrefs.SetInt("XSelectedCircuit", circuit);
			PlayerPrefs.SetInt("XSelectedDrift", drift);
			Engine.LevelsAsked.Clear();
			garage.XRaceButton();
			return Engine.LevelsAsked.Count + " " + PlayerPrefs.GetString("XGoingToScene");
		}
		Assert.Equal("1 XFreeRideScene2", SceneFor("XSinglePlayer", "", 0, 0));
		Assert.Equal("1 XFreeRideMultiplayerBig", SceneFor("XMultiPlayer", "", 0, 0));
		// For quick races the race type chooses between circuit and drift and the matching number
		// picks the scene. Circuit 7 still requests a load but leaves the destination unchanged,
		// while an unknown race type or career free ride requests nothing.
		Assert.Equal("1 XCircuit1", SceneFor("XQuickRace", "XQuickCircuit", 4, 2));
		Assert.Equal("1 XDrift2", SceneFor("XQuickRace", "XQuickDrift", 4, 2));
		Assert.Equal("1 XMainScreen", SceneFor("XQuickRace", "XQuickCircuit", 7, 0));
		Assert.Equal("0 XMainScreen", SceneFor("XQuickRace", "XOther", 1, 1));
		Assert.Equal("0 XMainScreen", SceneFor("XCareerFreeRide", "", 1, 1));
	}
}
