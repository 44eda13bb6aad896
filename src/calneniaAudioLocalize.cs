/*
 * Activates the Japanese or English audio object depending on the device language, read from the
 * Android default Locale.
 */
using UnityEngine;

public class calneniaAudioLocalize : MonoBehaviour
{
	public GameObject audioJPN;
	public GameObject audioENG;
	
	private string language;
	
	
	// Use this for initialization
	void Start ()
	{
		language = Application.systemLanguage.ToString();

		AndroidJavaObject localeObj = new AndroidJavaClass("java/util/Locale").CallStatic<AndroidJavaObject>("getDefault");
		// Overwrites the value from Application.systemLanguage, so only the Locale decides: "ja"
		// picks Japanese, every other code English.
		language = localeObj.Call<string> ("getLanguage");

		if(language == "ja")
		{
			language = "Japanese";
		}
		
		if("Japanese" != language)
		{
			audioENG.SetActive(true);
		}
		else
		{
			audioJPN.SetActive(true);
		}
	}
}
