/*
 * A one-shot start button: a tap plays a sound, slides the pillar to movePos and starts the
 * jewel's animation, then ignores taps until Reset slides the pillar back.
 */
using UnityEngine;
using System.Collections;

public class Stage09ButtonStart : MonoBehaviour {

	public Stage09jewel jewel;
	public GameObject pillar;

	public Vector3 movePos;
	public Vector3 backPos;


	private bool isTapOk = true;
	private float rotTime = 0.25f;

	private string rSeName = "se_ItemUse";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown()
	{
		if(isTapOk)
		{
			Instantiate(Resources.Load(rSeName));

			pillar.transform.localPositionTo(rotTime, movePos, false);


			if(jewel != null)
			{
				jewel.MoveStart();
			}

			isTapOk = false;
		}
	}

	public void Reset()
	{
		pillar.transform.localPositionTo(rotTime, backPos, false);



		StartCoroutine(ResetAfter());
	}

	/// <summary>
	/// Waits just past the 0.25 s slide, so taps reopen only once the pillar is back at backPos.
	/// </summary>
	IEnumerator ResetAfter() {
		yield return new WaitForSeconds(rotTime + 0.01f);
		isTapOk = true;
	}
}
