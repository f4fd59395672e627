/*
 * A stage-select panel built by Add, which sets its scale, resource path, stage code and lock
 * flag. At Start it loads every sprite under the path. It then shows the stage's sprite, or sprite
 * 0 when locked, and resizes its RectTransform to that sprite. A click through Downed sets Active
 * to 1 only when unlocked, and the value is read and reset through GetActive and SetActive.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChildPanel : Tokens {

    /// <summary>
    /// Holds only the most recently added panel, since each Add overwrites it.
    /// </summary>
    private static ChildPanel Obj1;
    private static GameObject _prefab = null;

    //ステージ番号
    public int Code;
    //ロック情報
    public int LockFlag = 1;
    //クリックされているか
    public int Active = -1;

    public int Mode;

    public string _path;

    public Sprite[] images;

    // Use this for initialization
    void Start ()
    {
        // Loading happens in Start, so _path must already be set, which Add does right after
        // instantiation.
        images = Resources.LoadAll<Sprite>(_path);

        Call(Code, LockFlag);
    }
	
	// Update is called once per frame
	void Update ()
    {
        
    }
    public static ChildPanel Add(float x,float y,float z,int Code,int Lock,Transform parent,float _scale,string path)
    {
        // インスタンスを作成
        _prefab = GetPrefab(_prefab, "ChildPanel");
        Vector3 _LocalPos = new Vector3(x, y, z);
        Obj1 = CreateInstance<ChildPanel>(_prefab, parent, _LocalPos);
        // スケールをWorldからLocalに直して設定
        Vector3 _LocalScale = Obj1.transform.localScale;
        _LocalScale.x = _scale;
        _LocalScale.y = _scale;
        Obj1.transform.localScale = _LocalScale;
        Obj1._path = path;
        Obj1.Code = Code;
        Obj1.LockFlag = Lock;

        return Obj1;
    }
    public void SetCodeAndLock(int _Code,int _Lock)
    {
        Code = _Code;
        LockFlag = _Lock;
    }
    public void Downed()
    {
        if (LockFlag == 1)
        {
            Debug.Log("This is Locked!");
        }
        else
        {
            Active = 1;
        }
    }
    public int GetActive()
    {
        return Active;
    }
    public void SetActive(int _active)
    {
        Active = _active;
    }
    void GotoStage(int _code)
    {
        MainMgr.Stage = _code;
    }
    public void Call(int Code,int Lock)
    {
        // Resetting to -1 drops any click recorded before this refresh.
        Active = -1;

        Debug.Log("Code=" + Code + " : Lock=" + Lock );
        _Image.sprite = SetImg(Code, Lock);
    }
    void GotoDetail()
    {
        SceneManager.LoadScene("Detail");
        // DetailMgr takes a zero-based code, so stage 5 passes 4.
        DetailMgr.SetCode(Code - 1);

    }
    Sprite SetImg(int Code,int Lock)
    {
        if (Lock == 0)
        {
            return SetImg_U(Code);
        }
        else
        {
            return SetImg_U(0);
        }
    }
    Sprite SetImg_U(int Code)
    {
        int index = Code;
        // Codes above 20 fold back, so code 23 uses sprite 3; sprite 0 is the locked image.
        if (Code > 20)
        {
            index = Code - 20;
        }

        Sprite sprite = images[index];
        //サイズを画像のサイズに合わせる
        Vector2 v2 = this.gameObject.GetComponent<RectTransform>().sizeDelta;
        Vector3 v3 = sprite.bounds.size;
        // Bounds are in world units, so times 100 gives pixels at 100 pixels per unit, e.g. 2.56
        // becomes 256.
        v2.x = v3.x * 100;
        v2.y = v3.y * 100;
        this.gameObject.GetComponent<RectTransform>().sizeDelta = v2;


        return images[index];

    }

}
