/*
 * Runs a screen of 20 PanelIL panels plus a sliding DetailScenes object. Start either fades the
 * screen in or, when Slide is 2, shows a saved entry already in place. Each Update first advances
 * any pending fade. It then hands the last active panel to DetailScene if none is chosen. Finally
 * it slides the detail object by 0.5 per frame, until it reaches x 0, which loads the Detail
 * scene, or x 8, which clears the choice and sends it behind its siblings. TitleTo, LibTo and
 * SlideD_SW act as per-frame flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LibMgr : MonoBehaviour
{

		public static int STEP = 1;
		public static int Slide = -1;
		public static int DetailToLib_BackCode = -1;
		public static float _time = 0;
		public static int mute = 0;

		public PanelIL[] PNL;
		public Text ScrName;
		public int Stage;
		public Fade _fade;
		public static string _ScrName;
		public GameObject DetailScenes;
		public int SlideD_SW;

		public int TitleTo;
		public int LibTo;



		// Use this for initialization
		void Start ()
		{
				// The array is rebuilt here from the Panels children, so index i holds "PanelIL (i
				// + 1)": index 0 is PanelIL (1) and index 19 is PanelIL (20).
				PNL = new PanelIL[20];
				Stage = PlayerPrefs.GetInt ("ClearPt", 0);
				Debug.Log ("Stage:" + Stage);


		
				GameObject canvas = GameObject.Find ("Canvas");
				Transform panels = canvas.transform.Find ("Panels");
		
				for (int i = 0; i < 20; i++) {
			
						Transform panel = panels.Find ("PanelIL (" + (i + 1).ToString () + ")");
			
						PNL [i] = panel.GetComponent<PanelIL> ();
						PNL [i].Mode = 2;

				}

				_ScrName = "レアモン図鑑";
				ScrName.text = _ScrName;


				STEP = 1;


				DetailScenes.transform.SetAsLastSibling ();



				Vector3 p = DetailScenes.transform.position;
				p.x += 8f;
				DetailScenes.transform.position = p;

				// When Slide is 2, the entry in DetailToLib_BackCode is shown at x 0 at once. Both
				// statics are then reset, so the next Start takes the other branch, and SlideD_SW
				// = 1 makes Update slide the entry out to the right.
				if (Slide == 2) {

						DetailScene.SetCode (DetailToLib_BackCode, DetailScenes.transform);
						DetailScenes.transform.SetAsLastSibling ();
						Vector3 pos = DetailScenes.transform.position;
						pos.x = 0f;
						DetailScenes.transform.position = pos;
						DetailToLib_BackCode = -1;
						Slide = -1;
						SlideD_SW = 1;

				} else {
						GotoLib ();
				}


		
		
		
		
		}
	
		// Update is called once per frame
		void Update ()
		{


				if (TitleTo != 0) {
						GotoTitle2 ();
				}

				if (LibTo != 0) {
						GotoLib2 ();
				}

				// If several panels report active, the highest index wins. A choice is only taken
				// while DetailScene.Code is -1, and SlideD_SW = -1 then slides the detail object
				// in.
				int count = 0;
				int chosen = -1;
				for (int j = 0; j < 20; j++) {
						if (PNL [j].GetActive () == 1) {
								count++;
								chosen = j;
						}
				}


				if (count != 0 && DetailScene.Code == -1) {
						DetailScene.SetCode (chosen, DetailScenes.transform);
						SlideD_SW = -1;
				}



				if (SlideD_SW != 0) {
						GotoLib3 ();
				}
		}


		public void GotoTitle ()
		{

				_fade.FadeTop ();
				_fade.OffScr ();
				TitleTo = 1;

		}

		public void GotoTitle2 ()
		{
				_fade.FadeTop ();
				_fade.FadeOut ();
				
				if (_fade.GetFade () > 1) {
						TitleTo = 0;
						
						_fade.FadeTop ();
						_fade.OnScr ();
						SceneManager.LoadScene ("Title");
				}
		}

		public void GotoLib ()
		{
				_fade.FadeTop ();
				_fade.OnScr ();
				LibTo = 1;
		}


		public void GotoLib2 ()
		{

				_fade.FadeTop ();
				_fade.FadeIn ();
				
				if (_fade.GetFade () < 0) {
						LibTo = 0;
						
						_fade.FadeBtm ();
						_fade.OffScr ();
				}
		}

		private void GotoLib3 ()
		{
				
		
				DetailScenes.transform.SetAsLastSibling ();
				
		
				
				Vector3 pos = DetailScenes.transform.position;
				// SlideD_SW is ±1, so the object moves 0.5 per frame; going from 8 to 0 takes 16
				// frames.
				pos.x += SlideD_SW / 2f;
				DetailScenes.transform.position = pos;
				if (pos.x <= 0f && SlideD_SW < 0) {
						pos.x = 0f;
						DetailScenes.transform.position = pos;
						SlideD_SW = 0;
						EndOfLib ();
				}
		
		
				
				if (pos.x >= 8f && SlideD_SW > 0) {
						pos.x = 8f;
						DetailScenes.transform.position = pos;
						SlideD_SW = 0;
						DetailScene.Code = -1;
						
						DetailScenes.transform.SetAsFirstSibling ();
				}
		
		
		
		
		}

		private void EndOfLib ()
		{
				
				// The load finishes after this frame, so the static values set below are in place
				// when Detail starts. The back code lets Start reopen this entry when Slide is 2.
				Application.LoadLevel ("Detail");
				DetailMgr.SetCode (DetailScene.Code - 1);
				DetailToLib_BackCode = DetailScene.Code - 1;
		
		}


}
