/*
 * Star pickup scene without hints: the star shows while OBJ_STAR is 0, and any tap hides it once
 * updateValue sets OBJ_STAR to 1.
 */
using UnityEngine;

using DG;
using UnityEngine.UI;

public class RoomF_showerMgr : RoomRootMgr {

    public Image starImg;

    public Button starBtn;

	void Start(){
	}





	public override void changeAction(){
		if(mgr.itemDic["OBJ_STAR"] == 0){
            starImg.gameObject.SetActive(true);
            starBtn.gameObject.SetActive(true);
        }else{
            starImg.gameObject.SetActive(false);
            starBtn.gameObject.SetActive(false);
        }
	}

	public override void pushEvent(string str){
        // Hiding waits on updateValue's result, so a refused update leaves the star tappable.
        if (mgr.updateValue("OBJ_STAR" , 1))
        {
            starImg.gameObject.SetActive(false);
            starBtn.gameObject.SetActive(false);
        }
	}




	public override void setHintMode(){
	}

	void Update () {
		
	}
}
