/*
 * A stop button: each tap plays a sound, presses the pillar to movePos, asks the jewel to check
 * its stop window, and then returns the pillar to backPos by itself.
 */
using UnityEngine;
using System.Collections;

public class Stage09ButtonStop : MonoBehaviour {

	public Stage09jewel jewel;
	public GameObject pillar;

	public Vector3 movePos;
	public Vector3 backPos;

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
			pillar.transform.localPositionTo(rotTime, movePos, false);
			rotOk = false;
			if(jewel != null)
			{
				jewel.TapSwitch();
			}
			// Taps stay blocked for the press (0.26 s) plus the slower return (0.51 s), about 0.77
			// s in all.
			StartCoroutine(RotAfter());
		}
	}

	IEnumerator RotAfter() {
		yield return new WaitForSeconds(rotTime + 0.01f);
		Reset();
	}

	public void Reset()
	{
		pillar.transform.localPositionTo(rotTime * 2f, backPos, false);
		rotOk = false;
		StartCoroutine(ResetAfter());
	}

	IEnumerator ResetAfter() {
		yield return new WaitForSeconds(rotTime * 2f + 0.01f);
		rotOk = true;
	}
}
