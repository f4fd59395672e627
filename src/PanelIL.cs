/*
 * UI list panel that unlocks itself from saved progress and carries a ChildPanel using sprites
 * under "Sprites/RareMon_Lst/". Add creates it under a parent with a given scale, code and lock
 * state, and attaches a ChildPanel. Start then rescales it to 0.9 and attaches another ChildPanel
 * built from the lock state it recomputed. Releasing an unlocked panel sets Active to 1 for other
 * code to poll.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PanelIL : Tokens {
    public int Code;
    public int Mode;
    public int LockFlag = 1;
    public int Active = -1;
    private static PanelIL Obj1;
    private static GameObject _prefab = null;

    public PanelIL() { }
    void Start () {
        Active = -1;
        // ClearPt is the saved progress, and any Code at or below it unlocks: with ClearPt 5, code
        // 5 unlocks while code 6 keeps the LockFlag from Add.
        int _clear = PlayerPrefs.GetInt("ClearPt", 0);
        Vector3 _v1;
        _v1 = transform.localScale;
        _v1.x = 0.9f;
        _v1.y = 0.9f;
        transform.localScale = _v1;
        




        if (_clear >= Code)
        {
            LockFlag = 0;
        }

        // The ChildPanel is created under Canvas, then reparented with worldPositionStays false so
        // its local placement applies inside this panel.
        GameObject canvas = GameObject.Find("Canvas");
        ChildPanel _cp = ChildPanel.Add(0,0,0, Code, LockFlag, canvas.transform, 1f, "Sprites/RareMon_Lst/");
        _cp.transform.SetParent(gameObject.transform, false);

    }
	
	// Update is called once per frame
	void Update () {
    }

	public static PanelIL Add (float x, float y, float z, int Code, int Lock, Transform parent, float _scale)
    {
        _prefab = GetPrefab (_prefab, "PanelIL");
		Vector3 P1;
		P1.x = x;
		P1.y = y;
		P1.z = z;

        Obj1 = CreateInstance<PanelIL>(_prefab, parent, P1);
        Vector3 _scaleV;
        _scaleV = Obj1.transform.localScale;
        _scaleV.x = _scale;
        _scaleV.y = _scale;
        Obj1.transform.localScale = _scaleV;

        ChildPanel _cp = ChildPanel.Add(0,0,0, Code, Lock, parent,1f, "Sprites/RareMon_Lst/");
        _cp.transform.SetParent(Obj1.transform, false);

        // Code and LockFlag are stored after the ChildPanel is made, which takes the arguments
        // directly.
        Obj1.Code = Code;
       
        Obj1.LockFlag = Lock;
        return (Obj1);
    }

    public void Downed()
    {
        TapSoundSources.Add(0f, 0f, 0f);
    }
	public void Upped()
	{
		// LockFlag 1 means locked, and a release then does nothing.
		if(LockFlag == 1) return;
        Active = 1;
	}
	public int GetActive()
	{
		return(Active);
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
		// Passes Code - 1 to DetailMgr, so code 1 maps to detail 0.
		DetailMgr.SetCode(Code - 1);
	}

}
