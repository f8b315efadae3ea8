/*
 * Loads XMainMenuScene from its quit handler; Start and Update do nothing.
 */
using UnityEngine;

public class XGameControl : MonoBehaviour {

	public void XQuitToMainMenuButton(){
		Application.LoadLevel("XMainMenuScene");
	}

	void Start () {
	}
	
	void Update () {
	}
}
