using UnityEngine;

public class EscapeGetItem : MonoBehaviour {
	
	public int itemNum;
	
	private ItemManager manager;
	
	private string rSeName = "se_GetItem";
	
	private bool isGet;
	
	void Start () {
		manager = GameObject.Find( "ItemManager" ).GetComponent < ItemManager >();
	}
	
	void Update () {
	
	}
	
	void OnMouseDown(){
		GetItem();
	}
	
	/// <summary>
	/// Puts the item into its slot only once, after which this object hides itself.
	/// </summary>
	public void GetItem(){
		if( isGet == false ){
			Instantiate( Resources.Load( rSeName ) );
			manager.GetItemInGame( itemNum );
			isGet = true;
			this.gameObject.SetActive( false );
		}
	}
}
