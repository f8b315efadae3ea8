/*
 * Checks which car prefab the single-player controller spawns and where. By default the quick-race
 * car appears at the free-ride point; in career free-ride mode the career car appears at the
 * career point, and the RCC camera and dashboard attach to whichever car spawned. It also checks
 * that a frame without input stays put and Escape leaves for the main screen scene.
 */
using UnityEngine;
using Xunit;

public class SinglePlayerTests : Scene
{
	[Fact]
	public void QuickRaceCarSpawnsAtTheFreeRidePointAndEscapeLeaves()
	{
		var control = Open<XSinglePlayerControl>();
		Assert.Equal("XPrefabDodger(Clone)", control.XSPawnedPlayerCar.name);
		Assert.Same(control.XSPawnedPlayerCar.transform, control.XRCCCam.GetComponent<RCC_Camera>().playerCar);

		// Car 3 is saved and the controller reopened, since the choice is read when the scene
		// opens.
		PlayerPrefs.SetInt("XSelectedQuickRaceCar", 3);
		control = Open<XSinglePlayerControl>();
		var car = control.XSPawnedPlayerCar;
		Assert.Equal("XPrefabCrimson(Clone)", car.name);
		Assert.Equal(control.XSpawnPoint1Freeride.transform.position, car.transform.position);
		Assert.Same(car.transform, control.XRCCCam.GetComponent<RCC_Camera>().playerCar);
		// The camera's height and distance are expected to be 1.5 and 7 for this car.
		Assert.Equal((1.5f, 7f), (control.XRCCCam.GetComponent<RCC_Camera>().height, control.XRCCCam.GetComponent<RCC_Camera>().distance));
		Assert.Same(car.GetComponent<RCC_CarControllerV3>(), control.XHUD.GetComponent<RCC_DashboardInputs>().currentCarController);
		Assert.Equal("XMainScreen", PlayerPrefs.GetString("XGoingToScene"));
		// A frame without input requests no level; with Escape held, the next frame requests the
		// main screen scene directly rather than through the master scene.
		Engine.Frame();
		Assert.Empty(Engine.LevelsAsked);
		Engine.HoldKey(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("XUrbanRacingMainScreen", LastLevel);
	}

	[Fact]
	public void CareerModeSpawnsTheCareerCarAtTheCareerPoint()
	{
		PlayerPrefs.SetInt("XSelectedQuickRaceCar", 3);
		// Career mode takes precedence over the saved quick-race car 3, so career car 8 must be
		// spawned at the career point.
		PlayerPrefs.SetString("XPlayMode", "XCareerFreeRide");
		PlayerPrefs.SetInt("XCareerCar", 8);
		var control = Open<XSinglePlayerControl>();
		Assert.Equal("XPrefabTitan(Clone)", control.XSPawnedPlayerCar.name);
		Assert.Equal(control.XSpawnPoint1Career.transform.position, control.XSPawnedPlayerCar.transform.position);
		Assert.Same(control.XSPawnedPlayerCar.transform, control.XRCCCam.GetComponent<RCC_Camera>().playerCar);
	}
}
