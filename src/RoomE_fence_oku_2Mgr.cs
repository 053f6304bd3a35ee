/*
 * Scoop pickup scene with no hints: the scoop shows while SCOOP is 0, and any tap hides it once
 * updating SCOOP to 1 succeeds.
 */
using UnityEngine;

using DG;
using UnityEngine.UI;

public class RoomE_fence_oku_2Mgr : RoomRootMgr {

	public Image scoopImg;
	public Button scoopBtn; 

	void Start(){
	}






	public override void changeAction(){
		if (mgr.itemDic ["SCOOP"] == 0) {
			scoopImg.gameObject.SetActive (true);
			scoopBtn.gameObject.SetActive (true);
		} else {
			scoopImg.gameObject.SetActive (false);
			scoopBtn.gameObject.SetActive (false);
		}
	}

	public override void pushEvent(string str){
		if (mgr.updateValue ("SCOOP", 1)) {
			scoopBtn.gameObject.SetActive (false);
			scoopImg.gameObject.SetActive (false);
		}
	}




	/// <summary>
	/// Empty because this scene has no hint buttons.
	/// </summary>
	public override void setHintMode(){
	}

	void Update () {
		
	}
}
