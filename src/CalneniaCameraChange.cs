/*
 * Moves the main camera to a fixed view when this object is tapped, and ignores further taps until
 * SetCameraBack clears nowDisplay. Start finds EscapeCameraControl on the object named Main
 * Camera. Update turns each new touch into a raycast and sends OnMouseDown to whatever is hit; on
 * this object that calls ChangeCamera with the target position and rotation.
 */
using UnityEngine;


public class CalneniaCameraChange : MonoBehaviour {
	
	public Vector3 toPosition;
	public Vector3 toRotaion;
	private bool nowDisplay;
	private EscapeCameraControl mainCamera;
	
	// Use this for initialization
	void Start () {
		GameObject cameraObj = GameObject.Find("Main Camera");
		mainCamera = cameraObj.GetComponent<EscapeCameraControl>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// While a view is shown, touches are not checked at all.
		if(!nowDisplay)
		{
			CheckTouch();
		}
		
	}
	
	protected virtual void CheckTouch () {
        if(Input.touchCount==0) {
            return;
        }
        
        Touch touch = Input.GetTouch(0);
        
        if(touch.phase == TouchPhase.Began) {
			var hitPoint = touch.position;
			RaycastHit hit;
 
	        Ray ray = Camera.main != null ? Camera.main.ScreenPointToRay(hitPoint) : new Ray();
	        
	        if(Camera.main == null) {
	             ray = Camera.current.ScreenPointToRay(hitPoint);
	        }
	        
	        // サーフェイスにレイを飛ばす
	        if (Physics.Raycast(ray, out hit)) {
	        	
				hit.transform.gameObject.SendMessage("OnMouseDown");
	        }
        }
    }
	
	public void OnMouseDown()
	{
		if(!nowDisplay)
		{
			nowDisplay = true;
			// Also passes the camera's current yaw in degrees and this object to ChangeCamera.
			mainCamera.ChangeCamera(toPosition, toRotaion, mainCamera.transform.rotation.eulerAngles.y, gameObject);
		}
	}
	
	public void SetCameraBack()
	{
		nowDisplay = false;
	}
}
