/*
 * Checks the buggy menu script end to end. Each test opens its scene with Open<XBuggyMenu> and
 * calls the public methods the menu's buttons would call. It then asserts on Text contents, which
 * objects are active, the saved preferences, the level asked for and the ads object.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class BuggyMenuTests : Scene
{
	[Fact]
	public void FirstRunGivesTenSavedCoinsAndSpanishTexts()
	{
		// es-ES makes Application.systemLanguage report Spanish, since its two-letter name is es.
		CultureInfo.CurrentUICulture = new CultureInfo("es-ES");
		var menu = Open<XBuggyMenu>();
		// With no coins saved, the menu both shows and saves 10.
		Assert.Equal("10", TextOf(menu.XMainCoinsIndicator));
		Assert.Equal(10, PlayerPrefs.GetInt("XPlayersCoins"));
		Assert.Equal("J U G A R", TextOf(menu.XPlayButtonText));
		Assert.Equal("< <  A T R A S", TextOf(menu.XBackToMainButtonText));
	}

	[Fact]
	public void SavedCoinsAndOtherLanguagesKeepTheirValues()
	{
		// Saved before Open, so the menu finds 25 instead of giving the 10 of a first run.
		PlayerPrefs.SetInt("XPlayersCoins", 25);
		var menu = Open<XBuggyMenu>();
		Assert.Equal("25", TextOf(menu.XMainCoinsIndicator));
		Assert.Equal("EnglishAutoDetected", menu.XGOlanguage);
		// Outside Spanish the play text stays empty, as every new Text starts.
		Assert.Equal("", TextOf(menu.XPlayButtonText));

		// French maps to SystemLanguage.Unknown; the menu falls back to English, so the play text
		// again stays empty.
		CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
		menu = Open<XBuggyMenu>();
		Assert.Equal("English-AutoDetectedNotValid", menu.XGOlanguage);
		Assert.Equal("", TextOf(menu.XPlayButtonText));
	}

	[Fact]
	public void DriverChoice()
	{
		var menu = Open<XBuggyMenu>();
		menu.XPlay();
		Assert.True(menu.XGameModeSelect.activeSelf && menu.XPlayerSelectCam.activeSelf && !menu.XFirstCam.activeSelf);
		menu.XArcadeMode();
		Assert.True(menu.XGirlSelectPhase.activeSelf && menu.XGirl1.activeSelf);
		Assert.Equal("10", TextOf(menu.XGirlsCoinsIndicator));
		// Two steps from girl 1 reach girl 3, Katie; one step back gives girl 2, Alexandra.
		menu.XNextGirl();
		menu.XNextGirl();
		Assert.Equal("Katie", TextOf(menu.XGirlNameText));
		Assert.True(menu.XGirl3.activeSelf && !menu.XGirl2.activeSelf);
		menu.XPreviousGirl();
		Assert.Equal("Alexandra", TextOf(menu.XGirlNameText));
		menu.XGirlSelectBack();
		Assert.True(menu.XGameModeSelect.activeSelf && !menu.XGirlSelectPhase.activeSelf);
		menu.XBackToMainMenu();
		Assert.True(menu.XFirstCam.activeSelf && !menu.XPlayerSelectCam.activeSelf && menu.XCenterGirls.activeSelf);

		// Arcade mode again shows girl 2, the one still selected, not girl 1.
		menu.XArcadeMode();
		Assert.True(menu.XGirl2.activeSelf && !menu.XGirl1.activeSelf);
		for (int i = 0; i < 3; i++)
			menu.XNextGirl();
		menu.XGirlSelectBack();
		Assert.False(menu.XGirl5.activeSelf);
		// Girl 5 stays selected through the buggy phase, and going back from it shows her again.
		menu.XArcadeMode();
		menu.XGoChooseBuggy();
		menu.XChooseBuggyBack();
		Assert.True(menu.XGirl5.activeSelf && !menu.XGirl1.activeSelf);
		Assert.Equal("Lucy", TextOf(menu.XGirlNameText));
	}

	[Fact]
	public void BuggyChoice()
	{
		var menu = Open<XBuggyMenu>();
		menu.XGoChooseBuggy();
		Assert.True(menu.XBuggySelectPhase.activeSelf && menu.XBuggy1.activeSelf);
		Assert.Equal("Sand Worm", TextOf(menu.XBuggyNameText));
		Assert.Equal("10", TextOf(menu.XBuggyCoinsIndicator));
		// The orbit camera moves out to 6.37 for buggies and back to 4.47 for girls; both are
		// compared exactly as floats.
		Assert.Equal(6.37f, menu.XPlayerSelectCam.GetComponent<OrbitCamera>().distance);
		menu.XNextBuggy();
		// Buggy names may hold a newline.
		Assert.Equal("X-TREK\nSPORT", TextOf(menu.XBuggyNameText));
		menu.XPreviousBuggy();
		Assert.True(menu.XBuggy1.activeSelf && !menu.XBuggy2.activeSelf);
		menu.XChooseBuggyBack();
		Assert.Equal(4.47f, menu.XPlayerSelectCam.GetComponent<OrbitCamera>().distance);
		Assert.True(menu.XGirlSelectPhase.activeSelf && !menu.XBuggySelectPhase.activeSelf && !menu.XBuggy1.activeSelf);
	}

	[Fact]
	public void TrackAndRaceOptions()
	{
		var menu = Open<XBuggyMenu>();
		menu.XGoChooseTrack();
		Assert.True(menu.XTrackSelect.activeSelf && menu.XTrack1.activeSelf);
		menu.XNextTrack();
		Assert.Equal("Track 2", TextOf(menu.XTrackNameText));
		Assert.True(menu.XTrack2.activeSelf && !menu.XTrack1.activeSelf);
		menu.XPreviousTrack();
		Assert.True(menu.XTrack1.activeSelf && !menu.XTrack2.activeSelf);
		menu.XGoToRaceOptions();
		Assert.True(menu.XArcadeTrackOptionsPanel.activeSelf && !menu.XTrackSelect.activeSelf);
		menu.XNextLaps();
		menu.XNextTOD();
		menu.XNextRealism();
		// Each value is one step from the defaults of 2 laps, morning and arcade.
		Assert.Equal(("3 LAPS", "EVENING", "NORMAL"), (TextOf(menu.XLapsIndicatorText), TextOf(menu.XTODIndicatorText), TextOf(menu.XRealismIndicatorText)));
		menu.XPreviousLaps();
		menu.XPreviousTOD();
		menu.XPreviousRealism();
		Assert.Equal(("2 LAPS", "MORNING", "ARCADE (EASY)"), (TextOf(menu.XLapsIndicatorText), TextOf(menu.XTODIndicatorText), TextOf(menu.XRealismIndicatorText)));
		menu.BackToTrackSelector();
		Assert.True(menu.XTrackSelect.activeSelf && !menu.XArcadeTrackOptionsPanel.activeSelf);
		// Set directly, to check that going back from the track select shows the selected buggy,
		// here 4.
		menu.XSelectedBuggy = 4;
		menu.XChooseTrackBack();
		Assert.True(menu.XBuggySelectPhase.activeSelf && menu.XBuggy4.activeSelf && !menu.XTrackSelect.activeSelf);
	}

	[Fact]
	public void StepperStopsAtTheirEnds()
	{
		var menu = Open<XBuggyMenu>();
		// Stepping back at girl 1 keeps 1 and hides the previous button.
		menu.XPreviousGirl();
		Assert.Equal(1, menu.XSelectedGirl);
		Assert.True(!menu.XPreviousGirlButton.activeSelf && menu.XNextGirlButton.activeSelf);
		for (int i = 0; i < 20; i++)
			menu.XNextGirl();
		Assert.Equal("Candela", TextOf(menu.XGirlNameText));
		Assert.True(!menu.XNextGirlButton.activeSelf && menu.XPreviousGirlButton.activeSelf);

		for (int i = 0; i < 10; i++)
		{
			menu.XNextLaps();
			menu.XNextTOD();
			menu.XNextRealism();
			menu.XNextBuggy();
			menu.XNextTrack();
		}
		// Ten steps past each end stop at 6 laps, time of day 3, realism 3, buggy 7 and track 7.
		Assert.Equal(("6 LAPS", "NIGHT", "SIMULATOR", "Sand Storm", "Track 7"), (TextOf(menu.XLapsIndicatorText), TextOf(menu.XTODIndicatorText), TextOf(menu.XRealismIndicatorText), TextOf(menu.XBuggyNameText), TextOf(menu.XTrackNameText)));
		Assert.Equal((6, 3, 3, 7, 7), (menu.XSelectedLaps, menu.XSelectedTOD, menu.XSelectedDrivingRealism, menu.XSelectedBuggy, menu.XSelectedTrack));
		menu.XPlayTheGame();
		// Track 7 loads XBuggyCircuit6 and track 2 in the last test loads XBuggyCircuit1, so the
		// level's number is the track's minus one.
		Assert.Equal("XBuggyCircuit6", LastLevel);
		for (int i = 0; i < 10; i++)
		{
			menu.XPreviousLaps();
			menu.XPreviousTOD();
			menu.XPreviousRealism();
			menu.XPreviousBuggy();
			menu.XPreviousTrack();
		}
		// The lower ends are 2 laps and 1 for the rest.
		Assert.Equal((2, 1, 1, 1, 1), (menu.XSelectedLaps, menu.XSelectedTOD, menu.XSelectedDrivingRealism, menu.XSelectedBuggy, menu.XSelectedTrack));
	}

	[Fact]
	public void PlayTheGameSavesTheChoicesAndQuitShowsAnInterstitial()
	{
		var menu = Open<XBuggyMenu>();
		var ads = admob.Admob.Instance();
		// A top banner is shown first so the test can see it removed when the race starts.
		menu.GetComponent<admobdemo>().XShowBanner("Top");
		menu.XGoChooseBuggy();
		menu.XNextBuggy();
		menu.XGoChooseTrack();
		menu.XNextTrack();
		menu.XGoToRaceOptions();
		menu.XNextTOD();
		menu.XNextLaps();
		menu.XPlayTheGame();
		// Buggy 2, time of day 2 and 3 laps are each one step from the defaults; realism keeps its
		// default of 1.
		Assert.Equal((2, 2, 3), (PlayerPrefs.GetInt("XSelectedBuggy"), PlayerPrefs.GetInt("XSelectedRaceTime"), PlayerPrefs.GetInt("XSelectedLaps")));
		Assert.Equal(1, PlayerPrefs.GetInt("XRealismSettings"));
		Assert.Null(ads.banner);
		Assert.True(menu.XLoadingCam.activeSelf);
		Assert.Equal("XBuggyCircuit1", LastLevel);

		menu.XQuit();
		// showInterstitial counts only when an ad is ready, so 1 means the menu loaded one and
		// then showed it.
		Assert.Equal(1, ads.interstitialsShown);
		// Application.Quit only sets this flag.
		Assert.True(Engine.QuitAsked);
	}
}
