/*
 * Drives the race controller through its public handlers and checks what the player would see. It
 * covers which buggy and lighting a saved choice enables, the results text for each finishing
 * position, pause and options toggling, power-up pickups with their five-second respawn, and the
 * scene each exit button asks for. Each test opens a fresh controller through Open after the Scene
 * base constructor has cleared preferences and engine state, so preferences written before Open
 * are what the controller finds when it starts.
 */
using UnityEngine;
using Xunit;

public class BuggyRaceTests : Scene
{
	[Fact]
	public void TheSavedBuggyIsRacedAtTheSavedTimeOfDay()
	{
		// Both preferences are written before Open because the assertions expect the choice to be
		// applied when the scene starts: value 3 must enable buggy 3 alone, the night sky and the
		// night lights only.
		PlayerPrefs.SetInt("XSelectedBuggy", 3);
		PlayerPrefs.SetInt("XSelectedRaceTime", 3);
		var race = Open<XRaceControl>();

		Assert.True(race.XPlayerBuggy3.activeSelf);
		Assert.False(race.XPlayerBuggy1.activeSelf || race.XPlayerBuggy2.activeSelf || race.XPlayerBuggy7.activeSelf);
		// The camera target and the dashboard controller must both be buggy 3, so enabling the
		// right object alone is not enough to pass.
		Assert.Same(race.XPlayerBuggy3.transform, race.XRCCMainCamera.GetComponent<RCC_Camera>().playerCar);
		Assert.Same(race.XPlayerBuggy3.GetComponent<RCC_CarControllerV3>(), race.XRCCCanvas.GetComponent<RCC_DashboardInputs>().currentCarController);
		Assert.Same(race.XNightSky, RenderSettings.skybox);
		Assert.True(race.XNightLights.activeSelf && !race.XDayLights.activeSelf && !race.XEveningLights.activeSelf);

		// Slot 1 with the nitrous kind is expected to set buggy 3's NoS to 100.
		race.XPowerUpCollected(1, "XNitrous");
		Assert.Equal(100, race.XPlayerBuggy3.GetComponent<RCC_CarControllerV3>().NoS);
	}

	[Fact]
	public void ResultsSuffixFollowsThePosition()
	{
		var race = Open<XRaceControl>();
		// Positions 1 to 4 cover the st, nd and rd suffixes and the th form; the text is compared
		// exactly, newline and spacing included.
		foreach (var (position, text) in new[] { (1, "1st"), (2, "2nd"), (3, "3rd"), (4, "4th") })
		{
			race.XShowResultsPanel(position);
			Assert.Equal("RACE OVER! YOU \nFINISHED " + text + "!", TextOf(race.XRaceResultsText));
		}
		Assert.True(race.XRaceResultsPanel.activeSelf);
	}

	[Fact]
	public void PauseAndOptionsMenus()
	{
		var race = Open<XRaceControl>();
		// The pause button toggles, so the second call at the end closes the menu again.
		race.XPauseMenuButton();
		Assert.True(race.XPauseMenu.activeSelf);
		race.XOptionsButton();
		Assert.True(race.XOptionsPanel.activeSelf && !race.XPauseMenu.activeSelf);
		race.XOptionsButtonBack();
		Assert.True(race.XPauseMenu.activeSelf && !race.XOptionsPanel.activeSelf);
		race.XPauseMenuButton();
		Assert.False(race.XPauseMenu.activeSelf);
	}

	[Fact]
	public void CoinPickupIsSavedHiddenAndBackAfterFiveSeconds()
	{
		// Starting from 4 coins, one coin pickup must save 5 at once, while the race is still
		// running.
		PlayerPrefs.SetInt("XPlayersCoins", 4);
		var race = Open<XRaceControl>();
		race.XPowerUpCollected(2, "XCoin");
		Assert.Equal(5, PlayerPrefs.GetInt("XPlayersCoins"));
		Assert.True(race.XBonusPanel.activeSelf && race.XBonusCoinText.activeSelf && !race.XBonusNitrousText.activeSelf);
		Assert.False(race.XPowerUp2.activeSelf);
		// Running 4.9 and then 0.2 seconds brackets the five-second respawn: the power-up is still
		// hidden at 4.9 s and back at 5.1 s, when the bonus panel has also closed.
		Engine.Run(4.9f);
		Assert.False(race.XPowerUp2.activeSelf);
		Engine.Run(0.2f);
		Assert.True(race.XPowerUp2.activeSelf);
		Assert.False(race.XBonusPanel.activeSelf);
	}

	[Fact]
	public void PickupOutsideOneToSixStillGivesTheBonusAndHidesNothing()
	{
		var race = Open<XRaceControl>();
		// Index 7 names no power-up object, yet the coin is still counted (cleared preferences
		// start at 0, giving 1) and the panel shown; with nothing hidden, the panel is still up
		// after 6 seconds.
		race.XPowerUpCollected(7, "XCoin");
		Assert.Equal(1, PlayerPrefs.GetInt("XPlayersCoins"));
		Assert.True(race.XBonusPanel.activeSelf);
		Assert.True(race.XPowerUp1.activeSelf && race.XPowerUp6.activeSelf);
		Engine.Run(6);
		Assert.True(race.XBonusPanel.activeSelf);
	}

	[Fact]
	public void ResultsResetQuitPrizeAndThrottleUnlock()
	{
		var race = Open<XRaceControl>();
		race.XShowResultsPanel(1);
		Assert.True(race.XRaceResultsPanel.activeSelf);
		// Reset asks for the currently loaded level again; LastLevel is the last entry in the
		// requested-levels list.
		race.XResetGameButton();
		Assert.Equal(Application.loadedLevel, LastLevel);
		race.XQuitGameButton();
		Assert.Equal("XMainMenuScene2", LastLevel);
		race.XCollectPrize();
		Assert.Equal("XPrizeScene", LastLevel);
		// The gas button is expected to be pressed before XUnLockThrottleNosBug runs and released
		// after it.
		Assert.True(Find("XGasButton").GetComponent<RCC_UIController>().pressing);
		race.XUnLockThrottleNosBug();
		Assert.False(Find("XGasButton").GetComponent<RCC_UIController>().pressing);
	}
}
