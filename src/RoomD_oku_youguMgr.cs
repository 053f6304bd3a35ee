/*
 * Keeps a door locked until the KEY_YOUGU item is used on it. A tap with that item selected stores
 * it as 2, opens the door and enables the room button; any other tap shows a locked message.
 * changeAction restores the open door whenever the value is 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomD_oku_youguMgr : RoomRootMgr {
	public Image doorImg;
	public Button doorBtn;
	public Button roomBtn;

	// Use this for initialization
	void Start () {
	
	}

	public override void changeAction(){
		if(mgr.itemDic["KEY_YOUGU"] != 2){
			doorImg.gameObject.SetActive(false);
			roomBtn.gameObject.SetActive(false);
			doorBtn.gameObject.SetActive(true);
		}else{
			doorImg.gameObject.SetActive(true);
			roomBtn.gameObject.SetActive(true);
			doorBtn.gameObject.SetActive(false);
		}
		if(isHint ){
			setHintMode();
		}
	}

	public override void pushEvent(string str){
		if(mgr.isSelected("KEY_YOUGU")){
			mgr.updateValue("KEY_YOUGU" , 2);
			doorBtn.gameObject.SetActive(false);
			roomBtn.gameObject.SetActive(true);
			doorImg.gameObject.SetActive(true);
			mgr.soundMgr.playSE(SoundMgr.GAME_YOUGU);
		}else{
			mgr.showMessage("鍵がかかっている");
		}
	}

	public override void setHintMode(){
	}

	// Update is called once per frame
	void Update () {
	
	}
}
