/*
 * Button handler on the library screen. It plays a tap sound, forwards a title request to the
 * assigned LibMgr, and scales itself to 1.1 on pointer enter and back to 1.0 on exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class LibToTitle : MonoBehaviour
{

		public LibMgr _lib;
	
		// Use this for initialization
		void Start ()
		{
	
		
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		
		}

		public void CallSound ()
		{
				TapSoundSources.Add (0f, 0f, 0f);
		}

		public void GotoTitle ()
		{
				_lib.GotoTitle ();		
		}

		public void Enter ()
		{
				
				Vector3 scale = gameObject.transform.localScale;
				scale.x = 1.1f;
				scale.y = 1.1f;
				
				gameObject.transform.localScale = scale;

		}
		
		public void Exit ()
		{
				
				Vector3 scale = gameObject.transform.localScale;
				scale.x = 1.0f;
				scale.y = 1.0f;
				
				gameObject.transform.localScale = scale;
				
		}
}
