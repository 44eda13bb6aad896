/*
 * One inventory slot: passes clicks to the item manager with its slot number, and animates its
 * item sprite when the item is picked up or used.
 */
using UnityEngine;

public class ItemButton : MonoBehaviour {
	
	public GameObject itemSprite;
	public ItemManager manager;
	public int buttonNum;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void ItemGetAnim(){
		itemSprite.animation.Play();
	}
	
	public void ItemUse(){
		itemSprite.transform.scaleTo( 0.25f, new Vector3( 0, 0, 0 ) );	
	}
	
	void OnClick(){
		manager.SelectButton( buttonNum );
	}
}
