using UnityEngine;

public class calneniaScreenCapture : MonoBehaviour {
	public int captureSize;
	
	// Use this for initialization
	void Start () {
		// Kept across scene loads so the C key captures in every scene.
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.C))
		{
			// captureSize is the supersize factor, multiplying the screen resolution of the saved
			// image.
			Application.CaptureScreenshot(System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".png", captureSize);
		}
	}
}
