using UnityEngine;

public class Stage02Manager : MonoBehaviour {
	
	public Stage02Button[] buttons;
	
	private GameManager manager;
	
	/// <summary>
	/// The flagNum of the button that must be pushed next.
	/// </summary>
	private int nowNum;
	
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent < GameManager >();
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// Buttons must be pushed in flagNum order; one out of turn resets them all.
	/// </summary>
	public void PushButton( int flagNum ){
		if( flagNum == nowNum ){
			nowNum++;
			if( nowNum == buttons.Length ){
				manager.SetDoorOpen();
			}
		}else{
			foreach( Stage02Button btn in buttons ){
				btn.Reset();
			}
			nowNum = 0;
		}
	}
}
