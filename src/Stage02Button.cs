using UnityEngine;

/// <summary>
/// A press button that moves to pushPosition and reports its flagNum to the stage manager once per
/// press. Reset moves it back to its starting position and allows another press.
/// </summary>
public class Stage02Button : MonoBehaviour {
	
	public Stage02Manager manager;
	public int flagNum;
	public Vector3 pushPosition;
	
	private Vector3 oldPos;
	private bool isPush;
	private float moveSpeed = 0.5f;
	
	void Start () {
		oldPos = this.gameObject.transform.position;
	}
	
	void Update () {
	
	}
	
	void OnMouseDown(){
		if( isPush == false){
			this.gameObject.transform.positionTo( moveSpeed, pushPosition );
			isPush = true;
			manager.PushButton( flagNum );
		}
	}
	
	public void Reset(){
		this.gameObject.transform.positionTo( moveSpeed, oldPos );
		isPush = false;
	}
}
