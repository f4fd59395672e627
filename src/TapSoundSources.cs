using UnityEngine;

/// <summary>
/// Plays the tap sound once, silent while SoundSources is muted, then removes itself.
/// </summary>
public class TapSoundSources : Token
{
		private static GameObject _prefab = null;

		public static TapSoundSources Add (float x, float y, float z)
		{
				_prefab = GetPrefab (_prefab, "TapSoundSources");
				TapSoundSources _tap = CreateInstance<TapSoundSources> (_prefab, new Vector3 (x, y, z), 0f, 0f);
				AudioSource A = _tap.GetComponent<AudioSource> ();
				A.mute = GameObject.Find ("SoundSources(Clone)").GetComponent<SoundSources> ().GetMute ();
				A.Play ();
				Destroy (_tap.gameObject);
				return _tap;
		}
}
