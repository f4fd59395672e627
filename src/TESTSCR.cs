/*
 * Drives the opening tutorial talk and the first find as a step machine keyed on the static
 * MainMgr.STEP. Start picks one of two scripts from FirstPlay (1 or 2) and advances once, and each
 * Downed call advances again. Steps 1–3 create the character and open the message. When nothing
 * remains and no message is open, step 3 records "First" or "First2" and returns to the start
 * screen. Steps 5–7 clear targets, place a marker at the pointer and show the found dialog.
 */
using UnityEngine;

using UnityEngine.UI;

//最初のチュートリアルでの処理
public class TESTSCR : MonoBehaviour {
	public Message MSG;
	public CharactarC CHR;
	private string[] MesStr = new string[2]{"あのさ！この前、久しぶりに街に出かけた時に、気になる噂を聞いたのよね。" +
		"\u3000\u3000\u3000\u3000\u3000どうもダンジョンにすごく珍しいモンスターがいるらしいのよ。" +
		"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000普通モンスターって同じ種族で何匹もいるじゃない？" +
		"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000でも、そのモンスターは一匹しかいないんだって！" +
		"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000これはもう、私が捕まえて飼うしかないわ！だから、探して捕まえてきて？" +
		"\u3000\u3000\u3000\u3000\u3000\u3000ササっとダンジョン行ってらっしゃーい！捕まえるまで戻ってこなくていいわよ！\u3000\u3000\u3000" +
		"",
		"あ！ちょっと！捕まえたレアモンたち知らない！？" +
		"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000久しぶりに買い物に出かけて帰ったら、みんないなくなっちゃってたのよね。" +
		"\u3000\u3000\u3000\u3000\u3000こんな手紙だけ残ってて訳がわからないわっ！" +
		"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" +
		"『ぁﾚヽ⊃ﾚよ″ｶゝ丶)ずゑﾚヽ！" +
		"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000ゎﾅﾆιをもっー⊂ｶゝゎﾚヽｶゞっτﾚまιﾚヽ＠ﾚﾆ！』" +
		"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000字が汚な過ぎてなんて、書いてあるのやら。\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000さっ！何、ボーッとしてるの！さっさと探しにいってきなさーい！\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000"
	};

	public MainCtrl _mctrl;

	/// <summary>
	/// OnMes becomes 1 once the message is opened; it is static, so Start clears it for each scene.
	/// </summary>
	public static int OnMes;
	public int Scene;
	public static int FirstPlay;
	/// <summary>
	/// Set to 1 in steps 1 and 2. Step 3 ends only when this is 0 or less and OnMes is 0, and
	/// within this class only Start lowers either of them.
	/// </summary>
	public static int RestMes=0;

	/// <summary>
	/// One array per script, passed to the character through SetKirikae together with the message
	/// of the same Scene index.
	/// </summary>
	int[][] MesKirikae=new int[2][]{new int[]{2,2,2,3,3,2,3},new int[]{2,2,2,2,2,2,3,3}};

	public GMA_Script _gmads;

	// Use this for initialization
	void Start () {
		RestMes = 0;
		OnMes = 0;
		// FirstPlay 1 shows script 0 and FirstPlay 2 shows script 1; any other value skips the
		// first advance.
		if (FirstPlay == 1) {
			Scene = 0;
			PromoteStep ();
		}
		if (FirstPlay == 2) {
			Scene = 1;
			PromoteStep ();
		}

		// Resets the static marker state so step 6 can create a new marker; it skips the add while
		// exist is true.
		mistake.mistake_time = 0;
		mistake.exist = false;

		//broadされてたらこっちに来る
		GameObject _gmaobj = GameObject.Find ("GMA(Clone)");
		_gmads = _gmaobj.transform.GetComponent<GMA_Script> ();
		_gmads.StandbyRect ();
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void Downed(){
		PromoteStep ();
	}

	/// <summary>
	/// Starting at STEP 1, three calls go 1→2→3 and then open the message, since RestMes is still
	/// 1. Further calls at step 3 do nothing until both counters are clear.
	/// </summary>
	public void PromoteStep(){
		Transform canvas = GameObject.Find ("Canvas").transform;
		Debug.Log ("MainMgr:" + MainMgr.STEP);
		switch (MainMgr.STEP) {
		////////////////////////////////////////////////// 0:セリフ0:0
		case 1:
			CHR = CharactarC.Add (0f, 0f, 0f,canvas);
			RestMes = 1;
			MainMgr.STEP = 2;
			break;
		////////////////////////////////////////////////// 0:セリフ0:-1
		case 2:
			RestMes = 1;
			MainMgr.STEP = 3;
			break;
		//////////////////////////////////////////////// 0:セリフ0:-2
		case 3:
			Debug.Log ("RestMes=" + RestMes + ",OnMes=" + OnMes);
			if (RestMes <= 0 && OnMes == 0) {
				//次の段階に行く
				MainMgr.STEP = 4;
				//クリアフラッシュ表示を消す
				CHR.fadevalue = 2;
				//メインとスタート画面に戻る
				MainMgr.GotoStart ();
				//ファーストプレイ
				if (FirstPlay == 1) {
					PlayerPrefs.SetInt ("First", 1);
				}
				if (FirstPlay == 2) {
					PlayerPrefs.SetInt ("First2", 1);
				}
			} else {
				// MSG and OnMes both keep repeated calls from opening a second message.
				if (MSG == null && OnMes == 0) {
					MSG = Message.Add (0f, -3.5f, 0f, MesStr[Scene],canvas,1);
					CHR.SetKirikae (MesKirikae [Scene]);
					CHR.SetMsg (MSG);
					OnMes = 1;
				}
			}
			break;
		////////////////0:3
		case 4:
			break;
		/////////////////////////////////////////////////// 1:間違い探しスタート0.6.9
		case 5:
			MainCtrl.CancelCallTargetS ();
			MainMgr.STEP = 6;
			break;
		//////////////////////////////////////////////////////// 1:4
		case 6:
			//ここで間違い探しこうかい
			//生成済みならスルー
			if (mistake.exist) {
				break;
			}
			Vector3 fingerPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mistake.Add (fingerPos.x, fingerPos.y, 0f,canvas,1f);
			break;
		/////////////////////////////////////////////////////// 1:5
		case 7:
			//見つけた
			MainMgr.STEP=8;

			// STEP was already moved to 8, so later calls land in the empty case 8, and this
			// dialog and MainMgr.Clear run once.
			Transform dialog = canvas.Find("FindDialog");

			Vector3 pos = dialog.position;
			pos.x = 0f;
			// Only x is reset, so the dialog keeps its y and z.
			dialog.position=pos;

			dialog.SetAsLastSibling ();
			_gmads.ShowRect ();
			MainMgr.Clear ();
			break;
		/////////////////////////////////////////////////// 1:6
		case 8:
			break;
		}
	}
}
