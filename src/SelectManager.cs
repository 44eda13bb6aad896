using UnityEngine;

/// <summary>
/// Builds the stage-select list at start by cloning the list prefab once per stage, giving each
/// clone its index 0 to 19 through ResetListObj, and then enabling the grid so it lays the clones
/// out.
/// </summary>
public class SelectManager : MonoBehaviour {
	
	public GameObject listObj;
	public UIGrid gridObj;
	
	private int maxLevel = 20;

	// Use this for initialization
	void Start () {
		SelectReset();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void SelectReset(){
		for( int i = 0; i < maxLevel; i++ ){
			GameObject panel = Instantiate( listObj ) as GameObject;
			panel.SendMessage( "ResetListObj", i );
			panel.transform.parent = gridObj.transform;
			panel.transform.localPosition = Vector3.zero;
			panel.transform.localScale = Vector3.one;
		}
		gridObj.enabled=true;
	}
}
