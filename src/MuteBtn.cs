/*
 * Mute toggle button that mirrors the mute state of the SoundSources object found by name, showing
 * SpriteOFF when muted and SpriteON otherwise. CallSound and Change read SS, so SetUp must run
 * first unless SS is set in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteBtn : MonoBehaviour {

	public SoundSources SS;
	public Sprite SpriteON;
	public Sprite SpriteOFF;
	public MuteBtn () {}

	void Start () {
	}
	public void SetUp() {
		// Finds the spawned object by its clone name, then picks the sprite from the current mute
		// state.
		GameObject ss = GameObject.Find("SoundSources(Clone)");
		SS = ss.transform.GetComponent<SoundSources>();
		if(SS.GetMute() == true)
		{
			Image img = gameObject.GetComponent<Image>();
			img.sprite = SpriteOFF;
		}
		else
		{
			Image img = gameObject.GetComponent<Image>();
			img.sprite = SpriteON;
		}
	}
	/// <summary>
	/// Shows the OFF sprite without touching SS.
	/// </summary>
	public void InitialMute()
	{
		Image img = gameObject.GetComponent<Image>();
		img.sprite = SpriteOFF;
	}
	// Update is called once per frame
	void Update () {
	}
public void CallSound()
{
	// The tap sound plays only when sound is not muted.
	if(SS.GetMute() == false)
	{
		TapSoundSources.Add(0f,0f,0f);
	}
}
	/// <summary>
	/// Flips mute on SS, then redraws from the new state; ChangeB does the same.
	/// </summary>
	public void Change()
	{
		SS.Change();
		if(SS.GetMute() == true)
		{
			Image img = gameObject.GetComponent<Image>();
			img.sprite = SpriteOFF;
		}
		else
		{
			Image img = gameObject.GetComponent<Image>();
			img.sprite = SpriteON;
		}
	}
	public void ChangeB()
	{
		SS.Change();
		if(SS.GetMute() == true)
		{
			Image img = gameObject.GetComponent<Image>();
			img.sprite = SpriteOFF;
		}
		else
		{
			Image img = gameObject.GetComponent<Image>();
			img.sprite = SpriteON;
		}
	}
	/// <summary>
	/// Hover enlarges x and y to 1.1; Exit restores 1.0.
	/// </summary>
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
