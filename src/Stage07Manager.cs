/*
 * Keeps one flag for each of six positions, all starting at 0, and opens the door once every flag
 * is 1. Each call checks all six flags again.
 */
using UnityEngine;

public class Stage07Manager : MonoBehaviour {

	private GameManager manager;
	
	private int[] nowFlag = new int[6]; 
	
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent < GameManager >();
	}
	
	void Update () {
	
	}
	
	public void SetPanel( int pos, int flag ){
		nowFlag[pos] = flag;
		if( nowFlag[0] == 1 && nowFlag[1] == 1 && nowFlag[2] == 1 && nowFlag[3] == 1 && nowFlag[4] == 1 && nowFlag[5] == 1 ){
			manager.SetDoorOpen();
		}
	}
}
