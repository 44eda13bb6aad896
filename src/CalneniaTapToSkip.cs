using UnityEngine;

/// <summary>
/// A tap or click release loads nextScene.
/// </summary>
public class CalneniaTapToSkip : MonoBehaviour {

	public string nextScene;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonUp(0))
		{
			Application.LoadLevel(nextScene);
		}
	}
}
