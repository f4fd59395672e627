// Stand-in for the ad plug-in's glue (not the ad service): each call prints an [ad] line, and a
// rewarded ad that has run hands the reward to the hint sheet that was set.
using UnityEngine;

public class GMA_Script : Token
{
	public static int exist = 0;
	private static GameObject _prefab = null;
	private HintSheet _sheet;

	/// <summary>
	/// Makes the persistent ad object "GMA(Clone)".
	/// </summary>
	public static GMA_Script Add (float x, float y, float z)
	{
		_prefab = GetPrefab (_prefab, "GMA");
		GMA_Script _gma = CreateInstance<GMA_Script> (_prefab, new Vector3 (x, y, z), 0f, 0f);
		DontDestroyOnLoad (_gma.gameObject);
		return _gma;
	}

	public void StandbyBanner () { Engine.Say ("[ad] banner shown"); }

	public void StandbyRect () { Engine.Say ("[ad] rectangle loaded"); }

	public void ShowRect () { Engine.Say ("[ad] rectangle shown"); }

	public void HideRect () { Engine.Say ("[ad] rectangle hidden"); }

	public void ShowInt () { Engine.Say ("[ad] interstitial shown"); }

	public void SetHintSheet (HintSheet sheet)
	{
		_sheet = sheet;
	}

	public void ShowReward ()
	{
		Engine.Say ("[ad] rewarded shown");
		if (_sheet != null) {
			_sheet.GetReward ();
		}
	}
}
