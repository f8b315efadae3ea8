/*
 * Runs a car lot where one of four cars is picked with arrow buttons, and its specs, price and
 * camera target are shown. Buying deducts the price from the saved cash and records the car. Start
 * reads cash and the owned car from PlayerPrefs and shows a first-purchase panel when no car is
 * owned, treating 0 as none. Exits write a destination into XGoingToScene and then load
 * XMasterScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class XCarLotControl : MonoBehaviour {
	public int XReturnToMainScreenOnExit;

		public GameObject XNotEnoughMoneyPanel;
		public GameObject XFirstCarBoughtPanel;

		public GameObject XNotEnoughMoneyText;
		public GameObject XPlayerCashText;

	public GameObject XCarPriceText;
	public GameObject XCarNameText;
	public GameObject XCarTransmissionText;
	public GameObject XCarHorsepowerText;
	public GameObject XCarTopSpeedText;
	public GameObject XCarHandlingText;

	public GameObject XMainCarLotPanel;
	public GameObject XBuyFirstCarPanel;

	public GameObject XCar1;
	public GameObject XCar2;
	public GameObject XCar3;
	public GameObject XCar4;

	public GameObject XCamera;
	/// <summary>
	/// Owned car number; 0, the PlayerPrefs default for a missing key, means no car is owned.
	/// </summary>
	public int XCareerCar;

	public int XPlayerCash;

	public string XPlayerName;

	public int XSelectedCar=1;
	/// <summary>
	/// Price of the selected car. XUpdateCarLot overwrites this starting value in Start, so it only
	/// applies if XSelectedCar is outside 1–4.
	/// </summary>
	public int XSelectedCarCost=10000;

	/// <summary>
	/// Sets both the play mode and the destination to XCareerFreeRide before loading XMasterScene.
	/// </summary>
	public void XCarBoughtContinueButton() {
		PlayerPrefs.SetString ("XPlayMode","XCareerFreeRide");
		PlayerPrefs.SetString ("XGoingToScene","XCareerFreeRide");
		Application.LoadLevel ("XMasterScene");
	}

	/// <summary>
	/// Buys when cash covers the price: with 15000 cash and car 1 at 12000, 3000 remains and car 1
	/// is saved as XCareerCar. Otherwise the lot is hidden and a message with the saved player name
	/// is shown, and nothing is saved.
	/// </summary>
	public void XBuyCarButton(){
		if (XPlayerCash>=XSelectedCarCost) {
			XCareerCar=XSelectedCar;
			PlayerPrefs.SetInt("XCareerCar",XCareerCar);
			XPlayerCash=XPlayerCash-XSelectedCarCost;
			PlayerPrefs.SetInt("XPlayerCash", XPlayerCash);
			XMainCarLotPanel.SetActive(false);
			XFirstCarBoughtPanel.SetActive(true);
		}
		else if (XPlayerCash<XSelectedCarCost) {
			XMainCarLotPanel.SetActive(false);
			XNotEnoughMoneyPanel.SetActive(true);
			XPlayerName=PlayerPrefs.GetString("XPlayerName");
			XNotEnoughMoneyText.GetComponent<Text>().text="I'm sorry "+XPlayerName+", but you do not have enough money to buy this car!";

		}

	}

	/// <summary>
	/// With no car owned, goes to XMainScreen. With a car, an XReturnToMainScreenOnExit of 1 goes
	/// to XMainScreen and 0 goes to free ride; any other value loads nothing.
	/// </summary>
	public void XExitCarLotButton(){
		XCareerCar = PlayerPrefs.GetInt ("XCareerCar");
		XReturnToMainScreenOnExit = PlayerPrefs.GetInt ("XReturnToMainScreenOnExit");

		if (XCareerCar==0) {
			PlayerPrefs.SetString ("XGoingToScene","XMainScreen");
			Application.LoadLevel ("XMasterScene");
		}
		if (XCareerCar!=0) {
			if (XReturnToMainScreenOnExit==1) {
				PlayerPrefs.SetString ("XGoingToScene","XMainScreen");
				Application.LoadLevel ("XMasterScene");
			}
			if (XReturnToMainScreenOnExit==0) {
				PlayerPrefs.SetString ("XPlayMode","XCareerFreeRide");
				PlayerPrefs.SetString ("XGoingToScene","XCareerFreeRide");
				Application.LoadLevel ("XMasterScene");
			}
		}
	}

	/// <summary>
	/// Closes the intro and insufficient-funds panels and returns to the lot.
	/// </summary>
	public void XBuyFirstCarContinue() {
		XMainCarLotPanel.SetActive(true);
		XBuyFirstCarPanel.SetActive(false);
		XNotEnoughMoneyPanel.SetActive(false);
	}

	/// <summary>
	/// Points the orbit camera at the selected car and writes its specs and price: car 1 costs
	/// 12000, car 2 16000, car 3 25000 and car 4 50000.
	/// </summary>
	public void XUpdateCarLot() {
		switch (XSelectedCar) {
		case 1:

			XCamera.GetComponent<OrbitCamera>().target=XCar1.transform;
			XCarNameText.GetComponent<Text>().text="1976 APOLLO GTO";
			XCarTransmissionText.GetComponent<Text>().text="REAR WHEEL DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text="HORSEPOWER    260 @ 6000 RPM";
			XCarTopSpeedText.GetComponent<Text>().text="TOP SPEED            220 km/h";

			XCarHandlingText.GetComponent<Text>().text="HANDLING       42/100";
			XSelectedCarCost=12000;
			
			break;
		case 2:
		
			XCamera.GetComponent<OrbitCamera>().target=XCar2.transform;
			XCarNameText.GetComponent<Text>().text="ORION BOOSTER R";
			XCarTransmissionText.GetComponent<Text>().text="FRONT WHEEL DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text="HORSEPOWER    288.8 @ 7500 RPM";
			XCarTopSpeedText.GetComponent<Text>().text="TOP SPEED            240 km/h";

			XCarHandlingText.GetComponent<Text>().text="HANDLING       55/100";
			XSelectedCarCost=16000;
			
			break;
		case 3:
		
			XCamera.GetComponent<OrbitCamera>().target=XCar3.transform;
			XCarNameText.GetComponent<Text>().text="VOSTOK GTS";
			XCarTransmissionText.GetComponent<Text>().text="FOUR WHEEL DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text="HORSEPOWER    294.6 @ 6500 RPM";
			XCarTopSpeedText.GetComponent<Text>().text="TOP SPEED            250 km/h";
			XCarHandlingText.GetComponent<Text>().text="HANDLING       50/100";
			XSelectedCarCost=25000;
			
			break;
		case 4:
			
			XCamera.GetComponent<OrbitCamera>().target=XCar4.transform;
			XCarNameText.GetComponent<Text>().text="AGENA SV";
			XCarTransmissionText.GetComponent<Text>().text="FOUR WHEEL DRIVE";
			XCarHorsepowerText.GetComponent<Text>().text="HORSEPOWER    346.6 @ 7000 RPM";
			XCarTopSpeedText.GetComponent<Text>().text="TOP SPEED            260 km/h";
			XCarHandlingText.GetComponent<Text>().text="HANDLING       61/100";
			XSelectedCarCost=50000;
			
			break;
		}
		
		
		XCarPriceText.GetComponent<Text>().text="PRICE : "+XSelectedCarCost.ToString()+" $";
	}

	/// <summary>
	/// Steps the car within 1–4, refreshing only when the value changed.
	/// </summary>
	public void XNextCar() {
		if (XSelectedCar < 4) {


			XSelectedCar++;
			XUpdateCarLot ();
		}
	}
	
	public void XPreviousCar() {
		if (XSelectedCar > 1) {
			XSelectedCar--;
			XUpdateCarLot ();
		}
	}


	/// <summary>
	/// Reads the saved state and writes the cash label once; XBuyCarButton changes the cash but
	/// does not rewrite this label.
	/// </summary>
	void Start () {

		XReturnToMainScreenOnExit = PlayerPrefs.GetInt ("XReturnToMainScreenOnExit");
		XCareerCar = PlayerPrefs.GetInt ("XCareerCar");


		XPlayerCash = PlayerPrefs.GetInt ("XPlayerCash");
		XPlayerCashText.GetComponent<Text>().text="YOU HAVE : "+XPlayerCash.ToString()+" $";

		if (XCareerCar == 0) {
			XMainCarLotPanel.SetActive (false);
			XBuyFirstCarPanel.SetActive (true);
		}
		XUpdateCarLot ();





	}


	void Update () {
	

	}
}
