/*
 * Handles finding the hidden item during a two-tap sequence driven by MainMgr.STEP. The first tap
 * at step 6 reveals sprite A and plays a sound unless the game is muted. The second tap at step 7
 * brings FindDialog to x = 0 and to the front, then shows the GMA rect and calls MainMgr.Clear.
 * Start must find "GMA(Clone)" and put its rect on standby first.
 */
using UnityEngine;
using UnityEngine.UI;

public class Discovery : Tokens
{
    public AudioSource A1;
    public Sprite A;
    public float count;
    public GMA_Script _gmads;

    void Start()
    {
        A1 = GetComponent<AudioSource>();
        count = 0;

        GameObject gma = GameObject.Find("GMA(Clone)");
        _gmads = gma.transform.GetComponent<GMA_Script>();

        _gmads.StandbyRect();
    }
    void Update()
    {
        if (MainMgr.STEP == 7)
        {
            Image image = GetComponent<Image>();
            image.sprite = A;

            Color color = image.color;
            // count works in degrees, so alpha runs 1, 0, 1, 0, 1 at count 0, 180, 360, 540 and
            // 720. Stepping by 20 per frame gives two blinks in 36 frames, and it stays opaque
            // once count stops at 720.
            color.a = 0.50f * (1.00f + Mathf.Cos(count / 180.0f * Mathf.PI));
            image.color = color;
            if (count < 720)
                count += 20;
        }
    }
    public void Find()
    {
        // Taps are ignored while mistake.exist is true.
        if (mistake.exist) return;
        Image image;

        GameObject SSobj = GameObject.Find("SoundSources(Clone)");
        SoundSources SS = SSobj.transform.GetComponent<SoundSources>();

        if (MainMgr.STEP == 6)
        {
            image = GetComponent<Image>();
            image.sprite = A;
            Color color = image.color;
            color.a = 1.0f;
            image.color = color;

            MainMgr.STEP = 7;
            if (SS.GetMute() == false)
                A1.Play();
        }
        else if (MainMgr.STEP == 7)
        {
            MainMgr.STEP = 8;
            GameObject Canvas = GameObject.Find("Canvas");
            Transform _dialog = Canvas.transform.Find("FindDialog");
            Vector3 pos = _dialog.position;
            pos.x = 0.0f;
            _dialog.position = pos;
            _dialog.SetAsLastSibling();

            _gmads.ShowRect();

            MainMgr.Clear();
        }
    }
}
