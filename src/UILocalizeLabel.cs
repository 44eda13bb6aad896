using UnityEngine;

public class UILocalizeLabel : MonoBehaviour {
	private CalneniaLocalizeRoot root;
	private UILabel myLabel;
	
	/// <summary>
	/// These are defaults only; values set in the inspector replace them.
	/// </summary>
	public string jpText = "魔物たちよ　殺されすぎるとは何事だ\n\nまあいくらでも再生してやるがな\n\n\n\nただし無料とは言えぬ　戒めの代わりに\n\n財産の半分を納めてもらおう";
	public string enText = "Oh, Monsters, It's everything is too death. Although I'll revive plenty well. However, not to be said to be “free”. We'll have our pay half of the property instead of the commandments.";

	// Use this for initialization
	void Start ()
	{
		// Needs an object named CalneniaLocalizeRoot in the scene; the language is read once at
		// start, so later changes do not update the label.
		root = GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>();
		bool isEnglish = root.GetLocalize();
		myLabel = gameObject.GetComponent<UILabel>();
		
		if(isEnglish)
			myLabel.text = enText;
		else
			myLabel.text = jpText;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
