/*
 * Button that moves from stage selection into the Main scene. SetCode stores the chosen stage
 * code, and GotoMain refuses to start while that code is -1. Otherwise it hides the ad rect and
 * sets MainTo, after which every Update runs GotoMain2. GotoMain2 steps the fade out and, once the
 * fade value passes 1, loads Main with MainMgr.Stage set to the code.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelToMain : MonoBehaviour {

	public int Code;
	private int MainTo;
	public Fade _fade;
	public GMA_Script _gmads;

	// Use this for initialization
	void Start () {
		Code = -1;
	}
	
	// Update is called once per frame
	void Update () {
		GotoMain2 ();
	}

	public void CallSound(){
		//TapSoundなる
		TapSoundSources.Add(0,0,0);
	}

	public void GotoMain(){
		if(Code==-1){
			//戻る
			return;
		}
		MainTo = 1;
		GameObject _gmaobj = GameObject.Find ("GMA(Clone)");
		_gmads = _gmaobj.transform.GetComponent<GMA_Script> ();
		_gmads.HideRect ();
		_fade.FadeTop ();
		_fade.OffScr ();
	}
	public void GotoMain2(){
		if (MainTo != 0) {
			_fade.FadeOut ();
			// The MainMgr statics are written right after LoadScene is requested, and the new
			// scene starts after that call returns, so it reads these values.
			if (_fade.GetFade () > 1f) {
				SceneManager.LoadScene ("Main");
				MainMgr.STEP = 0;
				MainMgr.Stage = Code;
			}
		}
	}

	public void SetCode(int _code){
		Code = _code;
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
