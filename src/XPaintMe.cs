/*
 * Swaps the material on a single part: XPaintMeNow compares its string against ten fixed names and
 * assigns the matching Material to the Renderer on XPartToPaint1.
 */
using UnityEngine;

public class XPaintMe : MonoBehaviour {
	public Material XMattePaint,XMetallic,XChrome,XPearl,XAbsinthe,XHotLava,XOceanic,XPsycho,XPurple,XSunlight;
	public GameObject XPartToPaint1;
	
	/// <summary>
	/// Matching is exact and case-sensitive, and an unknown string leaves the material as it is. If
	/// the part has no Renderer, GetComponent returns null and the assignment throws.
	/// </summary>
	public void XPaintMeNow (string XColor) {
		switch (XColor) {
		case "XMattePaint":
			XPartToPaint1.GetComponent<Renderer>().material=XMattePaint;
		break;
		case "XMetallic":
			XPartToPaint1.GetComponent<Renderer>().material=XMetallic;
		break;
		case "XChrome":
			XPartToPaint1.GetComponent<Renderer>().material=XChrome;
		break;
		case "XPearl":
			XPartToPaint1.GetComponent<Renderer>().material=XPearl;
		break;
		case "XAbsinthe":
			XPartToPaint1.GetComponent<Renderer>().material=XAbsinthe;
		break;
		case "XHotLava":
			XPartToPaint1.GetComponent<Renderer>().material=XHotLava;
		break;
		case "XOceanic":
			XPartToPaint1.GetComponent<Renderer>().material=XOceanic;
		break;
		case "XPsycho":
			XPartToPaint1.GetComponent<Renderer>().material=XPsycho;
		break;
		case "XPurple":
			XPartToPaint1.GetComponent<Renderer>().material=XPurple;
		break;
		case "XSunlight":
			XPartToPaint1.GetComponent<Renderer>().material=XSunlight;
		break;
		}
	}
	void Start () {
	}
	void Update () {
	}
}
