/*
 * Runs a timed three-button puzzle. A press starts a countdown from time, and each sword gets the
 * remaining fraction every frame. When the countdown runs out, every button, sword and flag is
 * reset. All three flags at 1 opens the door.
 */
using UnityEngine;

public class Stage08Manager : MonoBehaviour {

	public float time;
	public Stage08Button[] buttons;
	public Stage08Sword[] swords;
	
	private float nowTime;
	
	private GameManager manager;
	
	private bool isPlayButton;
	
	private int[] nowFlag = new int[3]; 
	
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent < GameManager >();
		nowTime = time;
	}
	
	void Update () {
		if( isPlayButton ){
			nowTime -= Time.deltaTime;
			if( nowTime < 0 ){
				ResetSword();
			}else{
				foreach( Stage08Sword sword in swords ){
					// With time 10 and 2.5 seconds left, each sword gets 0.25.
					sword.SetTime( nowTime / time );
				}
			}
		}
	}
	
	void ResetSword(){
		isPlayButton = false;
		nowTime = time;
		foreach( Stage08Button btn in buttons ){
			btn.Reset();
		}
		foreach( Stage08Sword sword in swords ){
			sword.Reset();
		}
		nowFlag[0] = 0; nowFlag[1] = 0; nowFlag[2] = 0;
	}
	
	public void SetPanel( int pos, int flag ){
		nowFlag[pos] = flag;
		isPlayButton = true;
		if( nowFlag[0] == 1 && nowFlag[1] == 1 && nowFlag[2] == 1 ){
			manager.SetDoorOpen();
		}
	}
}
