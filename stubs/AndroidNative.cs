// Stand-in for the Android Native plugin's share intent: no share sheet here; it keeps what was
// shared, so it can be read.
using UnityEngine;

public static class AndroidSocialGate
{
	public static string sharedCaption, sharedMessage;
	public static Texture2D sharedTexture;

	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern)
	{
		sharedCaption = caption;
		sharedMessage = message;
		sharedTexture = texture;
	}
}
