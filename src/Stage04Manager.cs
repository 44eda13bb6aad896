/*
 * Holds the panel number at each of three positions and opens the door whenever they read 1, 2, 3
 * in that order.
 */
using UnityEngine;

public class Stage04Manager : MonoBehaviour {

	private GameManager manager;
	
	private int[] nowFlag = { 3, 1, 2 }; 
	
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent < GameManager >();
	}
	
	void Update () {
	
	}
	
	public void SetPanel( int pos, int flag ){
		nowFlag[pos] = flag;
		if( nowFlag[0] == 1 && nowFlag[1] == 2 && nowFlag[2] == 3 ){
			manager.SetDoorOpen();
		}
	}
}
