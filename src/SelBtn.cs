/*
 * Title screen button that plays the tap sound and forwards GotoLib to the TitleMgr set in the
 * Inspector; it scales up on hover.
 */
using UnityEngine;

public class SelBtn : MonoBehaviour {

	// Use this for initialization
	public static int Stage_Code = 0;

	void Start () {
		// Resets the shared Stage_Code each time this button starts.
		Stage_Code = 0;
	}

	// Update is called once per frame
	void Update () {
	}
public TitleMgr _titlemgr;

public void CallSound()
{
	TapSoundSources.Add(0f,0f,0f);
}
    public void  GotoLib()
    {
		_titlemgr.GotoLib();
	}

    public void Enter()
    {
        Vector3 v = gameObject.transform.localScale;
        v.x = 1.1f;
        v.y = 1.1f;
        gameObject.transform.localScale = v;
    }
    public void Exit()
    {
        Vector3 v = gameObject.transform.localScale;
        v.x = 1.0f;
        v.y = 1.0f;
        gameObject.transform.localScale = v;
    }
}
