/*
 * Runs one scene: changeAction syncs the scoop and book pictures with the shared item table and a
 * saved touch flag, and pushEvent handles taps. The hint button's used state is kept in
 * PlayerPrefs, so it survives restarts. The book appears only once the saved MIZUGI_TOUCH flag is
 * 1. The endAnimation call is reached only after changeAction has seen that flag and BOOK is no
 * longer 0.
 */
using UnityEngine;

using DG;
using UnityEngine.UI;

public class RoomE_fence_okuMgr : RoomRootMgr {

	public Image scoopImg;
	public Button hintBtn1, degutiBtn;

	public Image bookImg;
	public Button scoopBtn;

	private int hint1;

	private bool mizugiTouchFlg;

	void Start(){
		// Restores the used-hint sprite from the saved key, so a hint read in an earlier session
		// still looks used.
		if (PlayerPrefs.GetInt ("F_FENCE_OKU_1", 0) == 1) {
			hint1 = 1;
			hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
		}
	}

	public void pushHintBtn(int index){
		if (index == 1) {
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt ("F_FENCE_OKU_1" , 1);
				hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
			} 
			mgr.showHint ("いろいろ探してみましょう。");
		}
	}
		
	public override void changeAction(){
		if (mgr.itemDic ["SCOOP"] == 0) {
			scoopImg.gameObject.SetActive (true);
		} else {
			scoopImg.gameObject.SetActive (false);
		}
		if (mgr.itemDic ["SCOOP"] == 0) {
			scoopBtn.gameObject.SetActive (true);
		} else {
			
			scoopBtn.gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("MIZUGI_TOUCH", 0) == 1) {
			// mizugiTouchFlg is only ever set here, so pushEvent gives the towel message until
			// changeAction has run with the flag set.
			mizugiTouchFlg = true;
			if (mgr.itemDic ["BOOK"] == 0) {
				bookImg.gameObject.SetActive (true);
			} else {
				bookImg.gameObject.SetActive (false);
			}

		}else {
			bookImg.gameObject.SetActive (false);
		}




	
		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent(string str){
		// A BOOK tap records the book as 1 and hides it without checking what updateValue returns.
		if(str == "BOOK"){
			mgr.updateValue ("BOOK" , 1);
			bookImg.gameObject.SetActive (false);
		}else  if(mizugiTouchFlg){
			if (mgr.itemDic ["BOOK"] == 0){
				mgr.showMessage ("ん？なにか見落としてるか？");
				
			} else {
				mgr.endAnimation ();
			}
		}else {
				mgr.showMessage ("タオル探さないと。");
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
