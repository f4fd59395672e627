/*
 * Page indicator dot that shows ON when ok is 0 and OFF otherwise. Start hides it until the
 * Start2nd preference is set; otherwise it flips ok once when SelectUra.SwipedUra is 0, then
 * draws. ChangeOk flips and redraws.
 */
using UnityEngine;
using UnityEngine.UI;
//黒丸

public class PointSwitch : MonoBehaviour
{
    public int Sw;                      //スイッチが押されているかの変数
    public Sprite ON;                   //スプライト黒マル
    public Sprite OFF;                  //スプライト白マル
    public int ok;

    void Start()                                          //初期化処理
    {
        // With Start2nd at 0 the dot is made fully transparent, drawing is skipped and the
        // inspector sprite stays.
        int _2nd = PlayerPrefs.GetInt("Start2nd", 0);
        if (_2nd == 0)
        {
            Image _img = gameObject.GetComponent<Image>();
            Color _col = _img.color;
            _col.a = 0f;
            _img.color = _col;
            return;
        }
        else if (SelectUra.SwipedUra == 0)
        {
            Change();
        }   
        ShowPoint();
    }
    /// <summary>
    /// Toggles ok between 0 and 1; any other value becomes 0.
    /// </summary>
    public void Change()
    {
        if (ok == 0)
        {
            ok = 1;
        }
        else
        {
            ok = 0;
        }
    }
    /// <summary>
    /// Flips ok and redraws at once, so the sprite always matches the new value.
    /// </summary>
    public void ChangeOk()
    {
        Change();
        ShowPoint();
    }
    void ShowPoint()
    {
            if (ok == 0)
            {
                SetSprite(ON);
                            }
            else
            {
                SetSprite(OFF);
            }

    }

    private void SetSprite(Sprite sp)                     //スプライトセッティング
    {
        Image image = gameObject.GetComponent<Image>();
        image.sprite = sp;
    }

    void Update()
    {
     
    }
}
