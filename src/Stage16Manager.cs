/*
 * Four seven-step dials advanced by SetPanel, each wrapping from 6 to 0 and shifting its display
 * texture by a seventh; the door opens when the values fall, fall, then rise.
 */
using UnityEngine;

public class Stage16Manager : MonoBehaviour
{
	public GameObject[] display;
	private GameManager manager;

	private float[] displayMove = {0f, 0.14285f, 0.28571f, 0.42857f, 0.57142f, 0.71428f, 0.85714f};
	private int[] nowLine = new int[4];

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
		
		// Example: 5,3,1,4 opens the door; 5,3,3,4 does not, since dial 1 must exceed dial 2.
		if(nowLine[0] > nowLine[1] && nowLine[1] > nowLine[2] && nowLine[2] < nowLine[3])
		{
			manager.SetDoorOpen();
		}
	}
}
