using UnityEngine;

public class UIIpadScale : MonoBehaviour {
	public	bool	debugFlag = false;
	public	float	setScale = 1;

	// Use this for initialization
	void Start () {
		// debugFlag forces the scale in the editor or on devices that are not iPads.
		if(iPhoneSettings.model.Contains( "iPad" ) || debugFlag)
		{
			gameObject.transform.localScale = new Vector3(setScale, setScale, setScale);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
