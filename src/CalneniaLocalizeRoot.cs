using UnityEngine;

/// <summary>
/// Picks English for any system language except Japanese.
/// </summary>
public class CalneniaLocalizeRoot : MonoBehaviour
{
	//ローカライズモード
	public bool isEnglishMode;//試作用ローカライズフラグ
	private bool isEnglish;//日本語は0、英語は1


	/// <summary>
	/// Set in Awake so other scripts reading GetLocalize in Start see the result.
	/// </summary>
	void Awake()
	{
	
		if("Japanese" != Application.systemLanguage.ToString())
		{
			isEnglish = true;
		}
		else{
			isEnglish = false;
		}
		
		// The inspector flag forces English even on a Japanese system.
		if(isEnglishMode)
		{
			isEnglish = true;
		}	
	}


	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// True means English.
	/// </summary>
	public bool GetLocalize()
	{
		return isEnglish;
	}

}
