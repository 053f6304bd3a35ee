/*
 * Only reflects progress: changeAction toggles three pictures from the item table and a saved
 * flag, and taps do nothing here. Its one hint uses the saved key F_1.
 */
using UnityEngine;

using DG;
using UnityEngine.UI;

public class RoomFMgr : RoomRootMgr {

	public Image objImg;
	public Image waterImg;
	public Image poolImg;

	public Button hintBtn1;
	public Button poolBtn;

	private int hint1;

	void Start(){
		if (PlayerPrefs.GetInt ("F_1", 0) == 1) {
			hint1 = 1;
			hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
		}
	}

	public void pushHintBtn(int index){
		if (index == 1) {
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt ("F_1" , 1);
				hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
			} 
			mgr.showHint ("ズームできるところは3か所。");
		}
	}

	public override void changeAction(){
		// The object picture shows for any OBJ_STAR value other than 0.
		if (mgr.itemDic ["OBJ_STAR"] == 0) {
			objImg.gameObject.SetActive (false);
		} else {
			objImg.gameObject.SetActive (true);
		}

		// Water depends on the saved B_KOSHI flag, not the item table, so it stays across restarts
		// once that flag is nonzero.
		if (PlayerPrefs.GetInt ("B_KOSHI", 0) == 0) {
			waterImg.gameObject.SetActive (false);
		} else {
			waterImg.gameObject.SetActive (true);
		}

		// The pool and its button appear only when BULB is exactly 2.
		if (mgr.itemDic ["BULB"] != 2) {
			poolBtn.gameObject.SetActive (false);
			poolImg.gameObject.SetActive (false);
		} else {
			poolBtn.gameObject.SetActive (true);
			poolImg.gameObject.SetActive (true);
		}



		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent(string str){
		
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
