/*
 * Buttons on a prompt screen. Each path shows an interstitial through the GMA_Script on the
 * "GMA(Clone)" object and loads the Select scene. Review first opens an external URL, and Next20
 * also stores Start2nd as 2.
 */
using UnityEngine;

public class ReviewBtm : MonoBehaviour
{
    public GMA_Script _gmads;
    // Use this for initialization
    void Start()
    {
        // Relies on the GMA object already existing under its clone name.
        GameObject gma = GameObject.Find("GMA(Clone)");
        _gmads = gma.transform.GetComponent<GMA_Script>();
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void Atode()
    {
        Next();
    }
    public void CallSound()
    {
        TapSoundSources.Add(0f, 0f, 0f);
    }
    public void Review()
    {
        Application.OpenURL("http://reviews.example/app/redirect");
        Next();
    }
    public void Next()
    {
        _gmads.ShowInt();
        Application.LoadLevel("Select");
    }
    public void Next20()
    {
        _gmads.ShowInt();
        Application.LoadLevel("Select");
        // A nonzero Start2nd lets PointSwitch draw its dots.
        PlayerPrefs.SetInt("Start2nd", 2);
    }
    public void Enter0()
    {
        Vector3 v = gameObject.transform.localScale;
        v.x = 1.1f;
        v.y = 1.1f;
        gameObject.transform.localScale = v;
    }
    public void Exit0()
    {
        Vector3 v = gameObject.transform.localScale;
        v.x = 1f;
        v.y = 1f;
        gameObject.transform.localScale = v;
    }
    /// <summary>
    /// Mirrored variant: x stays negative, so a flipped image keeps its facing while scaling to
    /// 1.1.
    /// </summary>
    public void Enterm()
    {
        Vector3 v = gameObject.transform.localScale;
        v.x = -1.1f;
        v.y = 1.1f;
        gameObject.transform.localScale = v;
    }
    public void Exitm()
    {
        Vector3 v = gameObject.transform.localScale;
        v.x = -1f;
        v.y = 1f;
        gameObject.transform.localScale = v;
    }
}
