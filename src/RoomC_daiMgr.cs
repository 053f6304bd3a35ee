/*
 * Drives a room view whose background and pool sprites are picked by roomIndex. The pool shows
 * only when BULB in mgr.itemDic is 2, and the OBJ_SANKAKU pickup shows only in view 3 while that
 * item is 0. changeAction rebuilds this each time it runs and pushEvent takes the pickup.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomC_daiMgr : RoomRootMgr {
	public Image objImg;
	public Button objBtn;

	public Image roomImg;
	public Sprite[] roomSp;

	public Image poolImg;
	public Sprite[] poolSp;

	public Button hintBtn1;

	public int roomIndex;

	/// <summary>
	/// Mirrors the C_DAI_1 PlayerPrefs flag and stays 0 until the hint is first opened, so
	/// pushHintBtn saves and swaps the sprite once but shows the text on every press.
	/// </summary>
	int hint1;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("C_DAI_1", 0 ) == 1){
			hint1 = 1;
			hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
		}
	}
	
	public void pushHintBtn(int index){
		if(index == 1){
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt("C_DAI_1", 1  );
				hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
			}
			mgr.showHint( "他のも見てみましょう。");
		}
	}

	public override void changeAction(){
		// roomIndex indexes both arrays, so roomSp and poolSp each need more than roomIndex
		// entries; for view 3 that is at least four.
		roomImg.sprite = roomSp[roomIndex];
		poolImg.sprite = poolSp[roomIndex];
		if(mgr.itemDic["BULB"] != 2){
			poolImg.gameObject.SetActive(false);
		}else{
			poolImg.gameObject.SetActive(true);
		}
		if(roomIndex == 3){
			if(mgr.itemDic["OBJ_SANKAKU"] == 0){
				objImg.gameObject.SetActive(true);
				objBtn.gameObject.SetActive(true);
			}else{
				objImg.gameObject.SetActive(false);
				objBtn.gameObject.SetActive(false);
			}
		}else{
			objImg.gameObject.SetActive(false);
			objBtn.gameObject.SetActive(false);
		}
		if(isHint ){
			setHintMode();
		}
	}

	public override void pushEvent(string str){
		if(mgr.updateValue("OBJ_SANKAKU", 1)){
			objBtn.gameObject.SetActive(false);
			objImg.gameObject.SetActive(false);
		}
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
