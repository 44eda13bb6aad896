using UnityEngine;

/// <summary>
/// Writes flagInput to the save key flagName whenever this object starts.
/// </summary>
public class CalneniaFlagOn : MonoBehaviour
{

	public string flagName;
	public int flagInput;

	// Use this for initialization
	void Start ()
	{
		PlayerPrefs.SetInt(flagName,flagInput);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
