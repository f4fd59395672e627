/*
 * Return button that only raises a flag: ReturnToSelect sets Cancel to 1, and other code polls
 * GetCancel and clears it with SetCancel. Enter and Exit scale it to 1.1 and back on hover.
 */
using UnityEngine;

public class ReturnToSel : MonoBehaviour {
	private int Cancel;
	// Use this for initialization
	void Start () {
		// The flag is cleared each time the button starts.
		Cancel = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}

public void CallSound()
{
	TapSoundSources.Add(0f,0f,0f);
}
	public void ReturnToSelect()
	{
		Cancel = 1;
	}

	public int GetCancel()
	{
		return(Cancel);
	}
	public void SetCancel(int _cancel)
	{
		Cancel = _cancel;
	}

	public void Enter()
    {
        Vector3 v   = gameObject.transform.localScale;
        v.x = 1.1f;
        v.y = 1.1f;
        gameObject.transform.localScale = v;
    }
    public void Exit()
    {
        Vector3 v   = gameObject.transform.localScale;
        v.x = 1.0f;
        v.y = 1.0f;
        gameObject.transform.localScale = v;
    }
}
