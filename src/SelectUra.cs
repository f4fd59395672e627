/*
 * Holds the back face of the stage select. It reads its own clear count from "ClearPt2", finds its
 * 20 panels and places itself at the static SwipedUra x. SelectMgr reads panel states through
 * GetPNLActive and GetPNL, moves this face, and stores its x back through SetSwipedUra. Because
 * SwipedUra is static, the position survives scene reloads; 7.4 is only the value before any
 * store.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectUra : MonoBehaviour {

	public int Stage;
	public PanelIS[] PNL;

	public Text ScrName;
	public Text ScrMes;
	public static float SwipedUra=7.4f;

	// Use this for initialization
	void Start () {
		//クリア数読み込み
		Stage=PlayerPrefs.GetInt ("ClearPt2",0);
		//テキストセット
		PNL=new PanelIS[20];
		GameObject canvas = GameObject.Find ("Canvas");
		Transform selectUra = canvas.transform.Find ("SelectUra");
		Transform panels = selectUra.Find ("Panels");
		for (int i = 0; i < 20; i++) {
			Transform panel = panels.Find ("PanelIS ("+(i+1).ToString ()+")");
			PNL [i] = panel.GetComponent<PanelIS> ();
		}
		ScrName.text="クリア数 "+Stage.ToString ()+"/20";
		Stage = -1;

		Vector3 pos;
		pos = selectUra.position;
		pos.x = SwipedUra;
		selectUra.position = pos;
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// i must be 0–19, and Start must already have filled PNL.
	/// </summary>
	public int GetPNLActive(int i){
			return PNL [i].Active;
	}

	public PanelIS GetPNL(int i){
		return PNL [i];
	}
	public void SetSwipedUra(float sw){
		SwipedUra = sw;
	}
	public float GetSwipedUra(){
		return SwipedUra;
	}
}
