using UnityEngine;

/// <summary>
/// Lock marker created from the prefab named "Lock", loaded once and cached in _prefab.
/// </summary>
public class Lock : Token
{
		// プレハブ情報
		static GameObject _prefab = null;




		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
		
		public static Lock Add (float x, float y, float z)
		{
				
				// プレハブを取得
				_prefab = Token.GetPrefab (_prefab, "Lock");
				
				Vector3 pos = new Vector3 (x, y, z);
				
				// インスタンスを作成して返す
				
				return Token.CreateInstance<Lock> (_prefab, pos, 0f, 0f);
		}

		/// <summary>
		/// Code is accepted but not used; both overloads build the same instance.
		/// </summary>
		public static Lock Add (float x, float y, float z, int Code)
		{
				
				// プレハブを取得
				_prefab = Token.GetPrefab (_prefab, "Lock");
				
				Vector3 pos = new Vector3 (x, y, z);
				
				// インスタンスを作成して返す
				
				return Token.CreateInstance<Lock> (_prefab, pos, 0f, 0f);
		}

}
