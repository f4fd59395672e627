/*
 * Types a message into a UI Text one character at a time and splits it into pages, each limited by
 * character count and line count. Add instantiates the "MessageUIB" prefab under a canvas and
 * stores the text. Start copies that text into the working string and resets the page. Update
 * first runs a handshake on the OnMes field of TESTSCR or CLEARSCR, chosen by the static
 * MgrSelect. It then either types the current page or blinks the click icon until a click advances
 * the page. After the last page is dismissed, the panel hides its first child and calls
 * DestroyObj, and OnDestroy updates RestMes and OnMes on the same screen.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// メッセージを時間をおいて1文字ずつ増やしていくクラス
/// </summary>
public class Message : Tokens
{
    /// <summary>
    /// Visible text of the current page; cleared on each page advance.
    /// </summary>
    private Text messageText;                   // 本文。随時書き換わる
    /// <summary>
    /// Full message; nowTextNum indexes into it across all pages.
    /// </summary>
    private string message;                     // 本文。固定
    /// <summary>
    /// Characters typed on the current page, newlines included, compared against maxTextLength.
    /// </summary>
    private int textLength;                     // 改行を含む文章の長さ。
    /// <summary>
    /// Newlines typed on the current page; reaching maxLine ends the page.
    /// </summary>
    private int nowLine;                        // 今の行数
    private float elapsedTime;                  // 経過時間(Time.deltaTimeを代入するための変数)
    [SerializeField] private int maxTextLength = 38;  // 最大の文字数
    [SerializeField] private int maxLine = 3;         // 3行まで
    [SerializeField] private float textSpeed = 0.05f;    // 表示する速さ。数字が小さい方がスピードが速い
    [SerializeField] private float clickFlashTime = 0.2f; // クリックすると点滅する。その間隔
    private int nowTextNum;                     // 何文字目まで表示されているかを確認
    private Image clickIcon;                    // クリックを待っているアイコン
    /// <summary>
    /// True while a full page is shown and waiting for a click.
    /// </summary>
    private bool isOneMessage = false;          // 一連のメッセージが終わったかどうか
    private bool isEndMessage = false;          // すべてのメッセージを表示し終えたかどうか
    /// <summary>
    /// Incremented once as each page starts typing, so it counts pages begun; read through GetLog.
    /// </summary>
    private int LOG;                            // 表示を始めたメッセージの数
    private static GameObject _prefab;
    /// <summary>
    /// 1 means the next typing frame increments LOG; set back to 1 on every page advance.
    /// </summary>
    private int FastFlag = 1;
    /// <summary>
    /// Text given to Add, moved into message when Start runs.
    /// </summary>
    private string Comment = string.Empty;

    public Message() { }

    /// <summary>
    /// All messages share one cached prefab through _prefab. MgrSelect is static, so the latest Add
    /// decides which screen every Message instance talks to.
    /// </summary>
    public static Message Add(float x, float y, float z, string com, Transform canvas, int _mgr)
	{
		_prefab = GetPrefab(_prefab,"MessageUIB");
		Vector3 P1;
		P1.x = x;
        P1.y = y;
        P1.z = z;
        Message _message = CreateInstance<Message>(_prefab, canvas, P1);
        _message.Comment = com;
        MgrSelect = _mgr;
        _message.LOG = 0;
        _message.FastFlag = 1;
		Debug.Log(_message);
		return _message;
	}

    void Start()
    {
        clickIcon = transform.Find("Triangle").GetComponent<Image>();  // 表示非表示をしたいのでいったんオブジェクトをアクティブにしておかないとGetComponentができない
        clickIcon.enabled = false;
        messageText = GetComponentInChildren<Text>();
        messageText.text = string.Empty;
        nowLine = 0;
        clickIcon.enabled = false;                      // アイコンを非表示にしておく
        elapsedTime = 0f;
        textLength = 0;
        isOneMessage = false;
        // Start runs after Add has set Comment, so the text passed to Add is what gets typed.
        SetMessage(Comment);
    }

    void Update()
    {
        // When the selected screen's OnMes is 1, it is moved to 2 and the rest of this frame is
        // skipped; with MgrSelect at its initial -1 no handshake happens.
        if (MgrSelect == 1)
        {
            if(TESTSCR.OnMes == 1)
            {
                TESTSCR.OnMes = 2;
                return;
            }
        }
        else if(MgrSelect == 2)
        {
            if (CLEARSCR.OnMes == 1)
            {
                CLEARSCR.OnMes = 2;
                return;
            }
        }

        Transform myTransform = this.transform;
        Debug.Log("Transform:" + myTransform);
        
        // すべてのメッセージが終わったら抜ける return は、抜けるだけではなく下の処理を無視するという働きがある
        if (isEndMessage || message == null)
        {
            return;
        }
        Debug.Log("nowTextNum=" + nowTextNum + ":LOG=" + LOG);
        // 一連のメッセージが終わっていない時の処理
        if (!isOneMessage)
        {
            if (FastFlag == 1)
            {
                LOG++;
                FastFlag = 0;
            }
            
            // elapsedTime is added after this check, so the first character waits a full
            // textSpeed, and at most one character appears per frame.
            if (elapsedTime >= textSpeed)
            {
                // 1文字ずつ増やしていく処理
                messageText.text += message[nowTextNum];

                // もし表示してるのが改行の文字だったら
                if (message[nowTextNum] == '\n') nowLine++;
                nowTextNum++;
                textLength++;
                
                elapsedTime = 0f;//経過時間を0に戻す
                //もし読み込みが終わった。もしくはボックスの最大文字数に達した。もしくは、最大行数に達したのなら
                if (nowTextNum >= message.Length || textLength >= maxTextLength || nowLine >= maxLine)
                {
                    isOneMessage = true;
                }
            }

            elapsedTime += Time.deltaTime;

            // メッセージ表示の途中でクリックしたら
            if (Input.GetMouseButtonDown(0))
            {
                string buf;

                buf = messageText.text;
                for (int i = nowTextNum; i < message.Length; i++)
                {
                    buf += message[i];
                    if (message[i] == '\n') nowLine++;
                    nowTextNum++;
                    textLength++;
                    if (nowTextNum >= message.Length || textLength >= maxTextLength || nowLine >= maxLine)
                    {
                        messageText.text = buf;
                        isOneMessage = true;
                        break;
                    }
                }
            }
        }
        // 一連のメッセージが終わった時の処理
        else
        {
            elapsedTime += Time.deltaTime;
            // Toggles the icon every clickFlashTime seconds (0.2 by default) to make it blink.
            if (elapsedTime >= clickFlashTime)
            {
                clickIcon.enabled = !clickIcon.enabled; // 点滅の処理
                elapsedTime = 0f;
            }

            // クリックしたら
            if (Input.GetMouseButtonDown(0))
            {
                Debug.Log("messageText.text.Length=" + messageText.text.Length);
                // Page counters reset but nowTextNum is kept, so the next page continues where
                // this one stopped, and FastFlag makes it count in LOG.
                messageText.text = string.Empty;            // 表示し終わったらいったんテキストを白紙に
                nowLine = 0;
                clickIcon.enabled = false;                  // クリックアイコンを非表示
                elapsedTime = 0f;
                textLength = 0;
                isOneMessage = false;                       // もちろん新しいメッセージを書き込むのでfalseに戻しておく
                FastFlag = 1;
                // The whole message has been shown, so the index is reset, the first child hidden
                // and DestroyObj called.
                if (nowTextNum >= message.Length)
                {
                    nowTextNum = 0;
                    isEndMessage = true;                        // すべてのメッセージが終わった
                    transform.GetChild(0).gameObject.SetActive(false);  // 子オブジェクトの非表示
                    messageText.text = string.Empty;            // 表示し終わったらいったんテキストを白紙に
                    nowLine = 0;
                    clickIcon.enabled = false;                  // クリックアイコンを非表示
                    elapsedTime = 0f;
                    textLength = 0;
                    isOneMessage = false;                       // もちろん新しいメッセージを書き込むのでfalseに戻しておく
                    DestroyObj();
                }
            }
        }
    }

    /// <summary>
    /// メッセージをセットする
    /// </summary>
    /// <param name="message">表示する文章</param>
    private void SetMessage(string message)
    {
        this.message = message;
    }

    /// <summary>
    /// Loads new text, shows the first child again and clears isEndMessage so Update resumes typing
    /// from nowTextNum.
    /// </summary>
    public void SetMessagePanel (string message)
    {
        SetMessage(message);
        transform.GetChild(0).gameObject.SetActive(true);   // 子オブジェクトを表示する処理
        isEndMessage = false;
    }
    /// <summary>
    /// Counts one message as finished on the selected screen and resets that screen's OnMes to 0.
    /// </summary>
    void OnDestroy()
    {
        if(MgrSelect == 1)
        {
            TESTSCR.RestMes--;
            TESTSCR.OnMes = 0;
        }
        else if(MgrSelect == 2)
        {
            CLEARSCR.RestMes--;
            CLEARSCR.OnMes = 0;
        }
    }
	public int GetLog()
	{
		return(LOG);
	}
    /// <summary>
    /// Initial -1 matches neither screen, so until Add runs, Update skips the handshake and
    /// OnDestroy changes nothing.
    /// </summary>
    static int MgrSelect = -1;
}
