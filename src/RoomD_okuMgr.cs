/*
 * Shows the OBJ_MARU pickup as a button while that item is 0 and as a plain image after it, and
 * offers two hints. Unlike the other rooms here, changeAction calls setHintMode every time, not
 * only when isHint is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomD_okuMgr : RoomRootMgr {
	public Image objImg;
	public Button objBtn;

	public Button hintBtn1;
	public Button hintBtn2;

	int hint1;
	int hint2;

	// Use this for initialization
	void Start () {

	}

	public override void changeAction(){
		if(mgr.itemDic["OBJ_MARU"] == 0 ){
			objImg.gameObject.SetActive(false);
			objBtn.gameObject.SetActive(true);
		}else{
			objImg.gameObject.SetActive(true);
			objBtn.gameObject.SetActive(false);
		}

		// Hint flags are reloaded here on each change instead of in Start, so the opened sprites
		// are in place before setHintMode shows the buttons.
		if(PlayerPrefs.GetInt("D_OKU_1", 0 ) == 1){
			hint1 = 1;
			hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
		}
		if(PlayerPrefs.GetInt("D_OKU_2", 0 ) == 1){
			hint2 = 1;
			hintBtn2.GetComponent<Image>().sprite = mgr.hintOSp2;
		}
		setHintMode();
	}

	public void pushHintBtn(int index){
		if(index == 1){
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt("D_OKU_1", 1  );
				hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
			}
				mgr.showHint( "マンホールも気になりますね。");
		}else if(index == 2){
			if(hint2 == 0){
				hint2 = 1;
				PlayerPrefs.SetInt("D_OKU_2", 1  );
				hintBtn2.GetComponent<Image>().sprite = mgr.hintOSp2;
			}
			mgr.showHint( "奥にも部屋がありますね。");
		}
	}

	public override void pushEvent(string str){
		// The button turns into the image only when updateValue reports the change; str is not
		// read.
		if(mgr.updateValue("OBJ_MARU", 1)){
			objBtn.gameObject.SetActive(false);
			objImg.gameObject.SetActive(true);
		}
	}

	public override void setHintMode(){
		if(mgr.hintMode == 1){
			hintBtn1.gameObject.SetActive(true);
			hintBtn2.gameObject.SetActive(true);
		}else{
			hintBtn1.gameObject.SetActive(false);
			hintBtn2.gameObject.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
