/*
 * Runs the stage-select scene. It has a front face of 20 panels (SelectOmote) and a back face held
 * by SelectUra, plus a stage dialog and fades to and from the title. Start reads the front clear
 * count, wires the panels and places both faces from the static SelectUra.SwipedUra. Each Update
 * first advances any pending title fade. While the fade-in is still pending it does nothing else;
 * otherwise it slides the faces during a swipe, scans the panels for one that went active, and
 * opens the dialog for it or closes it on cancel. Stage codes 0–19 mean front and 20–39 mean back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SocialConnector;

public class SelectMgr : MonoBehaviour {
	public PanelIS[] PNL;
	public static int STEP = 1;

	public static string _ScrName;
	public static string _ScrStaticMes;
	public Text ScrName;
	public Text ScrMes;
	public static int Cancel;
	public int Stage;
	public SelToMain stm;
	public ReturnToSel rts;
	private static int SelectTo;
	public static int TitleTo;
	public Fade _fade;
	public GameObject BackBtm;

	public GMA_Script _gmads;
	public SelectUra _SelectUra;
	public Swipe SwipeToUra;
	public SNS_Connect _sns;

	/// <summary>
	/// Start overwrites both with either the canvas size or the CanvasScaler reference size, and
	/// both feed the slide distance.
	/// </summary>
	public float const_gamew = 640;
	public float const_gameh = 1136;
	/// <summary>
	/// Base slide distance in world units between the faces, before it is corrected for screen
	/// aspect.
	/// </summary>
	public float backwide = 8.5f;

	// Use this for initialization
	void Start () {
		//クリア数読み込み
		Stage=PlayerPrefs.GetInt ("ClearPt",0);
		// This only sets the flag and the overlay; the fade-in itself advances in Update through
		// GotoSelect2.
		GotoSelect ();
		//テキストセット
		PNL=new PanelIS[20];
		GameObject canvas = GameObject.Find ("Canvas");
		Transform selectOmote = canvas.transform.Find ("SelectOmote");
		Transform panels = selectOmote.Find ("Panels");
		for (int i = 0; i < 20; i++) {
			Transform panel = panels.Find ("PanelIS ("+(i+1).ToString ()+")");
			PNL [i] = panel.GetComponent<PanelIS> ();
			//アクティブ
			PNL [i].Mode = 1;
		}
		_ScrName="クリア数 "+Stage.ToString ()+"/20";
		ScrName.text=_ScrName;
		_ScrStaticMes="ステージ ";
		ScrMes.text=_ScrStaticMes;
		// HideDialog0 is used because _gmads has not been looked up yet at this point, and
		// HideDialog would call it.
		HideDialog0 ();
		Stage = -1;
		Cancel = 0;

		GameObject _gmaobj = GameObject.Find ("GMA(Clone)");
		_gmads = _gmaobj.transform.GetComponent<GMA_Script> ();
		if (_gmads!=null) {
			_gmads.StandbyRect ();
		}

		RectTransform Natural = GameObject.Find ("Canvas").transform.GetComponent<RectTransform> ();
		CanvasScaler Scaler = GameObject.Find ("Canvas").transform.GetComponent<CanvasScaler> ();
		Vector2 OriginalScreen = Scaler.referenceResolution;

		float NaturalRatio = Natural.sizeDelta.y/Natural.sizeDelta.x;
		float OriginalRatio = OriginalScreen.y/OriginalScreen.x;
		Debug.Log("Natural:"+NaturalRatio+" : : Original:"+OriginalRatio);

		// A smaller height/width ratio means the device is wider than the reference. For example,
		// reference 640x1136 gives 1.775 and canvas 768x1024 gives 1.333, so the canvas size
		// 768x1024 is used; otherwise the reference size is kept.
		if (NaturalRatio < OriginalRatio) {
			//端末は横長
			const_gamew=Natural.sizeDelta.x;
			const_gameh=Natural.sizeDelta.y;
		} else {
			//端末は縦長
			const_gamew=OriginalScreen.x;
			const_gameh=OriginalScreen.y;
		}

		// Scales backwide by the screen's width and height relative to the chosen size, and then
		// by a fixed factor. For example, screen 1080x1920 with design size 640x1136 gives 8.5 ×
		// 1.6875 × 0.5917 ≈ 8.49, and about 10.89 after the factor.
		float _backwide = backwide * (Screen.width / const_gamew) * (const_gameh/Screen.height);

		_backwide *= 1.283641f;

		// SwipedUra holds the back face's x and survives scene loads. At 0 the back face was left
		// in view, so the front goes to -_backwide. Otherwise the front sits at 0 and the back is
		// moved to _backwide, and the stored position is refreshed for this screen size.
		if (SelectUra.SwipedUra == 0) {
			//裏から戻ってきていない
			MovingOmote (-_backwide);
		} else {
			//裏から戻ってきた
			MovingOmote (0);

			Vector3 pos;

			pos = _SelectUra.transform.position;
			pos.x = _backwide;
			_SelectUra.transform.position = pos;

			_SelectUra.SetSwipedUra (pos.x);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// any ends as the panel index that went active, as -2 on cancel, or as -1 when nothing
		// happened; _PNLcode carries the matching front or back code.
		int any = -1;
		int _PNLcode = -1;
		if (TitleTo != 0) {
			GotoTitle2 ();
		}
		if (SelectTo == 1) {
			GotoSelect2 ();
			return;
		}
		//スワイプ裏
		if (SwipeToUra.GetSwitching () != 0) {
			GotoUra (SwipeToUra.GetSwitching ());
		}

		// If several panels are active, the highest index wins, and a back panel beats a front one
		// at the same index. For example, back panel 4 gives any=4, code 24 and share stage 25.
		for (int i = 0; i < 20; i++) {
			if (PNL [i].GetActive () == 1) {
				//何番のステージか
				any = i;
				//表か裏か
				_PNLcode = i;
				_sns.SetStage (i+1);
			}
			if (_SelectUra.GetPNLActive (i) == 1) {
				any = i;
				//裏
				_PNLcode = i + 20;
				_sns.SetStage (i+21);
			}
		}

		// A cancel overrides any panel found in the same frame.
		if (rts.GetCancel () == 1) {
			rts.SetCancel (0);
			any = -2;
		}

		if (any > -1) {
			stm.SetCode (_PNLcode);
			//ダイアログ表示
			ShowDialog ((any + 1), _PNLcode);
			//そのパネルをどかす
			PNL [any].SetActive (0);
			// Both panels at that index are reset, so the selection is handled once and the dialog
			// is not reopened on the next frame.
			_SelectUra.GetPNL (any).SetActive (0);
		}
		if (any == -2) {
			stm.SetCode (-1);
			HideDialog ();
		}
	}

	public void GotoSelect(){
		_fade.FadeTop ();
		_fade.OnScr ();
		SelectTo = 1;
	}
	/// <summary>
	/// Steps the fade in on each call. Once the fade value drops below 0, the flag clears and the
	/// overlay is moved down and turned off, which lets Update handle input again.
	/// </summary>
	public void GotoSelect2(){
		if (SelectTo != 0) {
			_fade.FadeTop ();
			_fade.FadeIn ();
			if (_fade.GetFade () < 0f) {
				SelectTo = 0;
				_fade.FadeBtm ();
				_fade.OffScr ();
			}
		}
	}

	public void GotoTitle(){
		_fade.FadeTop ();
		_fade.OffScr ();
		TitleTo = 1;
	}
	/// <summary>
	/// TitleTo is static, so it is cleared before TITLE loads; otherwise it would still be set the
	/// next time this scene runs.
	/// </summary>
	public void GotoTitle2(){
		if (TitleTo != 0) {
			_fade.FadeTop ();
			_fade.FadeOut ();
			if (_fade.GetFade () > 1f) {
				TitleTo = 0;
				_fade.FadeTop ();
				_fade.OnScr ();
				//タイトル画面に移動
				SceneManager.LoadScene ("TITLE");
			}
		}
	}

	/// <summary>
	/// Moves the back face 0.3 units per frame from its stored x. Switching 1 slides it toward 0
	/// and any other nonzero value slides it toward _backwide; reaching either end clamps it and
	/// clears Swipe's switching. The front follows at pos.x - _backwide, so stored 10.9 becomes
	/// 10.6 with the front at -0.3.
	/// </summary>
	void GotoUra(int _switching){
		Vector3 pos;
		pos = _SelectUra.transform.position;

		float _backwide = backwide * (Screen.width / const_gamew) * (const_gameh/Screen.height);

		_backwide *= 1.283641f;
		Debug.Log ("width="+_backwide+":pos.x="+pos.x);

		pos.x = _SelectUra.GetSwipedUra ();

		if (_switching == 1) {

			pos.x -= 0.3f;

			if (pos.x < 0) {
				pos.x = 0;
				SwipeToUra.SetSwitching (0);
			}

			_SelectUra.transform.position = pos;
		} else {
			pos.x += 0.3f;
			if (pos.x > _backwide) {
				pos.x = _backwide;
				SwipeToUra.SetSwitching (0);
			}

			_SelectUra.transform.position = pos;
		}
		_SelectUra.SetSwipedUra (pos.x);
		MovingOmote (pos.x-_backwide);
		//位置が完了したら
		if (pos.x == _backwide) {
			_SelectUra.SetSwipedUra (pos.x);
		}
	}

	/// <summary>
	/// Clamps to 0, so the front never moves right of its resting position.
	/// </summary>
	void MovingOmote(float posx){
		Transform canvas = GameObject.Find ("Canvas").transform;
		Transform selectOmote = canvas.Find ("SelectOmote");
		Vector3 pos = selectOmote.position;
		//めくったら
		if (posx > 0) {
			posx = 0;
		}

		pos.x = posx;
		selectOmote.position = pos;
	}

	public void ShowDialog(int _stage,int _code){
		Transform canvas = GameObject.Find ("Canvas").transform;
		Transform dialog = canvas.Find ("Dialog");
		Vector3 pos = dialog.position;
		pos.x = 0f;
		pos.y = 0f;
		pos.z = 0f;
		dialog.position = pos;
		ScrMes.text=_ScrStaticMes+_stage.ToString();

		// Being the last sibling draws the dialog above the panels; HideDialog makes it the first
		// sibling to put it back behind them.
		dialog.SetAsLastSibling ();
		_gmads.ShowRect ();
	}
	public void HideDialog(){
		Transform canvas = GameObject.Find ("Canvas").transform;
		Transform dialog = canvas.Find ("Dialog");
		Vector3 pos = dialog.position;
		pos.x = 100f;
		pos.y = 0;
		pos.z = 0;
		dialog.position = pos;
		ScrMes.text=string.Empty;

		dialog.SetAsFirstSibling ();
		_gmads.HideRect ();
	}

	public void HideDialog0(){
		Transform canvas = GameObject.Find ("Canvas").transform;
		Transform dialog = canvas.Find ("Dialog");
		Vector3 pos = dialog.position;
		pos.x = 100f;
		pos.y = 0;
		pos.z = 0;
		dialog.position = pos;
		ScrMes.text=string.Empty;

		dialog.SetAsFirstSibling ();
	}
}
