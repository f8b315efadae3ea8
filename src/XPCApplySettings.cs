/*
 * Reads the saved rim choice once, when the object starts, and shows it on the car unless
 * XIsCustomDesign is set. Start hides all thirteen sets of four objects first. A switch on the
 * saved number then turns on one set, and set 1 is the fallback for any number outside 1 to 13.
 */
using UnityEngine;

/// <summary>
/// Shows the wheel rim set that the garage saves under "XSelectedRimsQ1" by activating the four
/// wheels of that set and deactivating all others. Every one of the 52 rim fields must be
/// assigned, since each is dereferenced unconditionally.
/// </summary>
public class XPCApplySettings : MonoBehaviour {
	/// <summary>
	/// When true, Start skips everything, so the rims keep whatever active state the scene gives
	/// them and the saved choice is ignored.
	/// </summary>
	public bool XIsCustomDesign;
	public GameObject XRim1FL,XRim1FR,XRim1RL,XRim1RR,
	XRim2FL,XRim2FR,XRim2RL,XRim2RR,
	XRim3FL,XRim3FR,XRim3RL,XRim3RR,
	XRim4FL,XRim4FR,XRim4RL,XRim4RR,
	XRim5FL,XRim5FR,XRim5RL,XRim5RR,
	XRim6FL,XRim6FR,XRim6RL,XRim6RR,
	XRim7FL,XRim7FR,XRim7RL,XRim7RR,
	XRim8FL,XRim8FR,XRim8RL,XRim8RR,
	XRim9FL,XRim9FR,XRim9RL,XRim9RR,
	XRim10FL,XRim10FR,XRim10RL,XRim10RR,
	XRim11FL,XRim11FR,XRim11RL,XRim11RR,
	XRim12FL,XRim12FR,XRim12RL,XRim12RR,
	XRim13FL,XRim13FR,XRim13RL,XRim13RR;
	/// <summary>
	/// Public, so it shows in the Inspector, but Start overwrites it from PlayerPrefs whenever
	/// XIsCustomDesign is false.
	/// </summary>
	public int XQuickCar1Rims;
	void Start () {
		if(!XIsCustomDesign){
			// GetInt returns 0 when the key was never saved, and 0 falls through to the default
			// case, so a fresh install shows set 1.
			XQuickCar1Rims=PlayerPrefs.GetInt("XSelectedRimsQ1");
			// Every set is switched off before any is switched on, so exactly one set ends up
			// active whatever was active in the scene; set 10 comes last here, but the order of
			// these off calls has no effect.
			XRim1FL.SetActive(false);
			XRim1FR.SetActive(false);
			XRim1RL.SetActive(false);
			XRim1RR.SetActive(false);
			XRim2FL.SetActive(false);
			XRim2FR.SetActive(false);
			XRim2RL.SetActive(false);
			XRim2RR.SetActive(false);
			XRim3FL.SetActive(false);
			XRim3FR.SetActive(false);
			XRim3RL.SetActive(false);
			XRim3RR.SetActive(false);
			XRim4FL.SetActive(false);
			XRim4FR.SetActive(false);
			XRim4RL.SetActive(false);
			XRim4RR.SetActive(false);
			XRim5FL.SetActive(false);
			XRim5FR.SetActive(false);
			XRim5RL.SetActive(false);
			XRim5RR.SetActive(false);
			XRim6FL.SetActive(false);
			XRim6FR.SetActive(false);
			XRim6RL.SetActive(false);
			XRim6RR.SetActive(false);
			XRim7FL.SetActive(false);
			XRim7FR.SetActive(false);
			XRim7RL.SetActive(false);
			XRim7RR.SetActive(false);
			XRim8FL.SetActive(false);
			XRim8FR.SetActive(false);
			XRim8RL.SetActive(false);
			XRim8RR.SetActive(false);
			XRim9FL.SetActive(false);
			XRim9FR.SetActive(false);
			XRim9RL.SetActive(false);
			XRim9RR.SetActive(false);
			XRim11FL.SetActive(false);
			XRim11FR.SetActive(false);
			XRim11RL.SetActive(false);
			XRim11RR.SetActive(false);
			XRim12FL.SetActive(false);
			XRim12FR.SetActive(false);
			XRim12RL.SetActive(false);
			XRim12RR.SetActive(false);
			XRim13FL.SetActive(false);
			XRim13FR.SetActive(false);
			XRim13RL.SetActive(false);
			XRim13RR.SetActive(false);
			XRim10FL.SetActive(false);
			XRim10FR.SetActive(false);
			XRim10RL.SetActive(false);
			XRim10RR.SetActive(false);
			// For example, a saved 7 enables the four XRim7 objects, while 0, negatives and
			// anything above 13 reach the default.
			switch (XQuickCar1Rims) {
			case 1:
				XRim1FL.SetActive(true);
				XRim1FR.SetActive(true);
				XRim1RL.SetActive(true);
				XRim1RR.SetActive(true);
			break;
			case 2:
				XRim2FL.SetActive(true);
				XRim2FR.SetActive(true);
				XRim2RL.SetActive(true);
				XRim2RR.SetActive(true);
			break;
			case 3:
				XRim3FL.SetActive(true);
				XRim3FR.SetActive(true);
				XRim3RL.SetActive(true);
				XRim3RR.SetActive(true);
			break;
			case 4:
				XRim4FL.SetActive(true);
				XRim4FR.SetActive(true);
				XRim4RL.SetActive(true);
				XRim4RR.SetActive(true);
			break;
			case 5:
				XRim5FL.SetActive(true);
				XRim5FR.SetActive(true);
				XRim5RL.SetActive(true);
				XRim5RR.SetActive(true);
			break;
			case 6:
				XRim6FL.SetActive(true);
				XRim6FR.SetActive(true);
				XRim6RL.SetActive(true);
				XRim6RR.SetActive(true);
			break;
			case 7:
				XRim7FL.SetActive(true);
				XRim7FR.SetActive(true);
				XRim7RL.SetActive(true);
				XRim7RR.SetActive(true);
			break;
			case 8:
				XRim8FL.SetActive(true);
				XRim8FR.SetActive(true);
				XRim8RL.SetActive(true);
				XRim8RR.SetActive(true);
			break;
			case 9:
				XRim9FL.SetActive(true);
				XRim9FR.SetActive(true);
				XRim9RL.SetActive(true);
				XRim9RR.SetActive(true);
			break;
			case 10:
				XRim10FL.SetActive(true);
				XRim10FR.SetActive(true);
				XRim10RL.SetActive(true);
				XRim10RR.SetActive(true);
			break;
			case 11:
				XRim11FL.SetActive(true);
				XRim11FR.SetActive(true);
				XRim11RL.SetActive(true);
				XRim11RR.SetActive(true);
			break;
			case 12:
				XRim12FL.SetActive(true);
				XRim12FR.SetActive(true);
				XRim12RL.SetActive(true);
				XRim12RR.SetActive(true);
				break;
			case 13:
				XRim13FL.SetActive(true);
				XRim13FR.SetActive(true);
				XRim13RL.SetActive(true);
				XRim13RR.SetActive(true);
				break;
			// Enables the same four objects as case 1, so set 1 doubles as the fallback.
			default:
				XRim1FL.SetActive(true);
				XRim1FR.SetActive(true);
				XRim1RL.SetActive(true);
				XRim1RR.SetActive(true);
			break;
			}
		}
	}
	


	/// <summary>
	/// Empty, so the rims are chosen once per Start, and a value saved later only shows after the
	/// object starts again.
	/// </summary>
	void Update () {
	
	}
}
