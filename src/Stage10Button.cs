using UnityEngine;

/// <summary>
/// Tapping steps the panel at panelPos in Stage10Manager.
/// </summary>
public class Stage10Button : MonoBehaviour
{

	public int panelPos;
	public Stage10Manager stageManager;

	private string rSeName = "se_ItemUse";

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown()
	{
		// Spawns the sound effect prefab before the step.
		Instantiate(Resources.Load(rSeName));
		stageManager.SetPanel(panelPos);
	}
}
