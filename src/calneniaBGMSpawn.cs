using UnityEngine;

/// <summary>
/// Creates one BGM object kept across scene loads.
/// </summary>
public class calneniaBGMSpawn : MonoBehaviour
{
	public GameObject bgmObj;

	// Use this for initialization
	void Start ()
	{
		// Skips spawning when a clone already exists, so revisiting a scene does not double the
		// music.
		if(GameObject.Find ("_BGM(Clone)") == null )
		{
			var prefabClone = Instantiate (bgmObj) as GameObject;
			DontDestroyOnLoad(prefabClone);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
