/*
 * Scene with a mat, a window and a code picture: changeAction rebuilds the view from the CODE_A
 * and CODE_C values, and pushEvent dispatches on the tapped name. Lifting the mat reveals a
 * slipper but is stored nowhere, so each changeAction puts the mat back. Using the selected CODE_A
 * on the window sets it to 2 and shows codeSp in place, the same state changeAction draws for 2.
 * Three hint buttons keep their used state under L_1 keys.
 */
using UnityEngine;

using DG;
using UnityEngine.UI;

public class RoomL_1Mgr : RoomRootMgr {

	public Image matImg;
	public Image slipperImg;
	public Button matBtn;
	public Button slipperBtn;

	public Button hintBtn1,hintBtn2,hintBtn3;

	public Image codeImg;
	public Sprite codeSp;

	public Image jihanImg;

	public Button windowBtn;

	private int hint1;
	private int hint2;
	private int hint3;

	void Start(){
		if (PlayerPrefs.GetInt ("L_1_1", 0) == 1) {
			hint1 = 1;
			hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
		}
		if (PlayerPrefs.GetInt ("L_1_2", 0) == 1) {
			hint2 = 1;
			hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
		}
		if (PlayerPrefs.GetInt ("L_1_3", 0) == 1) {
			hint3 = 1;
			hintBtn3.GetComponent<Image> ().sprite = mgr.hintOSp3;
		}
	}

	public void pushHintBtn(int index){
		if (index == 1) {
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt ("L_1_1" , 1);
				hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
			} 
			mgr.showHint ("マットの下には・・・");
		}else if (index == 2) {
			if(hint2 == 0){
				hint2 = 1;
				PlayerPrefs.SetInt ("L_1_2" , 1);
				hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
			} 
			mgr.showHint ("自販機の下にもなにか？");
		}else if (index == 3) {
			if(hint3 == 0){
				hint3 = 1;
				PlayerPrefs.SetInt ("L_1_3" , 1);
				hintBtn3.GetComponent<Image> ().sprite = mgr.hintOSp3;
			} 
			mgr.showHint ("窓が開いてますね。");
		}
	}

		
	public override void changeAction(){
		// Reset on every run: mat down, slipper hidden, and jihanImg hidden until the CODE_A 2
		// branch decides.
		matImg.gameObject.SetActive (false);
		matBtn.gameObject.SetActive (true);
		slipperImg.gameObject.SetActive (false);
		slipperBtn.gameObject.SetActive (false);
		jihanImg.gameObject.SetActive (false);
		// CODE_A 0 shows the window and the code picture, 1 hides only the code picture, and 2
		// swaps in codeSp and drops the window. Any other value leaves both as they were.
		if (mgr.itemDic ["CODE_A"] == 0) {
			windowBtn.gameObject.SetActive (true);
			codeImg.gameObject.SetActive (true);
		}else if(mgr.itemDic ["CODE_A"] == 1) {
			windowBtn.gameObject.SetActive (true);
			codeImg.gameObject.SetActive (false);
		}else if(mgr.itemDic ["CODE_A"] == 2) {
			windowBtn.gameObject.SetActive (false);
			codeImg.gameObject.SetActive (true);
			codeImg.sprite =codeSp ;

			if (mgr.itemDic ["CODE_C"] != 2) {
				jihanImg.gameObject.SetActive (false);
			}else {
				jihanImg.gameObject.SetActive (true);
			}
		}


		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent(string str){
		 if(str == "WINDOW"){
			if (mgr.isSelected ("CODE_A")) {
				mgr.updateValue ("CODE_A", 2);
				mgr.soundMgr.playSE (SoundMgr.GAME_CODE);
				codeImg.gameObject.SetActive (true);
				codeImg.sprite =codeSp ;
				windowBtn.gameObject.SetActive (false);
				// Matches changeAction: jihanImg appears only if CODE_C is already 2.
				jihanImg.gameObject.SetActive (mgr.itemDic ["CODE_C"] == 2);
			}else  {
				mgr.showMessage ("窓が開いている");
			}
		}else if(str == "MAT"){
			// Lifting the mat hides its button, so the slipper is revealed only once per visit.
			matImg.gameObject.SetActive (true);
			matBtn.gameObject.SetActive (false);
			mgr.soundMgr.playSE (SoundMgr.GAME_MAT);
			slipperImg.gameObject.SetActive (true);
			slipperBtn.gameObject.SetActive (true);
		}else if(str== "SLIPPER"){
			mgr.showMessage ("スリッパだ");
		}



	}




	public override void setHintMode(){
		if(mgr.hintMode == 1){
			hintBtn1.gameObject.SetActive (true);
			hintBtn2.gameObject.SetActive (true);
			hintBtn3.gameObject.SetActive (true);
		}else {
			hintBtn1.gameObject.SetActive (false);
			hintBtn2.gameObject.SetActive (false);
			hintBtn3.gameObject.SetActive (false);
		}
	}

	void Update () {
		
	}
}
