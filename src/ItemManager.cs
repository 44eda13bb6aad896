/*
 * Tracks which inventory slots hold an item and which slot is selected, with 99 meaning no
 * selection. UseItem empties the slot, while UseItemNotConsumption only clears the selection and
 * leaves the slot filled.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour {
	
	public ItemButton[] buttons;
	public GameObject[] buttonSelectEff;
	public bool[] itemInButton;
	
	private int buttonSelectNow = 99;
	
	void Start () {
		
	}
	
	void Update () {
	
	}
	
	public void SelectButton( int buttonNum ){
		if( itemInButton[buttonNum] == true ){
			// The off animation plays only when a selection exists, because 99 is not a valid
			// index.
			if( buttonSelectNow != 99 ) buttonSelectEff[buttonSelectNow].animation.Play( "Ibtn_selectOff" );
			buttonSelectNow = buttonNum;
			buttonSelectEff[buttonNum].animation.Play( "Ibtn_select" );
		}
	}
	
	public void GetItemInGame( int buttonNum ){
		buttons[buttonNum].ItemGetAnim();
		itemInButton[buttonNum] = true;
	}
	
	public void UseItem( int buttonNum ){
		buttons[buttonNum].ItemUse();
		itemInButton[buttonNum] =false;
		buttonSelectEff[buttonNum].animation.Play( "Ibtn_selectOff" );	
		buttonSelectNow = 99;
	}
	
	public void UseItemNotConsumption( int buttonNum ){
		buttons[buttonNum].ItemUse();
		buttonSelectEff[buttonNum].animation.Play( "Ibtn_selectOff" );	
		buttonSelectNow = 99;
	}
	
	public int GetButtonNow(){
		return buttonSelectNow;
	}
}
