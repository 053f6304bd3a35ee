/*
 * Runs the fence puzzle over three values in mgr.itemDic: KEY_FENCE, CODE_A and CODE_B. Using the
 * key on keyBtn opens the fence, and the right window and fence buttons then appear. The code item
 * can be picked up (CODE_B 1) and passed through the right window while selected (CODE_B 2).
 * changeAction rebuilds every button and image from these values, pushEvent changes them, and
 * three hint buttons keep their opened state in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomE_fenceMgr : RoomRootMgr {
	public Image codeCImg;
	public Image monImg;
	public Image codeOImg;
	public Sprite codeOSp;
	public Button keyBtn;
	public Button codeBtn;
	public Button windowRBtn;
	public Button windowLBtn;
	public Button fenceBtn;

	public Button hintBtn1;
	public Button hintBtn2;
	public Button hintBtn3;

	int hint1;
	int hint2;
	int hint3;

	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("E_FENCE_1", 0) == 1){
			hint1 = 1;
			hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
		}
		if(PlayerPrefs.GetInt("E_FENCE_2", 0) == 1){
			hint2 = 1;
			hintBtn2.GetComponent<Image>().sprite = mgr.hintOSp2;
		}
		if(PlayerPrefs.GetInt("E_FENCE_3", 0) == 1){
			hint3 = 1;
			hintBtn3.GetComponent<Image>().sprite = mgr.hintOSp3;
		}
	}
	
	public void pushHintBtn(int index){
		if(index == 1){
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt("E_FENCE_1", 1  );
				hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
			}
			mgr.showHint( "まずはフェンスの鍵を探しましょう。");
		}else if(index == 2){
			if(hint2 == 0){
				hint2 = 1;
				PlayerPrefs.SetInt("E_FENCE_2", 1  );
				hintBtn2.GetComponent<Image>().sprite = mgr.hintOSp2;
			}
			mgr.showHint( "両隣の部屋の窓が開いてますね。");
		}else if(index == 3){
			if(hint3 == 0){
				hint3 = 1;
				PlayerPrefs.SetInt("E_FENCE_3", 1  );
				hintBtn3.GetComponent<Image>().sprite = mgr.hintOSp3;
			}
			mgr.showHint( "窓づたいに何かを渡してみましょう。");
		}
	}

	public override void changeAction(){
		// Before the key is used only keyBtn can be pressed, though codeCImg still shows once
		// CODE_A is 2.
		if(mgr.itemDic["KEY_FENCE"] != 2){
			monImg.gameObject.SetActive(false);
			codeOImg.gameObject.SetActive(false);
			keyBtn.gameObject.SetActive(true);
			codeBtn.gameObject.SetActive(false);
			windowRBtn.gameObject.SetActive(false);
			windowLBtn.gameObject.SetActive(false);
			fenceBtn.gameObject.SetActive(false);
			if(mgr.itemDic["CODE_A"] != 2){
				codeCImg.gameObject.SetActive(false);
			}else{
				codeCImg.gameObject.SetActive(true);
				windowLBtn.gameObject.SetActive(false);
			}
		}else{
			monImg.gameObject.SetActive(true);
			codeCImg.gameObject.SetActive(false);
			keyBtn.gameObject.SetActive(false);
			windowRBtn.gameObject.SetActive(true);
			fenceBtn.gameObject.SetActive(true);
			// With the fence open, CODE_A 2 hides the left window and CODE_B picks the state: 0
			// offers the code pickup, 1 means it is held so both hide, and 2 shows codeOSp and
			// hides the right window because the hand-off is done.
			if(mgr.itemDic["CODE_A"] != 2){
				codeOImg.gameObject.SetActive(false);
				codeBtn.gameObject.SetActive(false);
				windowLBtn.gameObject.SetActive(true);
			}else{
				windowLBtn.gameObject.SetActive(false);
				if(mgr.itemDic["CODE_B"] == 2){
					codeOImg.gameObject.SetActive(true);
					codeOImg.sprite = codeOSp;
					codeBtn.gameObject.SetActive(false);
					windowRBtn.gameObject.SetActive(false);
				}else if(mgr.itemDic["CODE_B"] == 1){
					codeBtn.gameObject.SetActive(false);
					codeOImg.gameObject.SetActive(false);
				}else{
				codeOImg.gameObject.SetActive(true);
				codeBtn.gameObject.SetActive(true);
				}
			}
		}
		if(isHint ){
			setHintMode();
		}
	}

	/// <summary>
	/// Only the strings KEY, CODE, WINDOWR and WINDOWL are handled; any other does nothing.
	/// </summary>
	public override void pushEvent(string str){
		if(str == "KEY"){
			if(mgr.isSelected("KEY_FENCE")){
				mgr.updateValue("KEY_FENCE" , 2);
				monImg.gameObject.SetActive(true);
				codeCImg.gameObject.SetActive(false);
				mgr.soundMgr.playSE(SoundMgr.GAME_FENCE);
				keyBtn.gameObject.SetActive(false);
				windowRBtn.gameObject.SetActive(true);
				fenceBtn.gameObject.SetActive(true);
				if(mgr.itemDic["CODE_A"] != 2){
					codeOImg.gameObject.SetActive(false);
					codeBtn.gameObject.SetActive(false);
					windowLBtn.gameObject.SetActive(true);
				}else{
					codeOImg.gameObject.SetActive(true);
					codeBtn.gameObject.SetActive(true);
				}
			}else{
				mgr.showMessage("鍵がかかっている。");
			}
		}else if(str == "CODE"){
			// The pickup hides only when updateValue reports the change; CODE_B becomes 1, the
			// value changeAction treats as held.
			if(mgr.updateValue("CODE_B" , 1)){
				codeOImg.gameObject.SetActive(false);
				codeBtn.gameObject.SetActive(false);
			}
		}else if(str == "WINDOWR"){
			// Trace: with KEY_FENCE 2, CODE_A 2, CODE_B 1 and CODE_B selected, this stores 2,
			// hides the right window and shows codeOImg with codeOSp, the same state changeAction
			// builds for CODE_B 2.
			if(mgr.isSelected("CODE_B")){
				mgr.updateValue("CODE_B" , 2);
				windowRBtn.gameObject.SetActive(false);
				codeOImg.gameObject.SetActive(true);
				codeOImg.sprite = codeOSp;
				mgr.soundMgr.playSE(SoundMgr.GAME_CODE);
				mgr.showMessage("隣の部屋に渡してみた");
			}else{
				mgr.showMessage("窓が開いている");
			}
		}else if(str == "WINDOWL"){
			mgr.showMessage("窓が開いている");
		}
	}

	public override void setHintMode(){
		if(mgr.hintMode == 1){
			hintBtn1.gameObject.SetActive(true);
			hintBtn2.gameObject.SetActive(true);
			hintBtn3.gameObject.SetActive(true);
		}else{
			hintBtn1.gameObject.SetActive(false);
			hintBtn2.gameObject.SetActive(false);
			hintBtn3.gameObject.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
