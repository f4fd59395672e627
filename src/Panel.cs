/*
 * World-space panel spawned from the "Panel" prefab. A click raises Active to 1 unless Code is -1,
 * and other code polls GetActive and lowers it again with SetActive. The last panel and lock made
 * by AddWithL or AddWithoutL stay in static fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Panel : Token {
	public int Code;
	public int Mode;
	public int LockFlag = 1;
	public int Active = -1;
	private static Panel Obj1;
	private static Lock Obj2;
	public Panel() { }
	void Start () {
		Active = -1;

	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Leaves Code at its default of 0.
	/// </summary>
	public static Panel Add (float x, float y, float z) {
		_prefab = GetPrefab (_prefab, "Panel");
		Vector3 P1;
		P1.x = x;
		P1.y = y;
		P1.z = z;

		return (CreateInstance<Panel> (_prefab, P1, 0.0f,0.0f));
	}
	public static Panel Add (float x, float y, float z, int Code) {
		_prefab = GetPrefab (_prefab, "Panel");
		Vector3 P1;
		P1.x = x;
		P1.y = y;
		P1.z = z;

		Panel _panel = CreateInstance<Panel> (_prefab, P1, 0.0f,0.0f);
		_panel.Code = Code;
		return (_panel);
	}

	public static Panel AddWithL (float x, float y, float z) {
		_prefab = GetPrefab (_prefab, "Panel");
		Vector3 P1;
		P1.x = x;
		P1.y = y;
		P1.z = z;
		
		Obj1 = CreateInstance<Panel> (_prefab, P1, 0.0f,0.0f);
		// The Lock is placed at z - 1 and parented to the panel, so it moves with it.
		Obj2 = Lock.Add (x,y,z-1);
		Obj2.transform.parent = Obj1.transform;
		return(Obj1);
	}
	public static Panel AddWithoutL (float x, float y, float z) {
		_prefab = GetPrefab (_prefab, "Panel");
		Vector3 P1;
		P1.x = x;
		P1.y = y;
		P1.z = z;

		Obj1 = CreateInstance<Panel> (_prefab, P1, 0.0f,0.0f);
		return(Obj1);
	}

	public void OnMouseDown()
	{
		// Code -1 marks a locked panel, which ignores clicks.
		if(Code == -1)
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
	/// <summary>
	/// Loads the Detail scene and hands this panel's Code to DetailMgr.
	/// </summary>
	private void GotoDetail()
	{
		Debug.Log("GOTO DETAIL");
		Application.LoadLevel("Detail");
		DetailMgr.SetCode(Code);
	}

private static GameObject _prefab = null;
}
