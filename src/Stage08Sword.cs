using UnityEngine;

/// <summary>
/// Sets its own rotation from a time value, scaling the per-unit rotation in rot.
/// </summary>
public class Stage08Sword : MonoBehaviour
{
	public Vector3 rot;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Linear: with rot (0,90,0) and time 0.5 the angles become (0,45,0); time 0 gives zero
	/// rotation.
	/// </summary>
	public void SetTime(float time)
	{
		transform.eulerAngles = rot * time;
	}

	public void Reset()
	{
		// Tweens back to zero over one second through GoKit instead of snapping.
		transform.eulerAnglesTo(1f, Vector3.zero, false);
	}
}
