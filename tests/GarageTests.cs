using UnityEngine;
using Xunit;

public class GarageTests : Scene
{
	[Fact]
	public void J16_RimsAndBrakesAreKeptBetweenVisitsAndTheRimsRaced()
	{
		var garage = Open<XGarageControl>();
		garage.XNextRims();
		garage.XNextRims();
		garage.XNextRims();
		garage.XBrakesLevel2();

		garage = Open<XGarageControl>();
		Assert.True(garage.XRims4.activeSelf && !garage.XRims1.activeSelf);
		Assert.True(garage.XBrakes2.activeSelf && !garage.XBrakes1.activeSelf);

		var car = Open<XPCApplySettings>();
		Assert.True(car.XRim4FL.activeSelf && car.XRim4RR.activeSelf);
		Assert.False(car.XRim1FL.activeSelf);
	}

	[Fact]
	public void J18_BodyPaintAppliesAndKeepsTheColourAndCancelRestoresIt()
	{
		var garage = Open<XGarageControl>();
		var picker = garage.XColorPicker.GetComponent<ColorPicker>();
		garage.XNextCar();
		garage.XBodyPaintsButton();
		Assert.True(picker.XShow);
		Assert.Equal(2, picker.XSelectedCarToPaint);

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

		PlayerPrefs.SetString("XGarageMode", "XCareerMode");
		garage = Open<XGarageControl>();
		picker = garage.XColorPicker.GetComponent<ColorPicker>();
		picker.XSelectedColor = new Color(0, 1, 0);
		garage.XApplySelectedColorButton();
		Assert.Equal(1f, PlayerPrefs.GetFloat("XCar99ColorG"));
		Assert.Equal(new Color(0, 1, 0), picker.XCareerCarBody.GetComponent<Renderer>().material.color);
	}
}
