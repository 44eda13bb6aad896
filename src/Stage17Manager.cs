/*
 * Four seven-step dials advanced by SetPanel, each wrapping from 6 to 0 and shifting its display
 * texture by a seventh of its width.
 */
using UnityEngine;

public class Stage17Manager : MonoBehaviour
{
	public GameObject[] display;
	private GameManager manager;


	private float[] displayMove = {0f, 0.14285f, 0.28571f, 0.42857f, 0.57142f, 0.71428f, 0.85714f};

	private int[] nowLine = new int[4];

	// Use this for initialization
	void Start ()
	{
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	public void SetPanel(int pos)
	{
		nowLine[pos]++;

		if(nowLine[pos] > 6)
		{
			nowLine[pos] = 0;
		}

		display[pos].renderer.material.mainTextureOffset = new Vector2(displayMove[nowLine[pos]],0);
		
		// Only the exact reading 3, 6, 5, 2 opens the door, checked after every press.
		if(nowLine[0] == 3 && nowLine[1] == 6 && nowLine[2] == 5 && nowLine[3] == 2)
		{
			manager.SetDoorOpen();
		}
	}
}
