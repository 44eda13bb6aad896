/*
 * Clicking this object with the matching item selected plays a sound, sends the configured message
 * to targetObj, deselects the item without consuming it, and hides this object.
 */
using UnityEngine;

public class EscapeItemUseNotConsumption : MonoBehaviour {
	
	public int itemNum;
	public GameObject targetObj;
	public string targetMessage;

	private ItemManager manager;
	
	private string rSeName = "se_ItemUse";
	
	private bool isUsed;
	void Start () {
		manager = GameObject.Find( "ItemManager" ).GetComponent < ItemManager >();
	}
	
	void Update () {
	
	}
	
	void OnMouseDown(){
		
		//選択しているアイテムを取り出す
		//値で比較して条件を満たしていたらまだ使用していない場合だけSendMessageで使用
		if( isUsed == false && itemNum == manager.GetButtonNow() ){
			Instantiate( Resources.Load( rSeName ) );
			targetObj.SendMessage( targetMessage );
			manager.UseItemNotConsumption( itemNum );
			isUsed = true;
			this.gameObject.SetActive( false );
		}
	}
}
