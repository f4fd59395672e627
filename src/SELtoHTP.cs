/*
 * Button that opens an external help page in the device browser when tapped, and while hovered
 * scales its x and y to 1.1, setting them back to 1 on exit; z scale is left as it was.
 */
using UnityEngine;
using UnityEngine.Networking;

public class SELtoHTP : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void GotoHtp(){
		Application.OpenURL ("http://help.example/megarare/help");
	}

	public void Enter(){
		Vector3 pos = this.gameObject.transform.localScale;
		pos.x = 1.1f;
		pos.y = 1.1f;
		this.gameObject.transform.localScale = pos;
	}
	public void Exit(){
		Vector3 pos = this.gameObject.transform.localScale;
		pos.x = 1f;
		pos.y = 1f;
		this.gameObject.transform.localScale = pos;
	}
}
