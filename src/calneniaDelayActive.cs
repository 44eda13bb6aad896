/*
 * After delayTime seconds, sets obj active or inactive according to setFlag, which defaults to
 * true.
 */
using UnityEngine;
using System.Collections;

public class calneniaDelayActive : MonoBehaviour {

	public float delayTime;
	public GameObject obj;
	public bool setFlag = true;

	void Start () {
		StartCoroutine(DelayActive());
	}
	
	IEnumerator DelayActive() {
		yield return new WaitForSeconds(delayTime);
		obj.SetActive(setFlag);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
