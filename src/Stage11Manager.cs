/*
 * Scores a tap sequence over three buttons: each tap that continues the back-and-forth run
 * 0,1,2,1,0,1,2 adds one to nowLine, any other tap resets it, and six in a row opens the door.
 */
using UnityEngine;

public class Stage11Manager : MonoBehaviour
{
	public GameObject display;
	private GameManager manager;
	private int nowLine;
	/// <summary>
	/// oldPos[0] is the latest tap and oldPos[1] the one before; both start at 0, so the first tap
	/// never scores, but 1 then 2 scores on the second tap.
	/// </summary>
	private int[] oldPos = new int[2];

	private float[] displayMove = {0f, 0.14285f, 0.28571f, 0.42857f, 0.57142f, 0.71428f, 0.85714f};

	// Use this for initialization
	void Start ()
	{
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}

	public void SetPanel(int pos)
	{
		if(nowLine < 6)
		{
			if(pos == 0)
			{
				if(oldPos[0] == 1 && oldPos[1] == 2)
				{
					nowLine++;
				}
				else
				{
					nowLine = 0;
				}
			}
			else if(pos == 1)
			{
				if(oldPos[0] == 2 && oldPos[1] == 1)
				{
					nowLine++;
				}
				else if(oldPos[0] == 0 && oldPos[1] == 1)
				{
					nowLine++;
				}
				else
				{
					nowLine = 0;
				}
			}
			else if(pos == 2)
			{
				if(oldPos[0] == 1 && oldPos[1] == 0)
				{
					nowLine++;
				}
				else
				{
					nowLine = 0;
				}
			}

			oldPos[1] = oldPos[0];
			oldPos[0] = pos;
		}

		display.renderer.material.mainTextureOffset = new Vector2(displayMove[nowLine],0);
		if(nowLine > 5)
		{
			manager.SetDoorOpen();
		}
	}
}
