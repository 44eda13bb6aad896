using UnityEngine;

/// <summary>
/// Tapping sends panelPos to Stage11Manager as the next press in the sequence.
/// </summary>
public class Stage11Button : MonoBehaviour {

	public int panelPos;
	public Stage11Manager stageManager;

	private string rSeName = "se_ItemUse";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown()
	{
		// Spawns the sound effect prefab before passing on the press.
		Instantiate(Resources.Load(rSeName));
		stageManager.SetPanel(panelPos);
	}
}
