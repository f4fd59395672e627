/*
 * Turns drags on the select screen into face switches, doing nothing until the "Start2nd"
 * preference is nonzero. On release, a drag of more than 1 world unit left while ok is 0 sets
 * switching to 1, and more than 1 right while ok is 1 sets -1; both toggle the two PointSwitch
 * objects. Any other release counts as a tap and activates PnlS if one is set. SelectMgr reads
 * switching and clears it when the slide ends.
 */
using UnityEngine;

//段位選択画面でスワイプしたときパネルを移動する
public class Swipe : MonoBehaviour
{
	public float StartPos;
	public float EndPos;
	//どっちに動いているか
	public int switching;
	private Camera mainCamera;
	public PointSwitch ps1;
	public PointSwitch ps2;
	public static PanelIS PnlS=null;

	public static int ok;
	//0表,1裏

	// Use this for initialization
	void Start ()
	{
		switching = 0;
		mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
	}

	// Update is called once per frame
	void Update () {
		//表示設定
		int _start2nd = PlayerPrefs.GetInt ("Start2nd", 0);
		if (_start2nd == 0) {
			return;
		}

		if(Input.GetMouseButtonDown(0)) {
			StartPos = mainCamera.ScreenToWorldPoint(Input.mousePosition).x;
		}

		if (Input.GetMouseButtonUp (0)) {
			EndPos = mainCamera.ScreenToWorldPoint(Input.mousePosition).x;
			float distance = EndPos - StartPos;
			//左スワイプ
			if (distance < -1f && ok == 0) {
				switching=1;
				ps1.ChangeOk ();
				ps2.ChangeOk ();
				ok = 1;
			} else if (distance > 1f && ok == 1) {
				switching = -1;
				ps1.ChangeOk ();
				ps2.ChangeOk ();
				ok = 0;
			//クリックだったら
			}else if(PnlS!=null){
				PnlS.SetActive (1);
			}
			// PnlS is cleared on every release, so a panel only activates on the release that
			// follows its own press.
			PnlS = null;
			StartPos = 0f;
			EndPos = 0f;
		}
	}

	public int GetSwitching(){
		return switching;
	}
	public void SetSwitching(int _switching){
		switching = _switching;
	}
}
