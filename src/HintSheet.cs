using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits off screen until a rewarded ad pays out, then moves to the origin and lays out its parts
/// for the current stage.
/// </summary>
public class HintSheet : MonoBehaviour
{

	public GMA_Script _gma;



	// Use this for initialization
	void Start ()
	{
		// Needs an object named exactly "GMA(Clone)" already in the scene; if it is missing, Find
		// returns null and the next line throws.
		GameObject tmpObject = GameObject.Find ("GMA(Clone)");
		
		_gma = tmpObject.transform.GetComponent<GMA_Script> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Registers this sheet first so the ad callback can find it, then shows the rewarded ad; the
	/// sheet appears only when GetReward runs.
	/// </summary>
	public void HintSheetShow ()
	{
		_gma.SetHintSheet (this);
		_gma.ShowReward ();
	}

	/// <summary>
	/// Runs after the reward is granted: brings the sheet to x 0, y 0, then sets each child's
	/// height for the stage.
	/// </summary>
	public void GetReward ()
	{
		Vector3 pos = gameObject.transform.position;
		pos.x = 0f;
		pos.y = 0f;
		gameObject.transform.position = pos;
		

		SetHintSheetPos ();
	}

	/// <summary>
	/// x -1000 puts the sheet far outside the visible area; y 1 is reset as well, so a later
	/// GetReward must set both.
	/// </summary>
	public void HintSheetHide ()
	{
		Vector3 pos = gameObject.transform.position;
		pos.x = -1000f;
		pos.y = 1.0f;
		gameObject.transform.position = pos;
	}

	/// <summary>
	/// Child names "HintSheetSub01", "HintSheetSub02", "Toziru" and "HintMes" must match the scene
	/// hierarchy, or Find returns null and the position reads throw.
	/// </summary>
	private void SetHintSheetPos ()
	{

		Transform canvas = GameObject.Find ("Canvas").transform;
		GameObject tmp = canvas.Find ("HintSheet").gameObject;
		Transform tmpSub01 = tmp.transform.Find ("HintSheetSub01");
		Transform tmpSub02 = tmp.transform.Find ("HintSheetSub02");
		Transform tmpToziru = tmp.transform.Find ("Toziru");
		Transform tmpHintMes = tmp.transform.Find ("HintMes");
		
		Vector3 pos_ = tmpSub01.position;
		Vector3 pos2_ = tmpSub02.position;
		Vector3 pos3_ = tmpToziru.position;
		Vector3 pos4_ = tmpHintMes.position;

		// Only stages 1 to 40 have a case; any other value keeps the children's current heights,
		// and they are still scaled below.
		switch (MainMgr.Stage) {

		case 1:
				pos_.y = 7;
				pos2_.y = -9;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 2:
				pos_.y = 10.5f;
				pos2_.y = -5.5f;
				pos3_.y = -3;
				pos4_.y = -1.5f;
				break;

		case 3:
				pos_.y = 10;
				pos2_.y = -6;
				pos3_.y = -2;
				pos4_.y = -0.5f;
				break;

		case 4:
				pos_.y = 5.5f;
				pos2_.y = -9.5f;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;
				
		case 5:
				pos_.y = 9;
				pos2_.y = -7;
				pos3_.y = -3.5f;
				pos4_.y = -2.0f;
				break;

		case 6:
				pos_.y = 8;
				pos2_.y = -8;
				pos3_.y = -4.2f;
				pos4_.y = -3;
				break;

		case 7:
				pos_.y = 6.5f;
				pos2_.y = -9.5f;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 8:
				pos_.y = 7;
				pos2_.y = -9;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;
				
		case 9:
				pos_.y = 9;
				pos2_.y = -7;
				pos3_.y = -3.5f;
				pos4_.y = -2.0f;
				break;

		case 10:
				pos_.y = 9;
				pos2_.y = -7;
				pos3_.y = -4;
				pos4_.y = -2.5f;
				break;
				
		case 11:
				pos_.y = 9;
				pos2_.y = -7;
				pos3_.y = -4;
				pos4_.y = -2.5f;
				break;

		case 12:
				pos_.y = 7.5f;
				pos2_.y = -8.5f;
				pos3_.y = 2.4f;
				pos4_.y = 3.7f;
				break;
				
		case 13:
				pos_.y = 10;
				pos2_.y = -6;
				pos3_.y = -3.5f;
				pos4_.y = -2.0f;
				break;

		case 14:
				pos_.y = 8;
				pos2_.y = -8;
				pos3_.y = -4.2f;
				pos4_.y = -3;
				break;

		case 15:
				pos_.y = 9;
				pos2_.y = -7;
				pos3_.y = -4;
				pos4_.y = -2.5f;
				break;

		case 16:
				pos_.y = 6.5f;
				pos2_.y = -9.5f;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 17:
				pos_.y = 6.5f;
				pos2_.y = -9.5f;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;
				
		case 18:
				pos_.y = 10;
				pos2_.y = -6;
				pos3_.y = -3;
				pos4_.y = -1.5f;
				break;
				
		case 19:
				pos_.y = 6.5f;
				pos2_.y = -9.5f;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 20:
				pos_.y = 10f;
				pos2_.y = -6;
				pos3_.y = -3f;
				pos4_.y = -1.5f;
				break;
				
		case 21:
				pos_.y = 10;
				pos2_.y = -6;
				pos3_.y = -3.5f;
				pos4_.y = -2.0f;
				break;

		case 22:
				pos_.y = 9;
				pos2_.y = -7;
				pos3_.y = -3.5f;
				pos4_.y = -2.0f;
				break;
				
		case 23:
				pos_.y = 6.5f;
				pos2_.y = -9.5f;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 24:
				pos_.y = 10f;
				pos2_.y = -6;
				pos3_.y = -3.5f;
				pos4_.y = -2.0f;
				break;
				
		case 25:
				pos_.y = 6.5f;
				pos2_.y = -9.5f;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 26:
				pos_.y = 6;
				pos2_.y = -10;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 27:
				pos_.y = 10;
				pos2_.y = -6;
				pos3_.y = -3.5f;
				pos4_.y = -2.0f;
				break;
				
		case 28:
				pos_.y = 10;
				pos2_.y = -6;
				pos3_.y = -3.5f;
				pos4_.y = -2.0f;
				break;

		case 29:
				pos_.y = 5;
				pos2_.y = -11;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 30:
				pos_.y = 10;
				pos2_.y = -6;
				pos3_.y = -3.5f;
				pos4_.y = -2.0f;
				break;
				
		case 31:
				pos_.y = 6;
				pos2_.y = -10;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 32:
				pos_.y = 7;
				pos2_.y = -9;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 33:
				pos_.y = 7;
				pos2_.y = -9;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;
				
		case 34:
				pos_.y = 10;
				pos2_.y = -6;
				pos3_.y = -3.5f;
				pos4_.y = -2.0f;
				break;
				
		case 35:
				pos_.y = 7;
				pos2_.y = -9;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;
				
		case 36:
				pos_.y = 6;
				pos2_.y = -10;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 37:
				pos_.y = 7;
				pos2_.y = -9;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		case 38:
				pos_.y = 6;
				pos2_.y = -10;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;
				
		case 39:
				pos_.y = 10;
				pos2_.y = -6;
				pos3_.y = -3.5f;
				pos4_.y = -2.0f;
				break;

		case 40:
				pos_.y = 6;
				pos2_.y = -10;
				pos3_.y = 2;
				pos4_.y = 3.5f;
				break;

		}

		// Scales a 640x1136 design to the device's aspect ratio: on 750x1334, 1136/1334*750 is
		// about 638.7, and divided by 640 gives w of about 0.998.
		float w = 1136f / Screen.height * Screen.width;  
		w /= 640f;
		// Multiplies the whole vector, so x and z are scaled by w too, not only the stage-specific
		// y.
		tmpSub01.position = pos_ * w;
		tmpSub02.position = pos2_ * w;
		tmpToziru.position = pos3_ * w;
		tmpHintMes.position = pos4_ * w;

	}


}
