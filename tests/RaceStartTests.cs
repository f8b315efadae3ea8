using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RaceStartTests : Scene
{
	[Fact]
	public void SavedCarIsKeptFrozenAndReleasedAtGo()
	{
		PlayerPrefs.SetInt("XSelectedCar", 5);
		var race = Open<XSceneController>();

		Assert.True(race.XCar5.activeSelf);
		Assert.Same(race.XCar5, race.XSPawnedPlayerCar);
		// This filter ignores active state, so the other car objects must be removed, not just
		// hidden.
		Assert.Equal(new[] { race.XCar5 }, Engine.Objects.Where(o => Regex.IsMatch(o.name, "^XCar\\d+$")));
		Assert.Same(race.XCar5.transform, race.XRCCCam.GetComponent<RCC_Camera>().playerCar);
		Assert.Same(race.XCar5.GetComponent<RCC_CarControllerV3>(), race.XHUD.GetComponent<RCC_MobileButtons>().carControllers);
		// AI cars are frozen in position before the countdown.
		Assert.Equal(RigidbodyConstraints.FreezePosition, race.XAICar3.GetComponent<Rigidbody>().constraints);

		// The text shows "3" at 1 s and "1" at 2.7 s, with the car still frozen. "GO!" appears by
		// 2.9 s and frees the player and AI cars.
		Engine.Run(1);
		Assert.Equal("3", TextOf(race.XStartText));
		Engine.Run(1.7f);
		Assert.Equal("1", TextOf(race.XStartText));
		Assert.Equal(RigidbodyConstraints.FreezePosition, race.XCar5.GetComponent<Rigidbody>().constraints);
		Engine.Run(0.2f);
		Assert.Equal("GO!", TextOf(race.XStartText));
		Assert.Equal(RigidbodyConstraints.None, race.XCar5.GetComponent<Rigidbody>().constraints);
		Assert.Equal(RigidbodyConstraints.None, race.XAICar6.GetComponent<Rigidbody>().constraints);
	}

	[Fact]
	public void WithNoSavedCarCar8RacesAndMissingAICarsAreSkipped()
	{
		// The scene is built without starting so an AI car can be nulled first. Null or destroyed
		// AI cars are skipped.
		var race = (XSceneController)Scenes.Build("XSceneController");
		race.XAICar2 = null;
		Engine.StartScene();
		// With no saved car, car 8 is used.
		Assert.Equal(8, race.XSelectedCar);
		Assert.Same(race.XCar8, race.XSPawnedPlayerCar);
		Assert.Equal(RigidbodyConstraints.FreezePosition, race.XAICar1.GetComponent<Rigidbody>().constraints);
		Assert.Equal(RigidbodyConstraints.FreezePosition, race.XCar8.GetComponent<Rigidbody>().constraints);
		Engine.Run(0.4f);
		// In this setup the countdown text stays empty, yet the cars are still released by 3 s.
		Assert.Equal("", TextOf(race.XStartText));
		Object.Destroy(race.XAICar3);
		Engine.Run(2.6f);
		Assert.Equal("", TextOf(race.XStartText));
		Assert.Equal(RigidbodyConstraints.None, race.XAICar1.GetComponent<Rigidbody>().constraints);
		Assert.Equal(RigidbodyConstraints.None, race.XCar8.GetComponent<Rigidbody>().constraints);
	}
}
