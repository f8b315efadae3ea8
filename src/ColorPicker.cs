using UnityEngine;

/// <summary>
/// The garage's body paint picker. XGarageControl shows it with XShow while the body paint panel
/// is open. Cars 1 to 3 are the quick-race cars and 99 is the career car; each colour applied is
/// saved for its car, so cancel can paint the car back.
/// </summary>
public class ColorPicker : MonoBehaviour {
	public bool XShow;
	public int XSelectedCarToPaint = 1;
	/// <summary>
	/// The colour picked on the picker's surface.
	/// </summary>
	public Color XSelectedColor = new Color(1, 1, 1);
	public GameObject XQuickCar1Body,XQuickCar2Body,XQuickCar3Body,XCareerCarBody;

	GameObject XCarBody(int XCar) {
		switch(XCar) {
		case 1:
			return XQuickCar1Body;
		case 2:
			return XQuickCar2Body;
		case 3:
			return XQuickCar3Body;
		case 99:
			return XCareerCarBody;
		}
		return null;
	}

	public void XApplySelectedColor(int XCar) {
		XCarBody(XCar).GetComponent<Renderer>().material.color = XSelectedColor;
		PlayerPrefs.SetFloat("XCar" + XCar + "ColorR", XSelectedColor.r);
		PlayerPrefs.SetFloat("XCar" + XCar + "ColorG", XSelectedColor.g);
		PlayerPrefs.SetFloat("XCar" + XCar + "ColorB", XSelectedColor.b);
	}

	/// <summary>
	/// Cancel: paints the car with the colour saved for it. A car with none saved keeps its colour.
	/// </summary>
	public void XApplySavedAndFocusReceiver(int XCar) {
		if(!PlayerPrefs.HasKey("XCar" + XCar + "ColorR")) {
			return;
		}
		XCarBody(XCar).GetComponent<Renderer>().material.color = new Color(PlayerPrefs.GetFloat("XCar" + XCar + "ColorR"), PlayerPrefs.GetFloat("XCar" + XCar + "ColorG"), PlayerPrefs.GetFloat("XCar" + XCar + "ColorB"));
	}

	void Start () {
	}

	void Update () {
	}
}
