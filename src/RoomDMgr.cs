/*
 * Sets this room's overlays from saved progress: the door image follows the ROOM_L_ANS PlayerPrefs
 * flag that the door puzzle sets, the object image appears once OBJ_MARU is non-zero, and the pool
 * image and button need BULB at 2. Events and hint mode do nothing here.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomDMgr : RoomRootMgr {
	public Image doorImg;
	public Image objImg;
	public Image poolImg;
	public Button poolBtn;

	// Use this for initialization
	void Start () {
	
	}

	public override void changeAction(){
		if(PlayerPrefs.GetInt("ROOM_L_ANS", 0 ) == 0){
			doorImg.gameObject.SetActive(false);
		}else{
			doorImg.gameObject.SetActive(true);
		}
		if(mgr.itemDic["OBJ_MARU"] == 0 ){
			objImg.gameObject.SetActive(false);
		}else{
			objImg.gameObject.SetActive(true);
		}
		if(mgr.itemDic["BULB"] != 2){
			poolImg.gameObject.SetActive(false);
			poolBtn.gameObject.SetActive(false);
		}else{
			poolImg.gameObject.SetActive(true);
			poolBtn.gameObject.SetActive(true);
		}
		if(isHint ){
			setHintMode();
		}
	}

	public override void pushEvent(string str){
	}

	public override void setHintMode(){
	}

	// Update is called once per frame
	void Update () {
	
	}
}
