/*
 * Turns a camera's yaw as the pointer drags sideways; a press makes the next drag record the
 * starting x and angles.
 */
using UnityEngine;

public class CalneniaSliderCamera : MonoBehaviour {
	public GameObject mainCamera;
	private	bool	isPress = false;
	private float startX = 0;
	private Vector3 offset;
	private float screenAjust = 1;

	void OnPress()
	{
		isPress = true;
	}

	void OnDrag()
	{
		if(isPress)
		{
			startX = Input.mousePosition.x;
			offset = mainCamera.transform.eulerAngles;
			isPress = false;
		}
		float moveDirection = startX - Input.mousePosition.x;
		mainCamera.transform.eulerAngles = offset + new Vector3(0, moveDirection/screenAjust, 0 );
	}
	
	// Use this for initialization
	void Start () {
		// At 640 pixels wide this is 4, so dragging 100 pixels left adds 25 degrees of yaw.
		screenAjust = 2 * (Screen.width / 320f);
	}
}
