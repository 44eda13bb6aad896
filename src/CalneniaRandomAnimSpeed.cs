using UnityEngine;

/// <summary>
/// Gives the named animation a random speed between minSpeed and maxSpeed at start.
/// </summary>
public class CalneniaRandomAnimSpeed : MonoBehaviour
{
	public string animName;
	public float minSpeed;
	public float maxSpeed;
	// Use this for initialization
	void Start ()
	{
		gameObject.animation[animName].speed = Random.Range(minSpeed,maxSpeed);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
