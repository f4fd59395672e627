/*
 * Drives a hint sheet panel. HintSheetShow hands this component to the GMA_Script found at Start
 * and asks that script to show a reward. GetReward moves the sheet to the origin and then lays out
 * its four child elements with vertical positions chosen by MainMgr.Stage. HintSheetHide parks the
 * sheet at x = -1000. Start must run before HintSheetShow, because _gma is only set there.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintSheet : MonoBehaviour
{

	public GMA_Script _gma;



	// Use this for initialization
	void Start ()
	{
		// Start depends on a scene object named exactly GMA(Clone). If Find returns null, the
		// GetComponent call throws and _gma stays unset.
		GameObject gma = GameObject.Find ("GMA(Clone)");
		
		_gma = gma.transform.GetComponent<GMA_Script> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void HintSheetShow ()
	{
		_gma.SetHintSheet (this);
		_gma.ShowReward ();
	}

	public void GetReward ()
	{
		Vector3 pos = gameObject.transform.position;
		// Only x and y are reset, so the sheet keeps its z depth.
		pos.x = 0f;
		pos.y = 0f;
		gameObject.transform.position = pos;
		

		// The children are placed in world space, so this must come after the sheet moves. Moving
		// the sheet afterwards would carry them off the computed positions.
		SetHintSheetPos ();
	}

	public void HintSheetHide ()
	{
		Vector3 pos = gameObject.transform.position;
		pos.x = -1000f;
		pos.y = 1.0f;
		gameObject.transform.position = pos;
	}

	private void SetHintSheetPos ()
	{

		// Every call looks up Canvas/HintSheet and its four children by name. A renamed or missing
		// child gives a null Transform, and the position reads below then throw.
		Transform canvas = GameObject.Find ("Canvas").transform;
		Transform sheet = canvas.Find ("HintSheet");
		Transform sub01 = sheet.Find ("HintSheetSub01");
		Transform sub02 = sheet.Find ("HintSheetSub02");
		Transform toziru = sheet.Find ("Toziru");
		Transform hintMes = sheet.Find ("HintMes");
		
		// Vector3 is a value type, so these are copies. Each case changes only y and keeps the
		// current x and z.
		Vector3 sub01Pos = sub01.position;
		Vector3 sub02Pos = sub02.position;
		Vector3 toziruPos = toziru.position;
		Vector3 hintMesPos = hintMes.position;

		// Stages 1 to 40 set fixed y values. In every case but stage 4, sub02 sits 16 below sub01
		// (stage 1: 7 and -9), and hintMes is usually toziru + 1.5. A stage with no case keeps the
		// current positions, which are still scaled below.
		switch (MainMgr.Stage) {

		case 1:
				sub01Pos.y = 7;
				sub02Pos.y = -9;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 2:
				sub01Pos.y = 10.5f;
				sub02Pos.y = -5.5f;
				toziruPos.y = -3;
				hintMesPos.y = -1.5f;
				break;

		case 3:
				sub01Pos.y = 10;
				sub02Pos.y = -6;
				toziruPos.y = -2;
				hintMesPos.y = -0.5f;
				break;

		case 4:
				sub01Pos.y = 5.5f;
				sub02Pos.y = -9.5f;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;
				
		case 5:
				sub01Pos.y = 9;
				sub02Pos.y = -7;
				toziruPos.y = -3.5f;
				hintMesPos.y = -2.0f;
				break;

		case 6:
				sub01Pos.y = 8;
				sub02Pos.y = -8;
				toziruPos.y = -4.2f;
				hintMesPos.y = -3;
				break;

		case 7:
				sub01Pos.y = 6.5f;
				sub02Pos.y = -9.5f;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 8:
				sub01Pos.y = 7;
				sub02Pos.y = -9;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;
				
		case 9:
				sub01Pos.y = 9;
				sub02Pos.y = -7;
				toziruPos.y = -3.5f;
				hintMesPos.y = -2.0f;
				break;

		case 10:
				sub01Pos.y = 9;
				sub02Pos.y = -7;
				toziruPos.y = -4;
				hintMesPos.y = -2.5f;
				break;
				
		case 11:
				sub01Pos.y = 9;
				sub02Pos.y = -7;
				toziruPos.y = -4;
				hintMesPos.y = -2.5f;
				break;

		case 12:
				sub01Pos.y = 7.5f;
				sub02Pos.y = -8.5f;
				toziruPos.y = 2.4f;
				hintMesPos.y = 3.7f;
				break;
				
		case 13:
				sub01Pos.y = 10;
				sub02Pos.y = -6;
				toziruPos.y = -3.5f;
				hintMesPos.y = -2.0f;
				break;

		case 14:
				sub01Pos.y = 8;
				sub02Pos.y = -8;
				toziruPos.y = -4.2f;
				hintMesPos.y = -3;
				break;

		case 15:
				sub01Pos.y = 9;
				sub02Pos.y = -7;
				toziruPos.y = -4;
				hintMesPos.y = -2.5f;
				break;

		case 16:
				sub01Pos.y = 6.5f;
				sub02Pos.y = -9.5f;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 17:
				sub01Pos.y = 6.5f;
				sub02Pos.y = -9.5f;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;
				
		case 18:
				sub01Pos.y = 10;
				sub02Pos.y = -6;
				toziruPos.y = -3;
				hintMesPos.y = -1.5f;
				break;
				
		case 19:
				sub01Pos.y = 6.5f;
				sub02Pos.y = -9.5f;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 20:
				sub01Pos.y = 10f;
				sub02Pos.y = -6;
				toziruPos.y = -3f;
				hintMesPos.y = -1.5f;
				break;
				
		case 21:
				sub01Pos.y = 10;
				sub02Pos.y = -6;
				toziruPos.y = -3.5f;
				hintMesPos.y = -2.0f;
				break;

		case 22:
				sub01Pos.y = 9;
				sub02Pos.y = -7;
				toziruPos.y = -3.5f;
				hintMesPos.y = -2.0f;
				break;
				
		case 23:
				sub01Pos.y = 6.5f;
				sub02Pos.y = -9.5f;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 24:
				sub01Pos.y = 10f;
				sub02Pos.y = -6;
				toziruPos.y = -3.5f;
				hintMesPos.y = -2.0f;
				break;
				
		case 25:
				sub01Pos.y = 6.5f;
				sub02Pos.y = -9.5f;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 26:
				sub01Pos.y = 6;
				sub02Pos.y = -10;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 27:
				sub01Pos.y = 10;
				sub02Pos.y = -6;
				toziruPos.y = -3.5f;
				hintMesPos.y = -2.0f;
				break;
				
		case 28:
				sub01Pos.y = 10;
				sub02Pos.y = -6;
				toziruPos.y = -3.5f;
				hintMesPos.y = -2.0f;
				break;

		case 29:
				sub01Pos.y = 5;
				sub02Pos.y = -11;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 30:
				sub01Pos.y = 10;
				sub02Pos.y = -6;
				toziruPos.y = -3.5f;
				hintMesPos.y = -2.0f;
				break;
				
		case 31:
				sub01Pos.y = 6;
				sub02Pos.y = -10;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 32:
				sub01Pos.y = 7;
				sub02Pos.y = -9;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 33:
				sub01Pos.y = 7;
				sub02Pos.y = -9;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;
				
		case 34:
				sub01Pos.y = 10;
				sub02Pos.y = -6;
				toziruPos.y = -3.5f;
				hintMesPos.y = -2.0f;
				break;
				
		case 35:
				sub01Pos.y = 7;
				sub02Pos.y = -9;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;
				
		case 36:
				sub01Pos.y = 6;
				sub02Pos.y = -10;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 37:
				sub01Pos.y = 7;
				sub02Pos.y = -9;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		case 38:
				sub01Pos.y = 6;
				sub02Pos.y = -10;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;
				
		case 39:
				sub01Pos.y = 10;
				sub02Pos.y = -6;
				toziruPos.y = -3.5f;
				hintMesPos.y = -2.0f;
				break;

		case 40:
				sub01Pos.y = 6;
				sub02Pos.y = -10;
				toziruPos.y = 2;
				hintMesPos.y = 3.5f;
				break;

		}

		// w is the width a 1136-high screen of this aspect would have, divided by 640. A 640x1136
		// screen gives 1; a 768x1024 screen gives 1136/1024*768 = 852, and 852/640 ≈ 1.33.
		float w = 1136f / Screen.height * Screen.width;  
		w /= 640f;
		// The whole world position is multiplied, so x and z also scale about the origin, not just
		// y.
		sub01.position = sub01Pos * w;
		sub02.position = sub02Pos * w;
		toziru.position = toziruPos * w;
		hintMes.position = hintMesPos * w;

	}


}
