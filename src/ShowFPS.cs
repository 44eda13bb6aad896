/*
 * Measures frames per second over half-second windows of real time and writes the result to the
 * attached GUIText.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour {

	private const float INTERVAL = 0.5f;
	
	private float oldTime;
	private int frame;
	private float frameRate;
	

	void Start () {
		oldTime = Time.realtimeSinceStartup;
	}
	
	void Update () {
		frame++;
		float time = Time.realtimeSinceStartup - oldTime;
		
		if (time >= INTERVAL) {
			// Example: 31 frames counted over 0.52 s gives about 59.6.
			frameRate =  frame / time;
			guiText.text = "" + frameRate;
			oldTime = Time.realtimeSinceStartup;
			frame = 0;
		}
	}
}
