/*
 * Pickup for CODE_A: the code shows while CODE_A is 0 and is hidden once any tap updates it to 1.
 * The single hint button stores its used state under L_1_UNDER_1.
 */
using UnityEngine;

using DG;
using UnityEngine.UI;

public class RoomL_1_underMgr : RoomRootMgr {

	public Image codeImg;
	public Button codeBtn;
	public Button hintBtn1;

	private int hint1;

	void Start(){
		if (PlayerPrefs.GetInt ("L_1_UNDER_1", 0) == 1) {
			hint1 = 1;
			hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
		}
	}

	public void pushHintBtn(int index){
		if (index == 1) {
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt ("L_1_UNDER_1" , 1);
				hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
			} 
			mgr.showHint ("部屋を出ると届かなくなるので注意です。");
		}
	}







	public override void changeAction(){
		if (mgr.itemDic ["CODE_A"]==0) {
			codeImg.gameObject.SetActive (true);
			codeBtn.gameObject.SetActive (true);
		} else {
			codeImg.gameObject.SetActive (false);
			codeBtn.gameObject.SetActive (false);
		}
		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent(string str){
		// Any tap attempts the pickup, and only a successful update to 1 hides the code.
		// RoomL_1Mgr then draws that value as its state 1, with the window shown and the code
		// picture hidden.
		if (mgr.updateValue ("CODE_A", 1)) {
			codeImg.gameObject.SetActive (false);
			codeBtn.gameObject.SetActive (false);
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
