/*
 * BoxOpen swaps the visible model from the closed box to the open one.
 */
using UnityEngine;

public class Stage03Box : MonoBehaviour {
	
	public GameObject openBox;
	public GameObject closeBox;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void BoxOpen(){
		openBox.SetActive( true );
		closeBox.SetActive( false );
	}
}
