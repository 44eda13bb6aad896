/*
 * Shows the jewel when the game manager says the door may open, and on the first click after that
 * plays this object's animation and clears the stage.
 */
using UnityEngine;

public class EscapeDoorControl : MonoBehaviour {
	
	public GameObject jewelObj;
	
	private GameManager manager;
	private bool isOpen;
	
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent < GameManager >();
		SetJewel();
	}
	
	void Update () {
	
	}
	
	public void SetJewel(){
		if( manager.doorOpenOk ){
			jewelObj.SetActive( true );
		}
	}
	
	void OnMouseDown(){
		if( manager.doorOpenOk == true && isOpen == false ){
			animation.Play();
			manager.StageClear();
			isOpen = true;
		}
	}
}
