using UnityEngine;

/// <summary>
/// Plays the named animation when Menu, Escape or Home is pressed.
/// </summary>
public class CalneniaBackAnim : MonoBehaviour {

	public Animation animObj;
	public string animName;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The back button on Android reads as Escape.
		if(Input.GetKeyDown(KeyCode.Menu) || Input.GetKeyDown(KeyCode.Escape)|| Input.GetKeyDown(KeyCode.Home))
		{
			animObj.Play(animName);
		}
	
	}
}
