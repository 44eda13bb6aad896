/*
 * On the first tap, plays a sound, shows the display and starts stepping its texture offset by 0.2
 * every quarter second; later taps are ignored.
 */
using UnityEngine;

public class Stage11display : MonoBehaviour {

	public GameObject display;
	private bool isAnimOn;
	private float texPosX;
	private float animTime = 0.25f;

	private string rSeName = "se_ItemUse";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(isAnimOn)
		{
			animTime -= Time.deltaTime;
			if(animTime < 0)
			{
				texPosX += 0.2f;
				display.renderer.material.mainTextureOffset = new Vector2(texPosX,0);
				// The timer refills to 0.25 instead of carrying over the overshoot.
				animTime = 0.25f;
			}
		}
	}

	void OnMouseDown()
	{
		if(!isAnimOn)
		{
			Instantiate(Resources.Load(rSeName));
			display.SetActive(true);
			isAnimOn = true;
		}
	}
}
