using UnityEngine;

/// <summary>
/// Loads sceneName when Menu, Escape or Home is pressed.
/// </summary>
public class CalneniaBackScene : MonoBehaviour
{
	public string sceneName;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Menu) || Input.GetKeyDown(KeyCode.Escape)|| Input.GetKeyDown(KeyCode.Home))
		{
			Application.LoadLevel(sceneName);
		}
	}
}
