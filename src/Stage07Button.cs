/*
 * A click slides the pillar to movePos. After the wait, the effect is shown and this position is
 * marked as 1 in the stage manager.
 */
using UnityEngine;
using System.Collections;

public class Stage07Button : MonoBehaviour {
	
	public int panelPos;
	public GameObject pillar;
	public Vector3 movePos;
	public GameObject mouseEff;
	public Stage07Manager stageManager;
	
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
			rotOk = false;
			StartCoroutine( RotAfter() );
		}
	}
	
	IEnumerator RotAfter(){
		yield return new WaitForSeconds( rotTime + 0.01f );
		mouseEff.SetActive( true );
		// rotOk is never set back to true, so each button reports only once.
		stageManager.SetPanel( panelPos, 1 );
	}
}
