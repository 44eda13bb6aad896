/*
 * Sets up one stage-select panel from its zero-based index. On click it loads that stage's scene
 * if the saved stageClear count has unlocked it.
 */
using UnityEngine;

public class SelectPanelControl : MonoBehaviour {
	
	public UISprite panelBg;
	public UILabel panelNumber;
	public GameObject effObj;

	private bool isOpenOk;
	private int charaFlag;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void ResetListObj( int flag ){
		
		charaFlag = flag;
		panelNumber.text = ( charaFlag + 1 ).ToString( "00" );
		
		if( flag < 8 ){
			panelBg.spriteName = "stageSelect_btn_R";
		}else if( flag < 15 ){
			panelBg.spriteName = "stageSelect_btn_G";
		}
		
		// With stageClear 2, indexes 0 to 2 unlock, because 2 > index - 1 holds up to index 2.
		if( PlayerPrefs.GetInt( "stageClear", 0 ) > charaFlag - 1 ){
			isOpenOk = true;
		}else{
			panelBg.color = new Color( 0.5f, 0.5f, 0.5f, 0.5f );
			panelNumber.color = new Color( 0.5f, 0.5f, 0.5f, 0.5f );
			effObj.SetActive( false );
		}
		
		name = charaFlag.ToString( "00" );
	}
	
	void OnClick(){
		if( isOpenOk == true ){
			Application.LoadLevel( "stage" + charaFlag.ToString( "00" ) );
		}
	}
}
