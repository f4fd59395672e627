/*
 * Title-screen start button: it plays the tap sound, hands the move to TitleMgr.GotoSelect, and
 * scales itself to 1.1 in x and y while hovered, back to 1 on exit.
 */
using UnityEngine;

public class StartBtn : MonoBehaviour {
	public AudioSource A;
	public TitleMgr _titlemgr;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CallSound(){
		//TapSoundなる
		TapSoundSources.Add(0,0,0);
	}

	public void GotoSelect(){		
		//スタートボタンを押したら
		_titlemgr.GotoSelect ();
	}

	public void Enter(){
		Vector3 pos;
		pos = this.gameObject.transform.localScale;
		pos.x = 1.1f;
		pos.y = 1.1f;
		this.gameObject.transform.localScale = pos;
	}
	public void Exit(){
		Vector3 pos;
		pos = this.gameObject.transform.localScale;
		pos.x = 1f;
		pos.y = 1f;
		this.gameObject.transform.localScale = pos;
	}
}
