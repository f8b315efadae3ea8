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
}
