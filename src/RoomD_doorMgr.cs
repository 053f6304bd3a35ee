/*
 * Shows the door closed or open from the saved ROOM_L_ANS flag: while it is 0 only the input
 * button is active, and once it is set the door image and room button replace it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomD_doorMgr : RoomRootMgr {
	public Image doorImg;

	public Button roomBtn;
	public Button inputBtn;

	// Use this for initialization
	void Start () {
	
	}

	public override void changeAction(){
		if(PlayerPrefs.GetInt("ROOM_L_ANS", 0 ) == 0){
			doorImg.gameObject.SetActive(false);
			roomBtn.gameObject.SetActive(false);
			inputBtn.gameObject.SetActive(true);
		}else{
			doorImg.gameObject.SetActive(true);
			roomBtn.gameObject.SetActive(true);
			inputBtn.gameObject.SetActive(false);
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
