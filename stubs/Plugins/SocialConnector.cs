// Stand-in for the share-sheet plug-in (not the phone's share sheet): prints a [share] line with the
// text, the address and the image path.
using UnityEngine;

namespace SocialConnector
{
	public class SocialConnector
	{
		public static void Share (string text, string url, string textureUrl)
		{
			Engine.Say ("[share] " + text.Replace ("\n", "\\n") + " | url=" + url + " | image=" + textureUrl);
		}
	}
}
