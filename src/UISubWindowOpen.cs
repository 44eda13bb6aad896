/*
 * Toggles a sub window with open and close animations, and stores its state in PlayerPrefs under
 * flagName as 1 for open and 0 for closed.
 */
using UnityEngine;

public class UISubWindowOpen : MonoBehaviour {
	
	public	string	flagName;
	public	string	openAnimName;
	public	string	closeAnimName;
	public	GameObject	animObj;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void WindowOpen()
	{
		// A missing key reads as 0, so the first call opens the window.
		if( PlayerPrefs.GetInt(flagName, 0) == 0 )
		{
			animObj.animation.Play(openAnimName);
			PlayerPrefs.SetInt(flagName, 1);
		}
		else
		{
			animObj.animation.Play(closeAnimName);
			PlayerPrefs.SetInt(flagName, 0);
		}
	}
	
	/// <summary>
	/// Plays the close animation and resets the flag even when the window is already closed.
	/// </summary>
	public void WindowClose()
	{
		animObj.animation.Play(closeAnimName);
		PlayerPrefs.SetInt(flagName, 0);
	}
}
