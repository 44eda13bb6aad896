using UnityEngine;

/// <summary>
/// Sets the pitch of the persistent BGM object if one exists.
/// </summary>
public class calneniaBGMPitchSet : MonoBehaviour {

	public float newPitch;
	void Start ()
	{
		// The name matches the clone made by calneniaBGMSpawn.
		GameObject objBGM = GameObject.Find ("_BGM(Clone)");
		if(objBGM!=null)
		{
			AudioSource bgm = objBGM.GetComponent<AudioSource>();
			bgm.pitch = newPitch;
		}
	}
}
