/*
 * Loads the scene named sceneName after waiting delayTime seconds, started by a click or by
 * calling NextScene.
 */
using UnityEngine;
using System.Collections;

public class UINextScene : MonoBehaviour {
	
	public	float	delayTime;
	public	string	sceneName;
	
	public void NextScene()
	{
		StartCoroutine("goNextScene");
	}
	
	IEnumerator goNextScene()
	{
		Debug.Log("Goto1");
		yield return new WaitForSeconds(delayTime);
		Debug.Log("Goto2");
		
		Application.LoadLevel(sceneName);
	}
	
	void OnClick()
	{
		NextScene();
	}
}
