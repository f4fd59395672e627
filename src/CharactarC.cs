/*
 * Drives a UI Image that fades in or out each frame and swaps its sprite as an attached Message
 * advances. The fadevalue field selects the fade. A finished fade-in sets ClearMgr.STEP to 3 and
 * CLEARSCR.RestMes to 1, and a finished fade-out sets STEP to 4. The sprite comes from Kirikae,
 * which maps each page to a code from 1 to 3. Instances are built through the static Add from a
 * prefab cached across calls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CharactarC : Tokens
{
    //画像
    public Sprite mgm01;
    public Sprite mgm02;
    public Sprite mgm03;

    public Message mes; //外部参照
    public int[] Kirikae; //テキスト

    public CLEARSCR _CS;

    /// <summary>
    /// 1 fades in, 2 fades out and any other value is idle; it starts at 1, so a new object fades
    /// in at once.
    /// </summary>
    public int fadevalue = 1;

    private static GameObject _prefab = null; //キャッシュ

    // Use this for initialization
    void Start()
    {
        // Sprite switching stays off until SetMsg attaches a Message.
        mes = null;
    }

    // Update is called once per frame
    void Update()
    {
        if (mes != null)
        {
            // Runs every frame while a Message is attached; GetLog() counts pages from 1, so page p
            // takes Kirikae[p - 1] (and Kirikae[0] before the first page starts).
            SetImage(Mathf.Max(mes.GetLog() - 1, 0));
        }
        // At 0.05 alpha per frame, a fade from 0 to 1 takes about 20 frames.
        if (fadevalue == 1)
        {
            if (fadein() == 1)
            {
                ClearMgr.STEP = 3;
                CLEARSCR.RestMes = 1;
                // Going back to idle keeps the STEP assignments from repeating on later frames.
                fadevalue = 0;
            }
        }
        else if (fadevalue == 2)
        {
            if (fadeout() == 1)
            {
                ClearMgr.STEP = 4;
                fadevalue = 0;
            }
        }
    }

    public void Downed()
    {
        if (null != _CS)
        {
            _CS.Downed();
        }
    }

    //////////////それの生成
    public static CharactarC Add(float x, float y, float z, Transform _Parent)
    {
        // インスタンスを作成
        _prefab = GetPrefab(_prefab, "CharactarC");
        Vector3 _LocalPos = new Vector3(x, y, z);
        CharactarC _View = CreateInstance<CharactarC>(_prefab, _Parent, _LocalPos);

        // スケールをWorldからLocalに直して設定
        Vector3 _LocalScale = _View.transform.localScale;
        // The prefab's own scale is replaced with 1 on every axis.
        _LocalScale.x = 1.0f;
        _LocalScale.y = 1.0f;
        _LocalScale.z = 1.0f;
        _View.transform.localScale = _LocalScale;

        return _View;
    }
    //フェードイン
    public int fadein()
    {
        Image image = this.gameObject.GetComponent<Image>();
        Color col = image.color;
        col.a += 0.05f;
        image.color = col;
        if (col.a >= 1)
            return 1;
        else
            return 0;
    }
    //フェードアウト
    public int fadeout()
    {
        Image image = this.gameObject.GetComponent<Image>();
        Color col = image.color;
        col.a -= 0.05f;
        image.color = col;
        if (col.a <= 0)
            return 1;
        else
            return 0;
    }
    public void SetMsg(Message _mes)
    {
        mes = _mes;
    }
    public void SetImage(int i)
    {

        Image image = this.gameObject.GetComponent<Image>();

        // Codes other than 1 to 3 leave the current sprite in place, and i must be within
        // Kirikae's length.
        switch (Kirikae[i])
        {
            case 1: image.sprite = mgm01; break;
            case 2: image.sprite = mgm02; break;
            case 3: image.sprite = mgm03; break;
        }
    }
    public void SetKirikae(int[] i)
    {
        Kirikae = i;
    }

}
