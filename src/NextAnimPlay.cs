using UnityEngine;

public class NextAnimPlay : MonoBehaviour
{
	public	string[]	nextAnim;

	// Use this for initialization
	void Start ()
	{
		foreach(string anim in nextAnim)
		{
			// Each clip waits for the ones before it to finish, so the array order is the playback
			// order.
			animation.PlayQueued(anim, QueueMode.CompleteOthers);
		}
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
