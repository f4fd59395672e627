/*
 * Loops this object's AudioSource from the static _time, which outlives the component. GetBgmTime
 * copies the live position into _time, so a later Start resumes from there. The static mute calls
 * need Start to have set BGM first.
 */
using UnityEngine;

public class HTPMgr : MonoBehaviour
{
		private static AudioSource BGM;
		public static float _time = 0;
		public static int mute = 0;
	
		// Use this for initialization
		void Start ()
		{
				mute = 0;
				BGM = gameObject.GetComponent<AudioSource> (); 
				BGM.loop = true;
				BGM.time = _time;
				BGM.Play ();
		}
	
		
		// Update is called once per frame
		void Update ()
		{
	
		}

		public static void SoundON ()
		{
				BGM.mute = false;
		}
		
		public static void SoundOFF ()
		{
				BGM.mute = true;
		}

		public static void SetBgmTime (float Cur_Time)
		{
				_time = Cur_Time;
		}

		public static float GetBgmTime ()
		{
				_time = BGM.time;
				return _time;
		}

		
}
