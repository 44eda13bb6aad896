using UnityEngine;

/// <summary>
/// Three pillars each in a quarter-turn state 0 to 3; the box opens at 0, 3, 2.
/// </summary>
public class Stage14Manager : MonoBehaviour {

	public Stage14Box boxObj;

	private GameManager manager;


	/// <summary>
	/// Starts at 9, a value no pillar reports, so the box stays shut until every pillar has been
	/// turned.
	/// </summary>
	private int[] nowFlag = {9,9,9};


	// Use this for initialization
	void Start ()
	{
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// pos must be 0 to 2.
	/// </summary>
	public void SetPanel(int pos, int flag)
	{
		nowFlag[pos] = flag;

		if(nowFlag[0] == 0 && nowFlag[1] == 3 && nowFlag[2] == 2)
		{
			boxObj.BoxOpen();
		}
	}
}
