using UnityEngine;

public class Debugger : MonoBehaviour
{
    private int k;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Plays the tap sound first, then opens the more-games page in the browser.
    /// </summary>
    public void Reset()
    {
        TapSoundSources.Add(0f, 0f, 0f);
        Application.OpenURL("http://games.example/casualgames");

    }
}
