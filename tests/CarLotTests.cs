/*
 * Checks the car-lot buying flow against the saved cash and career car: which panel opens first,
 * how browsing changes the name, price and camera target, what a purchase writes to preferences,
 * and where exiting sends the player. Every exit here asks for the master scene, so the real
 * destination is checked through the XGoingToScene preference.
 */
using UnityEngine;
using Xunit;

public class CarLotTests : Scene
{
	[Fact]
	public void FirstCarIsBoughtWithEnoughCash()
	{
		// With no career car saved, the first-car panel opens. 16000 is exactly the second car's
		// price, so buying it must leave cash at 0 and the career car at 2.
		PlayerPrefs.SetInt("XPlayerCash", 16000);
		var lot = Open<XCarLotControl>();
		Assert.True(lot.XBuyFirstCarPanel.activeSelf && !lot.XMainCarLotPanel.activeSelf);
		Assert.Equal("YOU HAVE : 16000 $", TextOf(lot.XPlayerCashText));
		lot.XBuyFirstCarContinue();
		Assert.True(lot.XMainCarLotPanel.activeSelf && !lot.XBuyFirstCarPanel.activeSelf);
		lot.XNextCar();
		Assert.Equal("ORION BOOSTER R", TextOf(lot.XCarNameText));
		Assert.Equal("PRICE : 16000 $", TextOf(lot.XCarPriceText));
		Assert.Same(lot.XCar2.transform, lot.XCamera.GetComponent<OrbitCamera>().target);
		lot.XBuyCarButton();
		Assert.Equal((2, 0), (PlayerPrefs.GetInt("XCareerCar"), PlayerPrefs.GetInt("XPlayerCash")));
		Assert.True(lot.XFirstCarBoughtPanel.activeSelf && !lot.XMainCarLotPanel.activeSelf);
		lot.XCarBoughtContinueButton();
		Assert.Equal(("XCareerFreeRide", "XCareerFreeRide"), (PlayerPrefs.GetString("XPlayMode"), PlayerPrefs.GetString("XGoingToScene")));
		Assert.Equal("XMasterScene", LastLevel);
	}

	[Fact]
	public void TooLittleCashOpensTheSorryPanelAndCarsStopAtFour()
	{
		// A saved career car of 1 skips the first-car panel. Five XNextCar calls must stop at the
		// last car, whose price is more than 49999, so the purchase is refused and nothing is
		// saved.
		PlayerPrefs.SetInt("XPlayerCash", 49999);
		PlayerPrefs.SetString("XPlayerName", "Ana");
		PlayerPrefs.SetInt("XCareerCar", 1);
		var lot = Open<XCarLotControl>();
		Assert.True(lot.XMainCarLotPanel.activeSelf && !lot.XBuyFirstCarPanel.activeSelf);
		for (int i = 0; i < 5; i++)
			lot.XNextCar();
		Assert.Equal("AGENA SV", TextOf(lot.XCarNameText));
		lot.XBuyCarButton();
		Assert.True(lot.XNotEnoughMoneyPanel.activeSelf && !lot.XMainCarLotPanel.activeSelf);
		// The refusal text includes the saved player name.
		Assert.Equal("I'm sorry Ana, but you do not have enough money to buy this car!", TextOf(lot.XNotEnoughMoneyText));
		Assert.Equal((1, 49999), (PlayerPrefs.GetInt("XCareerCar"), PlayerPrefs.GetInt("XPlayerCash")));
		// XBuyFirstCarContinue also closes the not-enough-money panel.
		lot.XBuyFirstCarContinue();
		Assert.False(lot.XNotEnoughMoneyPanel.activeSelf);
		// Five steps back from the last car must stop at the first one, priced 12000.
		for (int i = 0; i < 5; i++)
			lot.XPreviousCar();
		Assert.Equal("PRICE : 12000 $", TextOf(lot.XCarPriceText));
	}

	[Fact]
	public void ExitGoesByCareerCarAndFlag()
	{
		var lot = Open<XCarLotControl>();
		// Three exits check the order of precedence: with no career car, exit goes to the main
		// screen; with a career car, to free ride; and the return flag overrides the career car.
		lot.XExitCarLotButton();
		Assert.Equal("XMainScreen", PlayerPrefs.GetString("XGoingToScene"));
		PlayerPrefs.SetInt("XCareerCar", 3);
		lot.XExitCarLotButton();
		Assert.Equal(("XCareerFreeRide", "XCareerFreeRide"), (PlayerPrefs.GetString("XPlayMode"), PlayerPrefs.GetString("XGoingToScene")));
		PlayerPrefs.SetInt("XReturnToMainScreenOnExit", 1);
		lot.XExitCarLotButton();
		Assert.Equal("XMainScreen", PlayerPrefs.GetString("XGoingToScene"));
		Assert.Equal(new object[] { "XMasterScene", "XMasterScene", "XMasterScene" }, Engine.LevelsAsked);
	}
}
