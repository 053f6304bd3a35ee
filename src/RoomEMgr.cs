/*
 * Shows a person who leaves once the MIZUGI_OTOKO1 item is given, code images that follow the
 * fence scene's state, and a pool button that needs BULB at 2. Giving the item sets it to 2 and
 * starts a dialogue on serihuMgr, and endSerihu hides that dialogue again.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomEMgr : RoomRootMgr {
	public Image codeCImg;
	public Image monImg;
	public Image codeOImg;
	public Sprite codeOSp;
	public Button hintBtn1;
	public Image humanImg;
	public Button poolBtn;

	public SerihuMgr serihuMgr;

	int hint1;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("E_1", 0) == 1){
			hint1 = 1;
			hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
		}
	}
	
	public void pushHintBtn(int index){
		if(index == 1){
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt("E_1", 1  );
				hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
			}
			mgr.showHint( "タオルを探して渡しましょう。");
		}
	}

	public override void changeAction(){
		if(mgr.itemDic["MIZUGI_OTOKO1"] != 2){
			humanImg.gameObject.SetActive(true);
		}else{
			humanImg.gameObject.SetActive(false);
		}

		// The code image depends on the fence: with KEY_FENCE not 2 only codeCImg can show, when
		// CODE_A is 2; with KEY_FENCE 2 monImg shows and codeOImg appears once CODE_A is 2.
		if(mgr.itemDic["KEY_FENCE"] != 2){
			monImg.gameObject.SetActive(false);
			codeOImg.gameObject.SetActive(false);
			if(mgr.itemDic["CODE_A"] != 2){
				codeCImg.gameObject.SetActive(false);
			}else{
				codeCImg.gameObject.SetActive(true);
			}
		}else{
			monImg.gameObject.SetActive(true);
			codeCImg.gameObject.SetActive(false);
			if(mgr.itemDic["CODE_A"] != 2){
				codeOImg.gameObject.SetActive(false);
			}else{
				codeOImg.gameObject.SetActive(true);
				// Example: KEY_FENCE 2, CODE_A 2 and CODE_B 1 show codeOImg with the sprite it
				// already has; only CODE_B 2 swaps in codeOSp.
				if(mgr.itemDic["CODE_B"] == 2){
					codeOImg.sprite = codeOSp;
				}
			}
		}

		if(mgr.itemDic["BULB"] != 2){
			poolBtn.gameObject.SetActive(false);
		}else{
			poolBtn.gameObject.SetActive(true);
		}
		if(isHint ){
			setHintMode();
		}
	}

	public override void pushEvent(string str){
		if(mgr.isSelected("MIZUGI_OTOKO1")){
			mgr.updateValue("MIZUGI_OTOKO1" , 2);
			humanImg.gameObject.SetActive(false);
			serihuMgr.gameObject.SetActive(true);
			serihuMgr.startMessage(SerihuMgr.KBN_MIZUGI1);
		}else{
			mgr.showMessage("あぁ～めんどくさい・・・");
		}
	}

	public void endSerihu(){
		// MIZUGI_OTOKO2 is held (1) when the dialogue ends, ready to be used on the bag in R_2_UP.
		mgr.updateValue("MIZUGI_OTOKO2", 1 );
		serihuMgr.gameObject.SetActive(false);
	}

	public override void setHintMode(){
		if(mgr.hintMode == 1){
			hintBtn1.gameObject.SetActive(true);
		}else{
			hintBtn1.gameObject.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
