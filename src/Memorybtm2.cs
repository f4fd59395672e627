/*
 * Variant of the CLEAR-scene button with a lock. At Start it compares the static Stage with the
 * saved ClearPt2 value to pick the ON or OFF sprite and set OC. While OC is 0, every handler
 * returns at once. Its transition passes Stage + 20 to ClearMgr.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Memorybtm2: MonoBehaviour
{
		/// <summary>
		/// Static: all instances share one Stage, and each reads it in its own Start.
		/// </summary>
		public static int Stage;
		
		public Fade _fade;
		private int ClearTo;
		public Sprite ON;
		public Sprite OFF;
		public int OC;






		// Use this for initialization
		void Start ()
		{
				int _clear = PlayerPrefs.GetInt ("ClearPt2", 0);

				Image ic = gameObject.GetComponent<Image> ();

				// With no saved progress _clear is 0, so every button with Stage 1 or more stays
				// locked.
				if (Stage <= _clear) {
						ic.sprite = ON;
						OC = 1;
				} else {
						ic.sprite = OFF;
						OC = 0;
				}

	
		}
	
		// Update is called once per frame
		void Update ()
		{
				GotoClear2 ();
		}	
		
		// Button Enter/Exit
		
		public void Enter ()
		{
				if (OC == 0) {
						return;
				}

				Vector3 scale = gameObject.transform.localScale;
				scale.x = 1.1f;
				scale.y = 1.1f;
				
				gameObject.transform.localScale = scale;
				
		}
		
		public void Exit ()
		{
				if (OC == 0) {
						return;
				}
				
				Vector3 scale = gameObject.transform.localScale;
				scale.x = 1.0f;
				scale.y = 1.0f;
				
				gameObject.transform.localScale = scale;
				
		}
		
		public void CallSound ()
		{
				if (OC == 0) {
						return;
				}
				TapSoundSources.Add (0f, 0f, 0f);
				
		}
		
		public void MainToClear ()
		{
				if (OC == 0) {
						return;
				}
				GotoClear ();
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
								// Stage 1 here opens stage 21 in CLEAR.
								ClearMgr.Stage = Stage+20;
								ClearMgr.DetailLog = DetailMgr.Code;
								ClearMgr.SorD = 1;
						}
				}
		}
		

}
