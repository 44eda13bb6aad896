using UnityEngine;

/// <summary>
/// Sets the target frame rate from the inspector value.
/// </summary>
public class SetFPS : MonoBehaviour {

	public int fps;
	// Use this for initialization
	void Start () {

		Application.targetFrameRate = fps;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
