/*
 * Checks the quick-race picker. Each car step shows exactly one car object and its info text, and
 * each track step swaps the track images. XGo saves the car and loads the chosen track's scene,
 * and the second test pushes both indexes past their ends to confirm they stop at 24 cars, 9
 * tracks and 1.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class CarPickerTests : Scene
{
	[Fact]
	public void CarAndTrackAreChosenSavedAndLoaded()
	{
		var picker = Open<XSelectCarControll>();
		picker.XNextCar();
		// Only objects named XCar followed by digits are counted, so after one step XCar2 must be
		// the only one active.
		Assert.Equal(new[] { picker.XCar2 }, Engine.Objects.Where(o => o.activeSelf && Regex.IsMatch(o.name, "^XCar\\d+$")));
		Assert.Equal("TAURUS ST\n235 BHP - FWD", TextOf(picker.XLeftInfoPanelText));
		Assert.Equal("TOP SPEED 230\n1-100 : 15 s", TextOf(picker.XRightInfoPanelText));
		picker.XPreviousCar();
		Assert.Equal("GEMINI GT S\n220 BHP - FWD", TextOf(picker.XLeftInfoPanelText));
		picker.XNextCar();
		picker.XSelectTrack();
		Assert.True(picker.XSelectTrackPanel.activeSelf && !picker.XBeforeChoosingItems.activeSelf);
		picker.XNextTrackButton();
		Assert.True(picker.XTrackImg2.activeSelf && !picker.XTrackImg1.activeSelf);
		// Car 2 with track 2 must save car 2 and request XTrack4, and the loading screen replaces
		// the track panel.
		picker.XGo();
		Assert.Equal(2, PlayerPrefs.GetInt("XSelectedCar"));
		Assert.Equal("XTrack4", LastLevel);
		Assert.True(picker.XLoading.activeSelf && !picker.XSelectTrackPanel.activeSelf);
		picker.XBackToMainScene();
		Assert.Equal("XMainMenuScene2", LastLevel);
	}

	[Fact]
	public void CarsAndTracksStopAtTheirEnds()
	{
		var picker = Open<XSelectCarControll>();
		// Thirty steps are more than either count, so the final indexes depend on the stop at each
		// end, not on the loop count.
		for (int i = 0; i < 30; i++)
		{
			picker.XNextCar();
			picker.XNextTrackButton();
		}
		Assert.Equal((24, 9), (picker.XSelectedCar, picker.XSelectedTrack));
		Assert.Equal("BLACKBIRD GT\n980 BHP - AWD", TextOf(picker.XLeftInfoPanelText));
		Assert.True(picker.XTrackImg9.activeSelf);
		picker.XGo();
		Assert.Equal("XExtremeTrack1", LastLevel);
		for (int i = 0; i < 30; i++)
		{
			picker.XPreviousCar();
			picker.XPreviousTrackButton();
		}
		Assert.Equal((1, 1), (picker.XSelectedCar, picker.XSelectedTrack));
		Assert.True(picker.XCar1.activeSelf && picker.XTrackImg1.activeSelf && !picker.XTrackImg2.activeSelf);
	}
}
