/*
 * On click, opens an Android share intent with the tex image, the Android link and an app name
 * chosen by system language.
 */
using UnityEngine;

public class UIShareButton : MonoBehaviour {

	public string appName;
	public string appNameEn;
	public string urlEnglish;
	public string urlJapan;
	public string urlAndroid;

	public Texture2D tex;

	string pic;

	//相片的路径
	string imagePath{
		get{
			return Application.persistentDataPath+"/screenshot.png";
		}
	}

	void Start () {
	
	}

	void Update () {
	
	}


	//分享！
	public bool isCapture;
	void Share()
	{
		if(true == isCapture){
			Application.CaptureScreenshot("screenshot.png");
			pic = imagePath;
		}
		// Every language except Japanese gets the English name, so French shares appNameEn
		// followed by urlAndroid.
		if("Japanese" != Application.systemLanguage.ToString())
		{
			AndroidSocialGate.StartShareIntent(appNameEn, appNameEn+" "+urlAndroid, tex, string.Empty);
		} else 
		{
			AndroidSocialGate.StartShareIntent(appName, appName+" "+urlAndroid, tex, string.Empty);
		}
	}

	void OnClick () {
		Share ();
	}
}
