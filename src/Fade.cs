/*
 * Changes the alpha of this object's UI Image and its drawing order to act as a screen fade.
 */
using UnityEngine.UI;
using UnityEngine;

public class Fade : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void FadeOut()
    {
        Image image = gameObject.GetComponent<Image>();
        Color color = image.color;
        // Each call moves alpha by 0.1, so ten calls go from 0 to about 1. Nothing here clamps the
        // value, so GetFade lets a caller test it.
        color.a += 0.10f;
        image.color = color;
    }

    public void FadeTop()
    {
        // As the last sibling, the image is drawn over the other UI under the same parent.
        transform.SetAsLastSibling();
    }
    public float GetFade()
    {
        Image image = gameObject.GetComponent<Image>();
        Color color = image.color;

        return color.a;

    }

    public void FadeBtm()
    {
        // As the first sibling, it is drawn behind its siblings.
        transform.SetAsFirstSibling();
    }

    public void FadeIn()
    {
        Image image = gameObject.GetComponent<Image>();
        Color color = image.color;
        color.a -= 0.10f;
        image.color = color;
    }

    public void OnScr() {
        Image image = gameObject.GetComponent<Image>();
        Color color = image.color;
        color.a =1.0f;
        image.color = color;
    }

    public void OffScr() {
        Image image = gameObject.GetComponent<Image>();
        Color color = image.color;
        color.a =0.0f;
        image.color = color;
    }
}
