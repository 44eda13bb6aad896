/*
 * Tracks three panel flags for one timed attempt: the first SetPanel call starts a countdown of
 * time seconds, and all three flags reaching 1 before it runs out opens the door through
 * GameManager.
 */
using UnityEngine;

public class Stage09Manager : MonoBehaviour
{
	public float time;
	private float nowTime;
	private GameManager manager;
	private bool isPlayButton;
	private int[] nowFlag = new int[3];

	// Use this for initialization
	void Start ()
	{
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
		nowTime = time;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(isPlayButton)
		{
			nowTime -= Time.deltaTime;

			if(nowTime < 0)
			{
				// On timeout every flag returns to 0 and the clock refills, so all three panels
				// must be set again.
				ResetSword();
			}

		}
	}

	void ResetSword()
	{
		isPlayButton = false;
		nowTime = time;
		nowFlag[0] = 0;
		nowFlag[1] = 0;
		nowFlag[2] = 0;
	}


	public void SetPanel(int pos, int flag)
	{
		nowFlag[pos] = flag;
		isPlayButton = true;

		if(nowFlag[0] == 1 && nowFlag[1] == 1 && nowFlag[2] == 1)
		{
			manager.SetDoorOpen();
		}
	}

}
