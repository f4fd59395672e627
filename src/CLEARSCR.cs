using UnityEngine;
using UnityEngine.SceneManagement;

//クリア画面での処理
public class CLEARSCR : MonoBehaviour {
	public Message MSG;
	public CharactarC CHR;

	public static int OnMes;
	public static int RestMes=0;

	// Use this for initialization
	void Start () {
		RestMes = 0;
		OnMes = 0;
		// A replay from the collection saves no progress.
		if (ClearMgr.SorD == 1) {
			return;
		}
		if (ClearMgr.Stage > 20) {
			PlayerPrefs.SetInt ("ClearPt2", Mathf.Max (PlayerPrefs.GetInt ("ClearPt2", 0), ClearMgr.Stage - 20));
		} else {
			PlayerPrefs.SetInt ("ClearPt", Mathf.Max (PlayerPrefs.GetInt ("ClearPt", 0), ClearMgr.Stage));
		}
	}

	/// <summary>
	/// A tap on the character, driven by ClearMgr.STEP: 3 shows the monster's message and then fades
	/// the character out, 4 leaves the screen.
	/// </summary>
	public void Downed(){
		Transform canvas = GameObject.Find ("Canvas").transform;
		switch (ClearMgr.STEP) {
		case 3:
			if (RestMes <= 0 && OnMes == 0) {
				CHR.fadevalue = 2;
			} else if (MSG == null && OnMes == 0) {
				// Stages n and n + 20 catch monster n.
				MSG = Message.Add (0f, -3.5f, 0f, DetailMgr.Stock_M [(ClearMgr.Stage - 1) % 20], canvas, 2);
				OnMes = 1;
			}
			break;
		case 4:
			if (ClearMgr.SorD == 1) {
				//図鑑に戻る
				ClearMgr.SorD = 0;
				DetailMgr.SetCode (ClearMgr.DetailLog - 1);
				SceneManager.LoadScene ("Detail");
				break;
			}
			Transform dialog = canvas.Find (ClearMgr.Stage == 20 ? "ReviewDialog20" : "ReviewDialog");
			Vector3 pos = dialog.position;
			pos.x = 0f;
			dialog.position = pos;
			dialog.SetAsLastSibling ();
			break;
		}
	}
}
