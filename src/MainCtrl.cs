/*
 * Handles buttons on the stage screen. It opens the hint, target and setting dialogs by sliding
 * them to x 0 and closes them by moving them off screen. Most actions are gated on MainMgr.STEP.
 * GotoMain and GotoClear only set a flag and begin the fade. Update then calls GotoMain2 and
 * GotoClear2 every frame, and these load SELECT or CLEAR once the fade value passes 1. The
 * GMA_Script found at Start serves CallInt and MainToClear.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainCtrl : MonoBehaviour
{

		public Text CurrentStage;
		public Fade _fade;
		private int MainTo;
		private int ClearTo;
		public GMA_Script _gmads;
	
		// Use this for initialization
		void Start ()
		{
				// Start needs a scene object named GMA(Clone), or this lookup throws.
				GameObject gma = GameObject.Find ("GMA(Clone)");
		
				_gmads = gma.transform.GetComponent<GMA_Script> ();
		}
	
		// Update is called once per frame
		void Update ()
		{
				GotoMain2 ();
				GotoClear2 ();
		}

		public void CallSound ()
		{
				TapSoundSources.Add (0f, 0f, 0f);
		}

		public void CallHint ()
		{
				// MainMgr sets STEP to 5 when it shows the target dialog, and CancelCallTarget
				// sets it to 6. So the hint, target and hint-sheet buttons wait until that dialog
				// is closed, while settings open from STEP 5.
				if (MainMgr.STEP < 6) {
						return;
				}
		
				Transform canvas = GameObject.Find ("Canvas").transform; 
				Transform dialog = canvas.Find ("HintDialog"); 
				Vector3 pos = dialog.position;
				pos.x = 0f;
				dialog.position = pos;
				// Moving the dialog last among its siblings draws it above the rest of the Canvas.
				dialog.SetAsLastSibling (); 
		
		}

		public void CancelCallHint ()
		{
		
				Transform canvas = GameObject.Find ("Canvas").transform; 
				Transform dialog = canvas.Find ("HintDialog"); 
				Vector3 pos = dialog.position;
				// Each dialog has its own x when closed: hint 800, target 1500, setting 2500.
				pos.x = 800f;
				dialog.position = pos;


		
		
		}

		/// <summary>
		/// The static variants skip the STEP check and need no instance; MainMgr opens the target
		/// dialog through CallTargetS.
		/// </summary>
		public static void CallHintS ()
		{
		
				Transform canvas = GameObject.Find ("Canvas").transform; 
				Transform dialog = canvas.Find ("HintDialog"); 
				Vector3 pos = dialog.position;
				pos.x = 0f;
				dialog.position = pos;
				dialog.SetAsLastSibling (); 
		
		}




		public void CallTarget ()
		{
				if (MainMgr.STEP < 6) {
						return;
				}
		
				Transform canvas = GameObject.Find ("Canvas").transform; 
				Transform dialog = canvas.Find ("TargetDialog"); 
				Vector3 pos = dialog.position;
				pos.x = 0f;
				dialog.position = pos;
				dialog.SetAsLastSibling (); 
		
		}
		
		public void CancelCallTarget ()
		{
		
				Transform canvas = GameObject.Find ("Canvas").transform; 
				Transform dialog = canvas.Find ("TargetDialog"); 
				Vector3 pos = dialog.position;
				pos.x = 1500f;
				dialog.position = pos;
				MainMgr.STEP = 6;
		
		
		}

		public void CallSetting ()
		{
				if (MainMgr.STEP < 5) {
						return;
				}
		
				Transform canvas = GameObject.Find ("Canvas").transform; 
				Transform dialog = canvas.Find ("SettingDialog"); 
				Vector3 pos = dialog.position;
				pos.x = 0f;
				dialog.position = pos;
				dialog.SetAsLastSibling (); 
		
		
		}


		public void CancelCallSetting ()
		{

		
				Transform canvas = GameObject.Find ("Canvas").transform; 
				Transform dialog = canvas.Find ("SettingDialog"); 
				Vector3 pos = dialog.position;
				pos.x = 2500f;
				dialog.position = pos;
		

		
		
		
		}

		public void CallHintSheet ()
		{
		
				if (MainMgr.STEP < 6) {
						return;
				}
		
		}


		public void MainToSel ()
		{
				GotoMain ();
		}

		public void CallReview ()
		{
				Application.OpenURL ("http://studio.example/review/redirect");
		}

		public void CallReport ()
		{
				Application.OpenURL ("http://studio.example/support");
		}




		public void GotoMain ()
		{
				MainTo = 1;
				
				_fade.FadeTop ();
				_fade.OffScr ();
		}

		
		// Transition Screen Process

		public void GotoMain2 ()
		{

				// This runs every frame from Update. Once MainTo is set, the fade advances each
				// frame until its value passes 1 and SELECT loads.
				if (MainTo != 0) {
						_fade.FadeOut ();
						
						if (_fade.GetFade () > 1) {
								SceneManager.LoadScene ("SELECT");
						}
				}
		}

		public void CallInt ()
		{
		
				_gmads.ShowInt ();
		}

		public void MainToClear ()
		{
				GotoClear ();
				// Starts the fade to CLEAR and asks _gmads to HideRect at the same time.
				_gmads.HideRect ();
		}

		public void GotoClear ()
		{
				ClearTo = 1;
				
				_fade.FadeTop ();
				_fade.OffScr ();
		}
		
		
		// Transition Screen Process
		
		public void GotoClear2 ()
		{
				
				if (ClearTo != 0) {
						_fade.FadeOut ();
						
						if (_fade.GetFade () > 1) {
								SceneManager.LoadScene ("CLEAR");
								// LoadScene completes on the next frame, so ClearMgr.Stage is set
								// before the CLEAR scene starts.
								ClearMgr.Stage = MainMgr.Stage;
						}
				}
		}
		
		
		
		
		
		
		
		
		
		
		// Button Enter/Exit

		public void Enter ()
		{
				// Hover scaling stays off until STEP reaches 6; Enter0 and Exit0 below do the same
				// scaling without the check.
				if (MainMgr.STEP < 6) {
						return;
				}
				
				Vector3 scale = gameObject.transform.localScale;
				scale.x = 1.1f;
				scale.y = 1.1f;
				
				gameObject.transform.localScale = scale;
				
		}
		
		public void Exit ()
		{
				if (MainMgr.STEP < 6) {
						return;
				}
				
				Vector3 scale = gameObject.transform.localScale;
				scale.x = 1.0f;
				scale.y = 1.0f;
				
				gameObject.transform.localScale = scale;
				
		}

		public void Enter0 ()
		{
				
				Vector3 scale = gameObject.transform.localScale;
				scale.x = 1.1f;
				scale.y = 1.1f;
				
				gameObject.transform.localScale = scale;
				
		}
		
		public void Exit0 ()
		{
				
				Vector3 scale = gameObject.transform.localScale;
				scale.x = 1.0f;
				scale.y = 1.0f;
				
				gameObject.transform.localScale = scale;
				
		}











		public static void CallTargetS ()
		{
		
				Transform canvas = GameObject.Find ("Canvas").transform; 
				Transform dialog = canvas.Find ("TargetDialog"); 
				Vector3 pos = dialog.position;
				pos.x = 0f;
				dialog.position = pos;
				dialog.SetAsLastSibling (); 
		
		}
		
		/// <summary>
		/// Unlike CancelCallTarget, this static variant leaves STEP unchanged.
		/// </summary>
		public static void CancelCallTargetS ()
		{
		
				Transform canvas = GameObject.Find ("Canvas").transform; 
				Transform dialog = canvas.Find ("TargetDialog"); 
				Vector3 pos = dialog.position;
				pos.x = 1500f;
				dialog.position = pos;
		
		
		}


		

}
