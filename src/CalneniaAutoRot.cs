using UnityEngine;

/// <summary>
/// Spins continuously at rot degrees per second, independent of frame rate.
/// </summary>
public class CalneniaAutoRot : MonoBehaviour
{
	public Vector3 rot;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Rotate (rot * Time.deltaTime);
	}
}
