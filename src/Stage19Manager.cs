/*
 * Runs the final wall scene: BonbeOn shows the bonbe object, WallDestroy plays an explosion sound
 * and swaps the intact wall for the broken one, and a tap after that starts the ending.
 */
using UnityEngine;
using System.Collections;

public class Stage19Manager : MonoBehaviour
{
	public GameObject bonbe;
	public GameObject wallNormal;
	public GameObject wallDestroy;
	public GameObject effect;
	public GameObject camera;
	public GameObject ui;
	public Animation wipe;


	private bool isWallDestroy;

	private string rSeName = "se_Explosion";

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}


	public void BonbeOn()
	{
		bonbe.SetActive(true);
	}

	public void WallDestroy()
	{
		Instantiate(Resources.Load(rSeName));
		bonbe.SetActive(false);
		wallNormal.SetActive(false);
		wallDestroy.SetActive(true);
		effect.SetActive(true);
		isWallDestroy = true;
	}

	/// <summary>
	/// The flag is cleared after the first tap, so the ending starts only once.
	/// </summary>
	void OnMouseDown()
	{
		if(isWallDestroy)
		{
			StartEnding();
			isWallDestroy = false;
		}
	}

	public void StartEnding()
	{
		ui.SetActive(false);
		camera.animation.Play();
		PlayerPrefs.SetInt("stageClear",20);
		StartCoroutine(AfterEnding());
	}

	/// <summary>
	/// The wipe starts 5.5 s after the camera animation begins and the ending scene loads 0.5 s
	/// later, about 6 s after the tap.
	/// </summary>
	IEnumerator AfterEnding() {
		yield return new WaitForSeconds(5.5f);
		wipe.Play("wipe_in");
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("ending");
	}
}
