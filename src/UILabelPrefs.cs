using UnityEngine;

public class UILabelPrefs : MonoBehaviour {

	public	string	saveData;	
	private UILabel label;
	
	// Use this for initialization
	void Start () {
		label = this.gameObject.GetComponent<UILabel>();
		Reset();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// Public so callers can refresh the label after the saved int changes; a missing key shows 0.
	/// </summary>
	public void Reset()
	{
		label.text = PlayerPrefs.GetInt(saveData, 0).ToString();
	}
}
