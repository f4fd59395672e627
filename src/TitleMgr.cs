/*
 * Runs the title scene. On the first load it creates the sound object and the ad object, each
 * guarded by a static flag, and then starts a fade-in. Each move is split in two: GotoTitle,
 * GotoSelect and GotoLib set a flag and prepare the fade, and Update calls the matching method
 * ending in 2 every frame. That method finishes when the fade value drops below 0 (title fade-in)
 * or passes 1 (loading SELECT or Library).
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class TitleMgr : MonoBehaviour {
	/// <summary>
	/// Static, so on later loads of the title scene SoundSources.Add is skipped.
	/// </summary>
	public static int _SS = 0;
	public static int mute;
	public MuteBtn _mute_btm;

	public GMA_Script _gmads;

	void Awake(){
		Application.targetFrameRate = 60;
	}

	// Use this for initialization
	void Start () {
		if (_SS == 0) {
			//初めて生成される
			SoundSources.Add (0f,0f,0f);
			_SS = 1;
		}
		//サウンドUIセット
		_mute_btm.SetUp();

		if(GMA_Script.exist==0){
			_gmads = GMA_Script.Add (0f,0f,0f);
			GMA_Script.exist = 1;
			_gmads.StandbyBanner ();
		}

		GotoTitle ();
	}
	
	// Update is called once per frame
	void Update () {
		//タイトル画面に移るとき
		if (TitleTo == 1) {
			GotoTitle2 ();
		}
		//選択画面に移るとき
		if (SelectTo == 1) {
			GotoSelect2 ();
		}
		//ライブラリー画面に移るとき
		if (LibTo == 1) {
			GotoLib2 ();
		}
	}

	public static void SoundON(){
	}

	public static void SoundOFF(){
	}

	/// <summary>
	/// Instance flags, reset with each load of this scene; each one clears itself in its method
	/// ending in 2 once the fade passes its limit.
	/// </summary>
	public int TitleTo;
	public int LibTo;
	public int SelectTo;
	public Fade _fade;


	public void GotoTitle(){
		_fade.FadeTop ();
		_fade.OnScr ();
		TitleTo = 1;
	}
	public void GotoTitle2(){
		_fade.FadeTop ();
		_fade.FadeIn ();
		if (_fade.GetFade () < 0f) {
			TitleTo = 0;
			_fade.FadeBtm ();
			_fade.OffScr ();
		}
	}

	public void GotoSelect(){
		_fade.FadeTop ();
		_fade.OffScr ();
		SelectTo = 1;
	}
	public void GotoSelect2(){
		_fade.FadeTop ();
		_fade.FadeOut ();
		if (_fade.GetFade () > 1f) {
			SelectTo = 0;
			_fade.FadeTop ();
			_fade.OnScr ();
			//選択画面に移動
			SceneManager.LoadScene ("SELECT");
		}
	}

	public void GotoLib(){
		_fade.FadeTop ();
		_fade.OffScr ();
		LibTo = 1;
	}
	public void GotoLib2(){
		_fade.FadeTop ();
		_fade.FadeOut ();
		if (_fade.GetFade () > 1f) {
			LibTo = 0;
			_fade.FadeTop ();
			_fade.OnScr ();
			//ライブラリー画面に移動
			SceneManager.LoadScene ("Library");
		}
	}
}
