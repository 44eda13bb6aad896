/*
 * Each click turns the pillar 90 degrees. After the wait, the pillar's state steps through 0 to 3
 * and is reported to the stage manager.
 */
using UnityEngine;
using System.Collections;

public class Stage06Pillar : MonoBehaviour {
	
	public int panelFlag;
	public int panelPos;
	public GameObject pillar;
	public Stage06Manager stageManager;
	
	private float rotTime = 0.25f;
	private bool rotOk = true;
	
	private string rSeName = "se_ItemUse";
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnMouseDown(){
		// rotOk blocks clicks until RotAfter has run, so each turn gives exactly one state step.
		if( rotOk == true ){
			Instantiate( Resources.Load( rSeName ) );
			pillar.transform.eulerAnglesTo( rotTime, new Vector3( 0, ( pillar.transform.eulerAngles.y + 90f ), 0 ) );
			rotOk = false;
			StartCoroutine( RotAfter() );
		}
	}
	
	IEnumerator RotAfter(){
		yield return new WaitForSeconds( rotTime + 0.01f );
		panelFlag++;
		if( panelFlag > 3 ) panelFlag = 0;
		stageManager.SetPanel( panelPos, panelFlag );
		rotOk = true;
	}
}
