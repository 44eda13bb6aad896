using UnityEngine;

/// <summary>
/// Jewel that can be caught by the stop button only while isStopOK is true.
/// </summary>
public class Stage09jewel : MonoBehaviour {
	public Vector3 startPos;
	public Vector3 startRot;
	public GameObject getJewel;

	public Stage09ButtonStart startButton;

	private bool isStopOK;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// SetOK and SetNG mark the window in which a stop tap succeeds.
	/// </summary>
	public void SetOK()
	{
		isStopOK = true;
	}

	public void SetNG()
	{
		isStopOK = false;
	}

	/// <summary>
	/// A tap inside the window shows the collected jewel and destroys this object; outside it does
	/// nothing.
	/// </summary>
	public void TapSwitch()
	{
		if(isStopOK)
		{
			getJewel.SetActive(true);
			Destroy(gameObject);
		}
	}

	public void MoveStart()
	{
		animation.Play();
	}

	/// <summary>
	/// Stops the animation, returns to startPos and startRot, reopens the start button and closes the
	/// stop window.
	/// </summary>
	public void Reset()
	{
		animation.Stop();
		transform.localPosition = startPos;
		transform.localEulerAngles = startRot;
		startButton.Reset();
		isStopOK = false;
	}

}
