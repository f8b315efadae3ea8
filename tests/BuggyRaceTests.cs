using UnityEngine;
using Xunit;

public class BuggyRaceTests : Scene
{
	[Fact]
	public void J6_TheSavedBuggyIsRacedAtTheSavedTimeOfDay()
	{
		PlayerPrefs.SetInt("XSelectedBuggy", 3);
		PlayerPrefs.SetInt("XSelectedRaceTime", 3);
		var race = Open<XRaceControl>();

		Assert.True(race.XPlayerBuggy3.activeSelf);
		Assert.False(race.XPlayerBuggy1.activeSelf || race.XPlayerBuggy2.activeSelf || race.XPlayerBuggy7.activeSelf);
		Assert.Same(race.XPlayerBuggy3.transform, race.XRCCMainCamera.GetComponent<RCC_Camera>().playerCar);
		Assert.Same(race.XPlayerBuggy3.GetComponent<RCC_CarControllerV3>(), race.XRCCCanvas.GetComponent<RCC_DashboardInputs>().currentCarController);
		Assert.Same(race.XNightSky, RenderSettings.skybox);
		Assert.True(race.XNightLights.activeSelf && !race.XDayLights.activeSelf && !race.XEveningLights.activeSelf);

		race.XPowerUpCollected(1, "XNitrous");
		Assert.Equal(100, race.XPlayerBuggy3.GetComponent<RCC_CarControllerV3>().NoS);
	}

	[Fact]
	public void ResultsSuffixFollowsThePosition()
	{
		var race = Open<XRaceControl>();
		foreach (var (position, text) in new[] { (1, "1st"), (2, "2nd"), (3, "3rd"), (4, "4th") })
		{
			race.XShowResultsPanel(position);
			Assert.Equal("RACE OVER! YOU \nFINISHED " + text + "!", TextOf(race.XRaceResultsText));
		}
		Assert.True(race.XRaceResultsPanel.activeSelf);
	}
}
