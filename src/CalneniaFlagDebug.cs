/*
 * While debugMode is on, draws two buttons that set every PlayerPrefs key listed in saveData to 1
 * (FULL OPEN) or 0 (FULL CLOSE).
 */
using UnityEngine;

public class CalneniaFlagDebug : MonoBehaviour {

	public bool debugMode;
	public string[] saveData;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		if(debugMode)
		{
			float width_max = Screen.width;
			float height_max = Screen.height;

			// Each button is a third of the screen wide and 100 pixels tall, stacked at the bottom
			// left.
			if(GUI.Button(new Rect(0,height_max - 100f,width_max/3,100f),"FULL OPEN"))
			{
				foreach(string tmp in saveData)
				{
					PlayerPrefs.SetInt(tmp,1);
				}
			}
			if(GUI.Button(new Rect(0,height_max - 200f,width_max/3,100f),"FULL CLOSE"))
			{
				foreach(string tmp in saveData)
				{
					PlayerPrefs.SetInt(tmp,0);
				}
			}
		}
	}
}
