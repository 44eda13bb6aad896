/*
 * On each enable, reads the language flag from CalneniaLocalizeRoot and deactivates the object for
 * the other language, leaving the matching one as it was.
 */
using UnityEngine;

public class UISpriteLocalize : MonoBehaviour {
	
	public	GameObject	objJPN;
	public	GameObject	objENG;
	private	string		language;
	private	CalneniaLocalizeRoot root;
	
	void OnEnable()
	{
		root = GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>();
		bool isEnglish = root.GetLocalize();
		
		if(isEnglish)
		{
			objJPN.SetActive(false);
		}
		else
		{
			objENG.SetActive(false);
		}
	}
	
	void Update () {
	
	}
	
}
