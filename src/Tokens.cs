using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of the UI objects made from a prefab under a parent (panels, messages, the character).
/// </summary>
public class Tokens : Token
{
    public Image _Image
    {
        get { return GetComponent<Image>(); }
    }

    /// <summary>
    /// The instance goes under parent and then to the world position pos.
    /// </summary>
    public static T CreateInstance<T>(GameObject prefab, Transform parent, Vector3 pos) where T : Component
    {
        GameObject obj = Instantiate(prefab);
        obj.transform.SetParent(parent, false);
        obj.transform.position = pos;
        return obj.GetComponent<T>();
    }

    public void DestroyObj()
    {
        Destroy(gameObject);
    }
}
