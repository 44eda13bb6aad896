/*
 * Two seven-step dials: each SetPanel call advances one dial, wrapping from 6 to 0, and shifts its
 * display texture by a seventh of its width per step.
 */
using UnityEngine;

public class Stage10Manager : MonoBehaviour
{
	public GameObject[] displays;

	private GameManager manager;

	private int[] nowFlag = new int[2];
	private float[] displayMove = {0f, 0.14285f, 0.28571f, 0.42857f, 0.57142f, 0.71428f, 0.85714f};

	void Start ()
	{
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}


	public void SetPanel(int pos)
	{
		nowFlag[pos]++;

		if(nowFlag[pos] > 6)
		{
			nowFlag[pos] = 0;
		}

		displays[pos].renderer.material.mainTextureOffset = new Vector2(displayMove[nowFlag[pos]],0);

		// Checked after every press, so only the reading 3 on dial 0 and 5 on dial 1 opens the
		// door.
		if(nowFlag[0] == 3 && nowFlag[1] == 5)
		{
			manager.SetDoorOpen();
		}
	}

}
