/*
 * Shows result screen objects by device language: the result voice only for Japanese, and, when
 * PlayerPrefs marks a new record, an effect plus a new record object 1.25 seconds later.
 */
using UnityEngine;
using System.Collections;

public class calneniaResultVoice : MonoBehaviour {
	public GameObject kekkaVoice;
	public GameObject newRecordJp;
	public GameObject newRecordEn;
	public GameObject effect;
	
	string language;
	
	// Use this for initialization
	void Start () {
		language = Application.systemLanguage.ToString();
		
		// The Java default locale replaces systemLanguage; "ja" becomes Japanese and any other
		// code stays as read, so every other language gets the English object.
		AndroidJavaObject localeObj = new AndroidJavaClass("java/util/Locale").CallStatic<AndroidJavaObject>("getDefault");
		language = localeObj.Call<string>("getLanguage");
		if(language == "ja")
		{
			language = "Japanese";
		}
		
		if("Japanese" == language)
			kekkaVoice.SetActive(true);
		
		if(PlayerPrefs.GetInt("calneniaNewRecord", 0) == 1)
		{
			StartCoroutine("playNewVoice");
			// The flag is cleared straight away, so each new record is shown only once.
			PlayerPrefs.SetInt("calneniaNewRecord", 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	IEnumerator playNewVoice()
	{
		yield return new WaitForSeconds(1.25f);
		
		effect.SetActive(true);
		if("Japanese" != language)
		{
			newRecordEn.SetActive(true);
		}
		else
		{
			newRecordJp.SetActive(true);
		}
	}

}
