/*
 * Checks the graphics calibration screen: a bar that fills over time, a result copied from a
 * temporary text when the bar completes, and the three ways out, each saving a different pair of
 * preference values.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GfxTests : Scene
{
	[Fact]
	public void CalibrationFillsTheBarShowsTheResultThenAppliesIt()
	{
		var gfx = Open<XGFXOptimizer>();
		// Opening the optimizer is expected to leave the RCC camera in a mode other than 0.
		Assert.NotEqual(0, Object.FindObjectOfType<RCC_Camera>().cameraMode);
		gfx.XCalibratingTemp.GetComponent<Text>().text = "HIGH";
		var bar = gfx.XCalibratingBar.GetComponent<UIBarScript>();
		// After 0.84 s the bar reads 1 of 100; after 80 s more, the done panel is still hidden; 2
		// s later the bar is full and the result is shown.
		Engine.Run(0.84f);
		Assert.Equal((1f, 100f), (bar.currentValue, bar.maxValue));
		Engine.Run(80);
		Assert.False(gfx.XCalibrationDone.activeSelf);
		Engine.Run(2);
		Assert.Equal(100, bar.currentValue);
		Assert.Equal("HIGH", TextOf(gfx.XCalibratingResult));
		Assert.True(gfx.XCalibrationDone.activeSelf && !gfx.XCalibrationControls.activeSelf && !gfx.XMiniMap.activeSelf);

		gfx.XApplyRecommended();
		Assert.Equal(("Optimized", "HIGH", "XMainScreen"), (PlayerPrefs.GetString("XGFXOptimized"), PlayerPrefs.GetString("XGFXQuality"), PlayerPrefs.GetString("XGoingToScene")));
		Assert.Equal("XMasterScene", LastLevel);
		gfx.XGoToManualSettings();
		Assert.Equal(("XManual", "XGoToManual"), (PlayerPrefs.GetString("XGFXOptimized"), PlayerPrefs.GetString("XGFXQuality")));
		gfx.XSkipButton();
		Assert.Equal(("XSkipped", "XGoToManual"), (PlayerPrefs.GetString("XGFXOptimized"), PlayerPrefs.GetString("XGFXQuality")));
	}

	[Fact]
	public void CalibrationCompletesOnceAndStopsAtOneHundred()
	{
		var gfx = Open<XGFXOptimizer>();
		gfx.XCalibratingTemp.GetComponent<Text>().text = "LOW";
		// LOW is in place when calibration completes. Changing it to HIGH and hiding the done
		// panel afterwards must not trigger a second completion, and the percentage must stay at
		// 100.
		Engine.Run(83);
		gfx.XCalibratingTemp.GetComponent<Text>().text = "HIGH";
		gfx.XCalibrationDone.SetActive(false);
		Engine.Run(5);
		Assert.Equal(100, gfx.XCalibrationPercentage);
		Assert.Equal(100, gfx.XCalibratingBar.GetComponent<UIBarScript>().currentValue);
		Assert.Equal("LOW", TextOf(gfx.XCalibratingResult));
		Assert.False(gfx.XCalibrationDone.activeSelf);
	}
}
