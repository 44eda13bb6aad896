using UnityEngine;

public class GameManager : MonoBehaviour {
	
	/// <summary>
	/// The stage's number counted from 0, as in its scene name "stage00".."stage19".
	/// </summary>
	public int stageNum;
	public EscapeDoorControl door;
	public UINextScene nextScene;
	
	public bool doorOpenOk;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// The puzzle is solved: the door may open, and shows its jewel at once.
	/// </summary>
	public void SetDoorOpen(){
		doorOpenOk = true;
		door.SetJewel();
	}
	
	/// <summary>
	/// Saves stageNum + 1 as the clear count, never lowering it, so the next stage opens; then goes
	/// on to the next scene after nextScene's wait.
	/// </summary>
	public void StageClear(){
		if( PlayerPrefs.GetInt( "stageClear", 0 ) < stageNum + 1 ){
			PlayerPrefs.SetInt( "stageClear", stageNum + 1 );
		}
		nextScene.NextScene();
	}
}
