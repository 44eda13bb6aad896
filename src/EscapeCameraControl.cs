using UnityEngine;

public class EscapeCameraControl : MonoBehaviour {
	
	public float moveTime = 0.5f;
	
	private Vector3 backPosition;
	private Vector3 backRotation;
	private GameObject callObj;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// Remembers where the camera stands, with the given yaw, and which object asked, then moves
	/// the camera to the close-up.
	/// </summary>
	public void ChangeCamera( Vector3 toPosition, Vector3 toRotation, float rotY, GameObject obj ){
		backPosition = transform.position;
		backRotation = new Vector3( transform.eulerAngles.x, rotY, transform.eulerAngles.z );
		callObj = obj;
		transform.positionTo( moveTime, toPosition );
		transform.eulerAnglesTo( moveTime, toRotation );
	}
	
	/// <summary>
	/// The back button: returns the camera and lets the close-up spot answer taps again.
	/// </summary>
	public void CameraBack(){
		if( callObj != null ){
			transform.positionTo( moveTime, backPosition );
			transform.eulerAnglesTo( moveTime, backRotation );
			callObj.SendMessage( "SetCameraBack" );
			callObj = null;
		}
	}
}
