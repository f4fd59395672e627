/*
 * Shares the current stage's image with a fixed message through SocialConnector.Share. SelectMgr
 * sets Stage each frame a panel is chosen (1–40). CallSNS runs ShareStage, which waits for
 * CopyStageImage to set path before sharing. On Android the image is read out of the packaged
 * assets and written to persistent storage, and path points at that copy. On iPhone path points
 * into streaming assets, and on other platforms path keeps its earlier value, empty at first.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using System.IO;

//共有
namespace SocialConnector{
	public class SNS_Connect : MonoBehaviour
	{
	

		//Read()のための何か
		private System.IO.TextReader reader;



		private string path = string.Empty;
		private string message = "レアモンが見つからない…。\n誰か探して見て!\n#レアモン #間違い探し \nhttps://share.example/rare";

		public int Stage = -1;


		void Start(){
			
		}



		private IEnumerator CopyStageImage()
		{
			// D2 pads the number to two digits, so 5 gives "Stage05.png", 25 gives "Stage25.png"
			// and -1 gives "Stage-01.png".
			string stageNo = Stage.ToString ("D2");
			//Android の場合
			if (Application.platform == RuntimePlatform.Android) {
				path = "jar:file://" + Application.dataPath + "!/assets/Stage" + stageNo + ".png";
				UnityEngine.WWW www = new UnityEngine.WWW(path);
				//待機
				yield return www;
				//バイナリを書き出し
				path = Application.persistentDataPath + "/Stage" + stageNo + ".png";
				File.WriteAllBytes (path, www.bytes);
			}


			//iOS の場合
			else if (Application.platform == RuntimePlatform.IPhonePlayer) {
				//path が ローカルファイルの絶対パス
				path = Application.streamingAssetsPath + "/Stage" + stageNo + ".png";
				//ファイルを読み取り
				System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open,System.IO.FileAccess.Read);
				this.reader = new System.IO.StreamReader(path);
				file.Close ();
				this.reader.Close ();

				yield return new WaitForSeconds(0.0f);
			}
		} 


		public void CallSNS(){
			StartCoroutine(ShareStage());
		}

		public void CallSound(){
			//TapSoundなる
			TapSoundSources.Add(0,0,0);
		}

		IEnumerator ShareStage()
		{
			// Waiting on the nested coroutine ensures path is set, and on Android written, before
			// Share reads it.
			yield return StartCoroutine(CopyStageImage());
			SocialConnector.Share(message,string.Empty,path);
		}

		public void SetStage(int _stage){
			Stage = _stage;
		}

		public void Enter(){
			Vector3 pos;
			pos = this.gameObject.transform.localScale;
			pos.x = 1.1f;
			pos.y = 1.1f;
			this.gameObject.transform.localScale = pos;
		}
		public void Exit(){
			Vector3 pos;
			pos = this.gameObject.transform.localScale;
			pos.x = 1f;
			pos.y = 1f;
			this.gameObject.transform.localScale = pos;
		}
	}
}
