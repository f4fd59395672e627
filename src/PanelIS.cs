/*
 * Stage panel whose lock state and sprite come from saved clear progress. Start reads ClearPt or
 * ClearPt2 depending on OorU and folds codes 20 and up back by 20. It compares the result with
 * that progress to choose locked, current or cleared, then takes the matching sprite from those
 * loaded under _path. A press plays a sound, a drag marks the press as cancelled, and a release
 * either sets Active to 1 or hands the panel to Swipe.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PanelIS : Tokens
{
    public int Code;
    public int Mode;
    public int LockFlag = 1;
    public int Active = -1;
    private static PanelIS Obj1;
    private static GameObject _prefab = null;
    public string _path;
    public Sprite[] images;
    public int OorU;
    private int Cancel;
    public PanelIS() { }
    void Start()
    {
        // Any OorU other than 0 or 1 leaves progress at 0, so only code 0 or 20 is current.
        int _clear = 0;
        if (OorU == 0)
        {
            _clear = PlayerPrefs.GetInt("ClearPt", 0);
        }
        else if (OorU == 1)
        {
            _clear = PlayerPrefs.GetInt("ClearPt2", 0);
        }
        Cancel = 0;
        Active = -1;

        Vector3 _v1;
        _v1 = transform.localScale;
        _v1.x = 0.8f;
        _v1.y = 0.8f;
        transform.localScale = _v1;

        int _Code;
        // Codes 20 and up share progress with codes 0 to 19, so Code 23 is compared as 3.
        if (Code >= 20)
        {
            _Code = Code - 20;
        }
        else
        {
            _Code = Code;
        }



        // LockFlag 2 is cleared, 0 is current and 1 is locked; with progress 3, codes 2, 3 and 4
        // give 2, 0 and 1.
        if (_clear > _Code)
        {
            LockFlag = 2;
        }
        else if (_clear == _Code)
        {
            LockFlag = 0;
        }
        else
        {
            LockFlag = 1;
        }

        // Sprites are loaded from _path each time a panel starts; SetImg indexes into this array.
        images = Resources.LoadAll<Sprite>(_path);

        _Image.sprite = SetImg(Code, LockFlag);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public static PanelIS Add(float x, float y, float z, int Code, int Lock, Transform parent,float _scale)
    {
        _prefab = GetPrefab(_prefab, "PanelIS");
        Vector3 P1;
        P1.x = x;
        P1.y = y;
        P1.z = z;

        Obj1 = CreateInstance<PanelIS>(_prefab, parent, P1);
        Vector3 _scaleV;
        _scaleV = Obj1.transform.localScale;
        _scaleV.x = _scale;
        _scaleV.y = _scale;
        Obj1.transform.localScale = _scaleV;
        Obj1.Code = Code;
        // Start recomputes LockFlag, so the Lock given here only holds until then.
        Obj1.LockFlag = Lock;

        Debug.Log("(x,y,z)=("+ _scaleV.x + "," + _scaleV.y + "," + _scaleV.z + ")");
        return (Obj1);
    }

    public void Downed()
    {
        TapSoundSources.Add(0f, 0f, 0f);
    }
    public void Upped()
    {
        // Locked panels ignore releases.
        if (LockFlag == 1)
        {
            return;
        }
        else if (Cancel == 1)
        {
            // A release after a drag clears the flag and registers this panel with Swipe instead
            // of activating it.
            Cancel = 0;
            Swipe.PnlS = this;
            return;
        }
        Active = 1;
    }
    public void Dragged()
    {
        // Set during a drag so the following Upped treats the release as a swipe.
        Cancel = 1;
    }

    public int GetActive()
    {
        return (Active);
    }
    public void SetActive(int _active)
    {
        Active = _active;
    }

    private void GotoStage(int _code)
    {
        MainMgr.Stage = _code;
    }
    private void GotoDetail()
    {
        Debug.Log("GOTO DETAIL");
        Application.LoadLevel("Detail");
        DetailMgr.SetCode(Code);
    }

    /// <summary>
    /// Index example for code 3 (or 23): the current state reads images[3], cleared reads
    /// images[23] and locked reads images[42].
    /// </summary>
    private Sprite SetImg(int Code, int Lock)
    {
        int _code = 0;
        if (Code >= 20) _code = -20;
        if (Lock == 1) return (SetImg_L(Code + _code));
        else if (Lock == 0) return (SetImg_U(Code + _code));
        else return (SetImg_C(Code + _code));
    }

    private Sprite SetImg_U(int Code)
    {
        return (images[Code]);
    }
    private Sprite SetImg_L(int Code)
    {
        Code += 39;
        return (images[Code]);
    }
    private Sprite SetImg_C(int Code)
    {
        Code += 20;
        return (images[Code]);
    }
}
