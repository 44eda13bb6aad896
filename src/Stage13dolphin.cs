/*
 * Plays the jump animation on tap and blocks new taps for four seconds; EffectOn spawns the splash
 * sound and shows the splash effect.
 */
using UnityEngine;
using System.Collections;

public class Stage13dolphin : MonoBehaviour
{

	public GameObject splashEff;
	private bool isJump;
	private string rSeName = "se_Splash";

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnMouseDown()
	{
		if(!isJump)
		{
			gameObject.animation.Play();
			isJump = true;
			StartCoroutine(Jump());
		}
	}

	IEnumerator Jump() {
		yield return new WaitForSeconds(4f);
		isJump = false;
	}

	public void EffectOn()
	{
		GameObject se = Instantiate(Resources.Load(rSeName)) as GameObject;
		// Moves the spawned sound object to the dolphin's position so the sound plays from there.
		se.transform.position = transform.position;

		splashEff.SetActive(true);
	}
}
