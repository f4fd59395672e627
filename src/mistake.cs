/*
 * Miss marker that wobbles, fades out and then destroys itself. Every third marker to fade
 * triggers a hint on Android or an interstitial on iPhone. The count lives in the static
 * mistake_time shared by all markers.
 */
using UnityEngine;
using UnityEngine.UI;

public class mistake : Tokens {
	public AudioSource A;
	public int count;
	public static int mistake_time;
	public static bool exist;
	public GMA_Script _gmads;

	public mistake () { }

	void Start () {
		GameObject ss = GameObject.Find("SoundSources(Clone)");
		SoundSources ssc = ss.transform.GetComponent<SoundSources>();
		// Matches this sound to the global mute state.
		A = gameObject.GetComponent<AudioSource>();
		A.mute = ssc.GetMute();
		GameObject gma = GameObject.Find("GMA(Clone)");
		_gmads = gma.transform.GetComponent<GMA_Script>();
	}
	
	// Update is called once per frame
	void Update () {

		// 次第に消えていき、3回ごとにHint発動
		Image myimg = gameObject.GetComponent<Image>();
		Color col = myimg.color;
		// Alpha drops 0.02 per frame, so from fully opaque it takes about 50 frames to vanish.
		col.a -= 0.02f;
		if (col.a < 0) {
			exist = false;
			mistake_time++;
			Debug.Log("mistaketime=" + mistake_time);
			// The counter goes 1, 2, 3, and at 3 the check fires and resets it to 0.
			if(mistake_time>2)
			{
                if (Application.platform == RuntimePlatform.Android)
                {
                    MainCtrl.CallHintS();
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    _gmads.ShowInt();
                }
				mistake_time = 0;
			}
			DestroyObj();
		}
		myimg.color = col;

		Vector3 v;
		v.x = 0;
		v.y = 0;
		// count runs 90, 180, 270, 360, so z rotation per frame is 5, 0, -5, 0 degrees and the
		// marker rocks between 0 and 5.
		v.z = 5*Mathf.Sin(((float)count) / 180 * Mathf.PI);
		count += 90;
		transform.Rotate(v);
	}

	public static mistake Add (float x, float y, float z, Transform parent,float _scale) {
		_prefab = GetPrefab(_prefab, "mistake");
		Vector3 P1;
		P1.x = x;
		P1.y = y;
		P1.z = z;
		mistake _mistake = CreateInstance<mistake> (_prefab,parent,P1);
		_mistake.count = 90;
		// exist stays true until a marker fades out.
		exist = true;
		Debug.Log("C:mistake=" + exist);
		return (_mistake);
	}
	private static GameObject _prefab = null;
}
