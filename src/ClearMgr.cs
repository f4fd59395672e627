/*
 * Sets up the clear screen. It loads the background sprites, maps the stage into 1 to 20, shows
 * the background and the "STAGE n" title, and resets the shared STEP to 1. CharactarC later moves
 * STEP to 3 and 4 as its fades finish.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ClearMgr : MonoBehaviour {
    public static int Stage;//ステージ番号
    public Text ScrName;//画面名
    public Sprite BG1;//背景名
    public static string _ScrName;//画面名
    public static int  SorD;//S or D
    public static int DetailLog;//詳細

    public string _path="Sprites/Stage_Bk/";
    public Sprite[] images;

    //ステップ関係
    public static int STEP = 1;

    // Use this for initialization
    void Start ()
    {
        images = Resources.LoadAll<Sprite>(_path);

        //　ステージ番号と31-40ステージというのがあったのでその調整
        int stageNo;

        if (Stage>20) {
            stageNo = Stage - 20;
        } else {
            stageNo = Stage;
        }

        Alignment();//背景

        //画面名
        _ScrName="STAGE "+stageNo.ToString();
        ScrName.text=_ScrName;
        //ステップは１へ
        STEP = 1;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    public void Alignment()
    {
		//　ステージ番号と31-40ステージというのがあったのでその調整
        int stageNo,_BGIndex;

        if( Stage > 20 )
        {
            stageNo=Stage - 20;
        }
        else
        {
            stageNo=Stage;
        }

        // Two stages share a background: stages 1 and 2 use 0, 3 and 4 use 1, and stage 23 maps to
        // 3, giving 1.
        _BGIndex=(stageNo-1)/2;

        // An object named "BackStage" must be in the scene.
        GameObject _BGObj= GameObject.Find("BackStage");
        Image _BG = _BGObj.GetComponent<Image>();
        _BG.sprite=images[_BGIndex];

    }
    public void Alignment01()
    {
        //現在化では不使用
    }
}
