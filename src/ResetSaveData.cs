using UnityEngine;

/// <summary>
/// Overwrites the save key saveName with startNum when this object starts.
/// </summary>
public class ResetSaveData : MonoBehaviour
{
	public string saveName;
	public int startNum;
	// Use this for initialization
	void Start ()
	{
		PlayerPrefs.SetInt(saveName,startNum);
	}
}
