using UnityEngine;

/// <summary>
/// Title button on the select screen; it only forwards to SelectMgr so that fade state stays in one
/// place.
/// </summary>
public class SelToTitle : MonoBehaviour {
	public SelectMgr _sel;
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
	/// <summary>
	/// The fade itself runs in SelectMgr.Update.
	/// </summary>
	public void GotoTitle(){		
		//タイトル画面に戻る
		_sel.GotoTitle ();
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
