using UnityEngine;

/// <summary>
/// Base of the objects made from a prefab (Lock, Panel, Monster); each caller keeps its prefab in a
/// static and hands it back, so it is loaded from Resources only once.
/// </summary>
public class Token : MonoBehaviour
{
		public static GameObject GetPrefab (GameObject prefab, string name)
		{
				if (prefab == null) {
						prefab = Resources.Load<GameObject> ("Prefabs/" + name);
				}
				return prefab;
		}

		public static T CreateInstance<T> (GameObject prefab, Vector3 pos, float x, float y) where T : Component
		{
				GameObject obj = Instantiate (prefab);
				obj.transform.position = pos;
				return obj.GetComponent<T> ();
		}
}
