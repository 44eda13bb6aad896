using UnityEngine;

/// <summary>
/// Tapping steps the panel at panelPos in Stage16Manager.
/// </summary>
public class Stage16Button : MonoBehaviour
{

	public int panelPos;
	public Stage16Manager stageManager;

	private string rSeName = "se_ItemUse";

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnMouseDown()
	{
		// Spawns the sound effect prefab before the step.
		Instantiate(Resources.Load(rSeName));
		stageManager.SetPanel(panelPos);
	}
}
