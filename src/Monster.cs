/*
 * Spawns a monster sprite from the cached "Monster01" prefab and, when clicked while MainMgr.STEP
 * is 6, moves STEP on to 7.
 */
using UnityEngine;

public class Monster : Token {
	public Sprite Monster01;
	public int Code;
	public Monster() {}
	// Use this for initialization
	void Start () {
		// Add sets Code before Start runs, so the sprite follows the code given to Add.
		Factory(Code);
	}

	// Update is called once per frame
	void Update () {
	}
	
	public static Monster Add (float x, float y, float z, int _code, float _radius) {
		_prefab = GetPrefab (_prefab, "Monster01");
		Vector3 P1;
		P1.x = x;
		P1.y = y;
		P1.z = z;
		Monster _monster = CreateInstance<Monster> (_prefab, P1, 0.0f, 0.0f);

		_monster.Code = _code;
		return(_monster);
	}
	public void OnMouseDown()
	{
		Debug.Log(name + " is clicked."+ "MainMgr.STEP="+MainMgr.STEP);
		if(MainMgr.STEP == 6){MainMgr.STEP = 7;}
	}
	public void Factory(int code)
	{
		// Only code 1 swaps in the Monster01 sprite; every other code keeps the prefab's sprite.
		switch(code)
		{
		case 1:
			SpriteRenderer _renderer = GetComponent<SpriteRenderer>();
			_renderer.sprite = Monster01;
			break;
		case 2:
			break;
		default:
			break;
		}
		return;
	}
	private static GameObject _prefab = null;
}
