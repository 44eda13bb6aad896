/*
 * A click slides the pillar to movePos and, after a wait, marks this position as 1. Reset slides
 * the pillar back to backPos and accepts clicks again only after its own wait.
 */
using UnityEngine;
using System.Collections;

public class Stage08Button : MonoBehaviour {
	
	public int panelPos;
	public GameObject pillar;
	public Vector3 movePos;
	public Vector3 backPos;
	public Stage08Manager stageManager;
	
	private float rotTime = 0.25f;
	private bool rotOk = true;
	
	private string rSeName = "se_ItemUse";
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnMouseDown(){
		if( rotOk == true ){
			Instantiate( Resources.Load( rSeName ) );
			pillar.transform.localPositionTo( rotTime, movePos );
			// Stays false after a press until the stage manager calls Reset.
			rotOk = false;
			StartCoroutine( RotAfter() );
		}
	}
	
	IEnumerator RotAfter(){
		yield return new WaitForSeconds( rotTime + 0.01f );
		stageManager.SetPanel( panelPos, 1 );
	}
	
	public void Reset(){
		pillar.transform.localPositionTo( rotTime, backPos );
		rotOk = false;
		StartCoroutine( ResetAfter() );
	}
	
	IEnumerator ResetAfter(){
		yield return new WaitForSeconds( rotTime + 0.01f );
		rotOk = true;
	}
}
