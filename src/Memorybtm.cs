/*
 * Button that opens the CLEAR scene for a stage, with a tap sound and hover scaling. GotoClear
 * sets a flag and begins the fade, and Update continues it each frame. Once the fade value passes
 * 1, it loads CLEAR and passes the static Stage, DetailMgr.Code and SorD = 1 to ClearMgr.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Memorybtm : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares one Stage.
	/// </summary>
	public static int Stage;

	public Fade _fade;
	private int ClearTo;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		GotoClear2 ();
	}	

	// Button Enter/Exit
	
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

	public void CallSound ()
	{
		TapSoundSources.Add (0f, 0f, 0f);
		
	}

	public void MainToClear ()
	{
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
				ClearMgr.Stage = Stage;
				ClearMgr.DetailLog = DetailMgr.Code;
				ClearMgr.SorD = 1;
			}
		}
	}


}
