using UnityEngine;

/// <summary>
/// The one persistent sound object, found by the name "SoundSources(Clone)"; it holds the mute
/// state, and the music player HTPMgr sits on it with its AudioSource.
/// </summary>
public class SoundSources : Token
{
		private static GameObject _prefab = null;
		public bool Mute;

		public static SoundSources Add (float x, float y, float z)
		{
				_prefab = GetPrefab (_prefab, "SoundSources");
				SoundSources _ss = CreateInstance<SoundSources> (_prefab, new Vector3 (x, y, z), 0f, 0f);
				DontDestroyOnLoad (_ss.gameObject);
				return _ss;
		}

		public bool GetMute ()
		{
				return Mute;
		}

		public void Change ()
		{
				Mute = !Mute;
				if (Mute) {
						HTPMgr.SoundOFF ();
				} else {
						HTPMgr.SoundON ();
				}
		}
}
