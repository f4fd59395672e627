/*
 * Sets up a stage screen. It loads stage and background sprites, reads saved first-play flags,
 * increments the static Stage and labels it. It then shows either a first-play background, setting
 * TESTSCR.FirstPlay, or the stage image with the target dialog open. Each Update runs two fade
 * sequences: GotoMain2 fades the screen in after Start, and GotoStart2 steps StartTo to fade out,
 * open the target dialog and call Starting. SetTarget gives each of the 40 stages a marker
 * position. MainCtrl reads STEP to unlock its buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MainMgr : MonoBehaviour
{
	
		public static int Stage = 1;
		public static int STEP = 1;
	
		public Fade _fade;
		public Text ScrName;
		public GameObject BackStage;
		public GameObject TargetPoint;
		public static AudioSource A1;
		public static string _ScrName;
	
		public string _pathstg;
		public string _pathback;
	
		public Sprite[] ImgStg;
		public Sprite[] ImgBack;
	
		public MainCtrl _ctrl;
		public ChildPanel _cp;
		public ChildPanel _cp2;
		public MuteBtn _mb;
		public int MainTo;
		public static int StartTo;
		public static int ClearPt;
		public static int FirstPlay;
		public static int FirstPlay2;

		public SocialConnector.SNS_Connect _sns;
		
		// Use this for initialization
		void Start ()
		{
	
				// Sprites come from the Resources paths set on the component. ImgStg is indexed by
				// Stage - 1, and ImgBack[0] is the first-play background.
				ImgBack = Resources.LoadAll<Sprite> (_pathback);
				ImgStg = Resources.LoadAll<Sprite> (_pathstg);
		
				ClearPt = PlayerPrefs.GetInt ("ClearPt", 0);
		
				FirstPlay = PlayerPrefs.GetInt ("First", 0);
				FirstPlay2 = PlayerPrefs.GetInt ("First2", 0);
				// Cleared first, then set to 1 or 2 below, but only on a first-play path.
				TESTSCR.FirstPlay = 0;
		
		
				// Needs the object named SoundSources(Clone); its SoundSources goes to the mute
				// button before SetUp.
				GameObject soundObj = GameObject.Find ("SoundSources(Clone)");
		
				_mb.SS = soundObj.transform.GetComponent<SoundSources> ();
				_mb.SetUp ();
		
		
				A1 = gameObject.GetComponent<AudioSource> (); 

		
				// Sets MainTo, so Update fades the screen in.
				GotoMain ();
		
		
		
		
		
		
		
				// Stage enters one below the stage to play: 20 on entry means stage 21 here.
				Stage++;
		
				_sns.SetStage (Stage);
		
				int stageNo = Stage;
				
				// Labels restart after 20: stage 21 shows STAGE 1 and stage 40 shows STAGE 20.
				if (stageNo > 20) {
						stageNo -= 20;
				}
				
				Alignment ();
				_ScrName = "STAGE " + stageNo.ToString ();
				ScrName.text = _ScrName;	
		
		
				_ctrl.CurrentStage.text = _ScrName;	
		
	
		
				_cp.SetCodeAndLock (Stage, 0);
				_cp2.SetCodeAndLock (Stage, 0);
		
		
		
				STEP = 1;
		
				
				Image ic = BackStage.GetComponent<Image> ();

				// With no saved First key, the first-play background is shown; stage 21 with no
				// First2 key does the same. Both paths leave STEP at 1, so MainCtrl buttons stay
				// locked until GotoStart2 sets STEP 5. Otherwise the stage begins at once with
				// STEP 5 and the target dialog open.
				if (FirstPlay == 0) {

						ic.sprite = ImgBack [0];
			
						TESTSCR.FirstPlay = 1;
			
				} else if (FirstPlay2 == 0 && Stage == 21) {
			
						ic.sprite = ImgBack [0];
			
						TESTSCR.FirstPlay = 2;
			
				} else {
						ic.sprite = ImgStg [Stage - 1];
			
						STEP = 5;
						MainCtrl.CallTargetS ();
						Starting ();
				}

				// Unity Ads starts only on Android and iOS, with test mode off; other platforms
				// skip it.
				if (Application.platform == RuntimePlatform.Android) {    
						Advertisement.Initialize ("YOUR_ANDROID_GAME_ID", false);
				} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
						Advertisement.Initialize ("YOUR_IOS_GAME_ID", false);
				}

		}
		
		// Update is called once per frame
		void Update ()
		{

				GotoMain2 ();
				GotoStart2 ();
		
		}



		public void GotoMain ()
		{
				MainTo = 1;
				
				_fade.FadeTop ();
				_fade.OnScr ();
		}
		
		public void GotoMain2 ()
		{
				if (MainTo != 0) {
						_fade.FadeTop ();
						_fade.FadeIn ();
						
						// A fade value below 0 ends the fade-in and clears MainTo, so later
						// Updates do nothing here.
						if (_fade.GetFade () < 0) {
								MainTo = 0;
					
								_fade.FadeBtm ();
								_fade.OffScr ();
						}
				}
		}
	
	
		


		/// <summary>
		/// Static, so any code can request the start; the work happens in GotoStart2 on the
		/// following Updates.
		/// </summary>
		public static void GotoStart ()
		{
				StartTo = 1;
		}
		
		public void GotoStart2 ()
		{
				// StartTo steps 1, 2, 3, 0. State 1 falls into state 2 in the same call, and state
				// 2 fades out until the value passes 1. Because of the else, state 3 runs on the
				// next frame: it sets STEP 5, opens the target dialog and calls Starting.
				if (StartTo == 1) {
						_fade.FadeTop ();
						_fade.OffScr ();
						StartTo = 2;
				}
				if (StartTo == 2) {
						_fade.FadeTop ();
						_fade.FadeOut ();
						
						if (_fade.GetFade () > 1) {
								StartTo = 3;

								_fade.FadeTop ();
								_fade.OnScr ();
						}
				} else if (StartTo == 3) {
						StartTo = 0;
						_fade.FadeBtm ();
						_fade.OffScr ();
						STEP = 5;
						MainCtrl.CallTargetS ();
						Starting ();
				}
		}
	



		public void Starting ()
		{
			
				Image ic = BackStage.GetComponent<Image> ();
				ic.sprite = ImgStg [Stage - 1];
		
		
				// The marker is placed through anchoredPosition, so SetTarget's values are UI
				// units relative to its anchor.
				RectTransform target = TargetPoint.transform.GetComponent<RectTransform> ();
		
		
				Vector2 pos = SetTarget ();
		
		
				target.anchoredPosition = pos;
		
		}

		public void Alignment ()
		{
		
				switch (Stage + 1) {
				case 1:
						Alignment01 ();
						break;
				case 2:
						break;
				case 3:
						break;
			
				}

		}

		public void Alignment01 ()
		{
		}




		public void ShowHintDialog ()
		{
				Transform dialog = GameObject.Find ("HintDialog").transform;
				Vector3 pos = dialog.position;
				pos.x = 0;
				pos.y = 0;
				pos.z = 0;
				dialog.position = pos;
		}
		
		public void HideHintDialog ()
		{
				Transform dialog = GameObject.Find ("HintDialog").transform;
				Vector3 pos = dialog.position;
				pos.x = -1000;
				pos.y = 0;
				pos.z = 0;
				dialog.position = pos;
		}















		private Vector2 SetTarget ()
		{
				Vector2 pos2;
				pos2.x = 0f;
				pos2.y = 0f;
		
				// Each stage has a fixed marker position, e.g. stage 1 gives (210, -260); a stage
				// outside 1 to 40 gets (0, 0).
				switch (Stage) {
				case 1:
						pos2.x = 210;
						pos2.y = -260;
						return pos2;
				case 2:
						pos2.x = -20;
						pos2.y = 260;
						return pos2;
				case 3:
						pos2.x = -70;
						pos2.y = 270;
						return pos2;
				case 4:
						pos2.x = -190;
						pos2.y = -140;
						return pos2;
				case 5:
						pos2.x = 150;
						pos2.y = 190;
						return pos2;
				case 6:
						pos2.x = -210;
						pos2.y = -30;
						return pos2;
				case 7:
						pos2.x = 250;
						pos2.y = -230;
						return pos2;
				case 8:
						pos2.x = 40;
						pos2.y = -290;
						return pos2;
				case 9:
						pos2.x = 200;
						pos2.y = 170;
						return pos2;
				case 10:
						pos2.x = -240;
						pos2.y = 130;
						return pos2;
				case 11:
						pos2.x = -140;
						pos2.y = -40;
						return pos2;
				case 12:
						pos2.x = 280;
						pos2.y = -230;
						return pos2;
				case 13:
						pos2.x = 70;
						pos2.y = 130;
						return pos2;
				case 14:
						pos2.x = -80;
						pos2.y = -140;
						return pos2;
				case 15:
						pos2.x = 230;
						pos2.y = 50;
						return pos2;
				case 16:
						pos2.x = -250;
						pos2.y = -290;
						return pos2;
				case 17:
						pos2.x = 0;
						pos2.y = -320;
						return pos2;
				case 18:
						pos2.x = 290;
						pos2.y = 230;
						return pos2;
				case 19:
						pos2.x = 270f;
						pos2.y = -340f;
						return pos2;
				case 20:
						pos2.x = -240f;
						pos2.y = 230f;
						return pos2;
				case 21:
						pos2.x = 270f;
						pos2.y = 230f;
						return pos2;
				case 22:
						pos2.x = -160f;
						pos2.y = 35f;
						return pos2;
				case 23:
						pos2.x = 280f;
						pos2.y = -300f;
						return pos2;
				case 24:
						pos2.x = -200f;
						pos2.y = 350f;
						return pos2;
				case 25:
						pos2.x = 290f;
						pos2.y = -230f;
						return pos2;
				case 26:
						pos2.x = -150f;
						pos2.y = -400f;
						return pos2;
				case 27:
						pos2.x = 215f;
						pos2.y = 175f;
						return pos2;
				case 28:
						pos2.x = 125f;
						pos2.y = 285f;
						return pos2;
				case 29:
						pos2.x = 285f;
						pos2.y = -435f;
						return pos2;
				case 30:
						pos2.x = 190f;
						pos2.y = 210f;
						return pos2;
				case 31:
						pos2.x = -205f;
						pos2.y = -375f;
						return pos2;
				case 32:
						pos2.x = 10f;
						pos2.y = -70f;
						return pos2;
				case 33:
						pos2.x = -180f;
						pos2.y = -40f;
						return pos2;
				case 34:
						pos2.x = 110f;
						pos2.y = 190f;
						return pos2;
				case 35:
						pos2.x = -290f;
						pos2.y = -30f;
						return pos2;
				case 36:
						pos2.x = -20f;
						pos2.y = -375f;
						return pos2;
				case 37:
						pos2.x = 210f;
						pos2.y = -90f;
						return pos2;
				case 38:
						pos2.x = 280f;
						pos2.y = -370f;
						return pos2;
				case 39:
						pos2.x = -190f;
						pos2.y = 160f;
						return pos2;
				case 40:
						pos2.x = 280f;
						pos2.y = -195f;
						return pos2;

				default:
						return pos2;
				}
		
		}

		public static void Clear ()
		{
		
		
		
				GameObject soundObj = GameObject.Find ("SoundSources(Clone)");
		
				SoundSources ss = soundObj.transform.GetComponent<SoundSources> ();
		
				// A1 is set in Start, so Clear works only after a MainMgr has started. The sound
				// plays only while the shared SoundSources is not muted.
				if (!ss.GetMute ()) {
						A1.Play ();
				}
		
		}
}
