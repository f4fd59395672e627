/*
 * Button handlers that play a tap sound, return to the Library scene and enlarge the button while
 * the pointer is over it.
 */
using UnityEngine;

public class DetailToLib : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void CallSound()
    {
        TapSoundSources.Add(0f, 0f, 0f);
    }
    public void GotoLib()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Library");
        // LoadScene finishes on a later frame, so this assignment still takes effect before the
        // Library scene starts.
        LibMgr.Slide = 2;
    }
    public void Enter()
    {
        Vector3 size = gameObject.transform.localScale;
        // Only x and y change, so the z scale is kept.
        size.x = 1.1f;
        size.y = 1.1f;
        gameObject.transform.localScale = size;
    }
    public void Exit()
    {
        Vector3 size = gameObject.transform.localScale;
        size.x = 1f;
        size.y = 1f;
        gameObject.transform.localScale = size;
    }
}
