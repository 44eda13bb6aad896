/*
 * Records the state of each of four pillars and opens the door when they read 2, 0, 2, 0. The
 * starting value 9 matches neither 2 nor 0, so every pillar must be set first.
 */
using UnityEngine;

public class Stage06Manager : MonoBehaviour {

	private GameManager manager;
	
	private int[] nowFlag = { 9, 9, 9, 9 }; 
	//2,0,2,0
	
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent < GameManager >();
	}
	
	void Update () {
	
	}
	
	public void SetPanel( int pos, int flag ){
		nowFlag[pos] = flag;
		if( nowFlag[0] == 2 && nowFlag[1] == 0 && nowFlag[2] == 2 && nowFlag[3] == 0 ){
			manager.SetDoorOpen();
		}
	}
}
