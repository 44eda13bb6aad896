/*
 * Saves a fixed preference on click. OnClick calls SetPref, which stores the pref text under
 * prefName as an int, a float or a string, as chosen by formatName.
 */
using UnityEngine;

public enum FormatName
{
	Int,
	Float,
	String
}

public class UIButtonSetPrefs : MonoBehaviour {
	public FormatName	formatName;
	public string prefName;
	public string pref;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		SetPref();
	}
	
	void SetPref()
	{
		if(formatName == FormatName.Int)
		{
			int prefInt = 0;
			// If pref fails to parse, the exception is swallowed and nothing is saved; for
			// example, "1.5" with Int writes no value.
			try
			{
				prefInt = int.Parse(pref);
				PlayerPrefs.SetInt( prefName, prefInt);
			}
			catch
			{
			}
		}
		else if(formatName == FormatName.Float)
		{
			float prefFloat = 0;
			try
			{
				prefFloat = float.Parse(pref);
				PlayerPrefs.SetFloat( prefName, prefFloat);
			}
			catch
			{
			}
		}
		else if(formatName == FormatName.String)
		{
			PlayerPrefs.SetString( prefName, pref );
		}
	}
}
