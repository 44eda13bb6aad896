using UnityEngine;

public class UIButtonReview : MonoBehaviour {
	public	string	urlEnglish;
	public	string	urlJapan;
	public	string	urlAndroid;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// NGUI sends OnClick on a tap; Review can also be called directly.
	/// </summary>
	void OnClick()
	{
		Review();
	}
	
	public void Review()
	{
		Application.OpenURL(urlAndroid);
	}
}
