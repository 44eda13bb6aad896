/*
 * A slot that takes a selected item 1 to 3 as its panel, consuming the item and showing the
 * matching panel. When filled, a click returns that item to the inventory and empties the slot.
 * Each change is reported to the stage manager.
 */
using UnityEngine;

public class Stage04Panel : MonoBehaviour {
	
	public int panelFlag;
	public int panelPos;
	public GameObject[] panels;
	public Stage04Manager stageManager;
	
	private ItemManager itemManager;
	
	private string rSeName = "se_ItemUse";
	private string rGetSeName = "se_GetItem";
	
	void Start () {
		itemManager = GameObject.Find("ItemManager").GetComponent < ItemManager >();
	}
	
	void Update () {
	
	}
	
	void OnMouseDown(){
		if( panelFlag == 0 && itemManager.GetButtonNow() > 0 && itemManager.GetButtonNow() < 4 ){
			Instantiate( Resources.Load( rSeName ) );
			// The slot number is saved here because UseItem below resets the selection to 99.
			// panelFlag then picks panels[panelFlag-1], so slot 2 shows panels[1].
			panelFlag = itemManager.GetButtonNow();
			stageManager.SetPanel( panelPos, panelFlag );
			itemManager.UseItem( itemManager.GetButtonNow() );
			panels[panelFlag-1].SetActive( true );
		}else if( panelFlag != 0 ){
			Instantiate( Resources.Load( rGetSeName ) );
			itemManager.GetItemInGame( panelFlag );
			foreach( GameObject panel in panels ){
				panel.SetActive( false );
			}
			panelFlag = 0;
			stageManager.SetPanel( panelPos, panelFlag );
		}
	}
}
