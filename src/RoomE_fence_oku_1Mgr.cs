/*
 * Shows an ITO pickup while the shared item table holds 0 for ITO, and removes it when a tap
 * updates ITO to 1. The single hint button follows the same saved-key pattern as the other rooms.
 */
using UnityEngine;

using DG;
using UnityEngine.UI;

public class RoomE_fence_oku_1Mgr : RoomRootMgr {

	public Image itoImg;
	public Button itoBtn; 
	public Button hintBtn1;
	private int hint1;

	void Start(){
		if (PlayerPrefs.GetInt ("E_FENCE_OKU_1", 0) == 1) {
			hint1 = 1;
			hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
		}
	}

	public void pushHintBtn(int index){
		if (index == 1) {
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt ("E_FENCE_OKU_1" , 1);
				hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
			} 
			mgr.showHint ("見えづらいですが、何か絡まってます。");
		}
	}




	public override void changeAction(){
		if (mgr.itemDic ["ITO"] == 0) {
			itoImg.gameObject.SetActive (true);
			itoBtn.gameObject.SetActive (true);
		} else {
			itoImg.gameObject.SetActive (false);
			itoBtn.gameObject.SetActive (false);
		}
		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent(string str){
		// Any event string triggers the pickup, and the image and button are hidden only when
		// updateValue reports success.
		if (mgr.updateValue ("ITO", 1)) {
			itoBtn.gameObject.SetActive (false);
			itoImg.gameObject.SetActive (false);
		}
	}




	public override void setHintMode(){
		if (mgr.hintMode == 1) {
			hintBtn1.gameObject.SetActive (true);
		} else {
			hintBtn1.gameObject.SetActive (false);
		}
	}

	void Update () {
		
	}
}
