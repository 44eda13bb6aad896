/*
 * Turns a pillar 90 degrees about Y on each tap and, once the 0.25 s turn ends, advances its face
 * value from 0 to 3 and reports it to Stage14Manager.
 */
using UnityEngine;
using System.Collections;

public class Stage14Pillar : MonoBehaviour
{

	public int panelFlag;
	public int panelPos;
	public GameObject pillar;
	public Stage14Manager stageManager;
	
	private float rotTime = 0.25f;
	private bool rotOk = true;


	private string rSeName = "se_ItemUse";


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown()
	{
		if(rotOk)
		{
			Instantiate(Resources.Load(rSeName));

			pillar.transform.eulerAnglesTo(rotTime, new Vector3(0f,pillar.transform.eulerAngles.y + 90f,0f), false);
			rotOk = false;
			StartCoroutine(RotAfter());
		}
	}

	IEnumerator RotAfter() {
		yield return new WaitForSeconds(rotTime + 0.01f);
		// Example: a panelFlag of 3 becomes 0 after the next turn, matching four quarter turns per
		// full circle.
		panelFlag++;
		if(panelFlag > 3) panelFlag = 0;
		stageManager.SetPanel(panelPos,panelFlag);
		rotOk = true;
	}
}
