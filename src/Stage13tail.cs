using UnityEngine;

/// <summary>
/// Gives the item when something tagged Finish enters this trigger.
/// </summary>
public class Stage13tail : MonoBehaviour {

	public EscapeGetItem item;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		Debug.Log("Stage13tail:OnTriggerEnter" + other.gameObject.tag);

		// Only the Finish tag counts; every other collider is only logged.
		if(other.gameObject.tag == "Finish")
		{
			item.GetItem();
		}
	}
}
