/*
 * Either loads XGarageScene or hides this object; Start and Update do nothing.
 */
using UnityEngine;

public class XGarageCanvas : MonoBehaviour {

	public void XEnterGarage(){
		Application.LoadLevel("XGarageScene");
	}

	public void XDontEnterGarage(){
		this.gameObject.SetActive(false);
	}


	void Start () {
	}
	
	void Update () {
	}
}
