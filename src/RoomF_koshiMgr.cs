/*
 * Water-basin scene where thrown items show up. Once the saved B_KOSHI flag is nonzero, selecting
 * one of four OBJ items or BUB and tapping the water marks that item 2 and plays a drop animation.
 * objImgs is read by fixed index: 0 to 3 are drop pictures for the four objects, 4 is the BUB
 * drop, and 5 to 8 are the settled objects that fade in, so index i pairs with i+5. changeAction
 * restores the faded results from the item table, and three hint buttons keep their used state in
 * PlayerPrefs.
 */
using UnityEngine;

using DG;
using System;
using System.Collections;
using UnityEngine.UI;

public class RoomF_koshiMgr : RoomRootMgr {

	public Image waterImgA;
    public Image waterImgB;
    public Image waterImgC;
    public Image[] objImgs;

    public Button hintBtn1;
    public Button hintBtn2;
    public Button hintBtn3;

    public Button waterBtn;

	private int hint1;
	private int hint2;
	private int hint3;

	void Start(){
		// The BUB drop picture starts hidden; only ensoAnime turns it on, and changeAction never
		// touches it.
		objImgs [4].gameObject.SetActive (false);
		if (PlayerPrefs.GetInt ("F_KOSHI_1", 0) == 1) {
			hint1 = 1;
			hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
		}
		if (PlayerPrefs.GetInt ("F_KOSHI_2", 0) == 1) {
			hint2 = 1;
			hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
		}
		if (PlayerPrefs.GetInt ("F_KOSHI_3", 0) == 1) {
			hint3 = 1;
			hintBtn3.GetComponent<Image> ().sprite = mgr.hintOSp3;
		}
	}

	public void pushHintBtn(int index){
		if (index == 1) {
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt ("F_KOSHI_1" , 1);
				hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
			} 
			mgr.showHint ("水が貼ってないですね。");
		}else if (index == 2) {
			if(hint2 == 0){
				hint2 = 1;
				PlayerPrefs.SetInt ("F_KOSHI_2" , 1);
				hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
			} 
			mgr.showHint ("何かを投げてみましょう。");
		}else if (index == 3) {
			if(hint3 == 0){
				hint3 = 1;
				PlayerPrefs.SetInt ("F_KOSHI_3" , 1);
				hintBtn3.GetComponent<Image> ().sprite = mgr.hintOSp3;
			} 
			mgr.showHint ("違うものも投げてみましょう。");
		}
	}

		
	public override void changeAction(){
		if (PlayerPrefs.GetInt ("B_KOSHI", 0) == 0) {
			waterImgA.gameObject.SetActive (false);
			waterBtn.gameObject.SetActive (false);

		} else {
			waterImgA.gameObject.SetActive (true);
			waterBtn.gameObject.SetActive (true);
				// Before BUB is 2, drop pictures are hidden and each settled object is made fully
				// opaque or fully transparent by whether its item is 2; for example, OBJ_STAR at 2
				// gives objImgs[7] alpha 1. Once BUB is 2, only the two water layers are forced
				// opaque and the object pictures keep their current colors.
				if (mgr.itemDic ["BUB"] != 2) {
					objImgs [0].gameObject.SetActive (false);
					objImgs [1].gameObject.SetActive (false);
					objImgs [2].gameObject.SetActive (false);
					objImgs [3].gameObject.SetActive (false);
					if (mgr.itemDic ["OBJ_CUBE"] == 2) {
						objImgs [5].color = new Color (1, 1, 1, 1);
					} else {
						objImgs [5].color = new Color (1, 1, 1, 0);
					}
					if (mgr.itemDic ["OBJ_MARU"] == 2) {
						objImgs [6].color = new Color (1, 1, 1, 1);
					} else {
						objImgs [6].color = new Color (1, 1, 1, 0);
					}
					if (mgr.itemDic ["OBJ_STAR"] == 2) {
						objImgs [7].color = new Color (1, 1, 1, 1);
					} else {
						objImgs [7].color = new Color (1, 1, 1, 0);
					}
					if (mgr.itemDic ["OBJ_SANKAKU"] == 2) {
						objImgs [8].color = new Color (1, 1, 1, 1);
					} else {
						objImgs [8].color = new Color (1, 1, 1, 0);
					}
					waterImgB.color = new Color (1, 1, 1, 0);
					waterImgC.color = new Color (1, 1, 1, 0);
				} else {
					waterImgB.color = new Color (1, 1, 1, 1);
					waterImgC.color = new Color (1, 1, 1, 1);
				}
		}
		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent(string str){
			// The tapped string is ignored. The first selected item in this order wins, and with
			// none selected the message depends on whether BUB is 2.
			if (mgr.isSelected ("OBJ_CUBE")) {
				mgr.updateValue ("OBJ_CUBE", 2);
				StartCoroutine (objAnime(0));
			} else if (mgr.isSelected ("OBJ_MARU")) {
				mgr.updateValue ("OBJ_MARU", 2);
				StartCoroutine (objAnime(1));
			} else if (mgr.isSelected ("OBJ_STAR")) {
				mgr.updateValue ("OBJ_STAR", 2);
				StartCoroutine (objAnime(2));
			} else if (mgr.isSelected ("OBJ_SANKAKU")) {
				mgr.updateValue ("OBJ_SANKAKU", 2);
				StartCoroutine (objAnime(3));
			} else if (mgr.isSelected ("BUB")) {
				mgr.updateValue ("BUB", 2);
                StartCoroutine(ensoAnime());
			}else if(mgr.itemDic["BUB"] != 2){
				mgr.showMessage ("水がはっている");
			}else {
				mgr.showMessage ("家のお風呂の匂いがする・・・");
			}
	}

	/// <summary>
	/// Shows the drop picture, waits one second after the sound, then fades objImgs[index + 5] from
	/// alpha 0 to 1 over one second; for example, index 3 for OBJ_SANKAKU fades objImgs[8]. The
	/// drop picture stays on here and is hidden later by changeAction while BUB is not 2.
	/// </summary>
	IEnumerator objAnime(int index){
        objImgs[index].gameObject.SetActive(true);
		mgr.soundMgr.playSE (SoundMgr.GAME_CYAPON);
        yield return new WaitForSeconds(1.0f);
		iTween.ValueTo (this.gameObject, iTween.Hash ("from", 0f, "to", 1f, "time", 1f, "easetype", iTween.EaseType.linear,
			"onupdate", (Action<object>)((newVal) => { 
				objImgs[index + 5].color = new Color (1, 1, 1, (float)newVal);
            }
		)));


    }
    /// <summary>
    /// Fades the first water layer, waits 1.1 seconds so that fade finishes, then starts the
    /// second.
    /// </summary>
    IEnumerator ensoAnime()
    {
		mgr.sousaFlg = false;
        objImgs[4].gameObject.SetActive(true);
		mgr.soundMgr.playSE (SoundMgr.GAME_CYAPON);
        yield return new WaitForSeconds(1.0f);
		iTween.ValueTo (this.gameObject, iTween.Hash ("from", 0f, "to", 1f, "time", 1f, "easetype", iTween.EaseType.linear,
			"onupdate", (Action<object>)((newVal) => { 
				waterImgB.color = new Color (1, 1, 1, (float)newVal);
			}
		)));
		yield return new WaitForSeconds (1.1f);
		iTween.ValueTo (this.gameObject, iTween.Hash ("from", 0f, "to", 1f, "time", 1f, "easetype", iTween.EaseType.linear,
			"onupdate", (Action<object>)((newVal) => { 
				waterImgC.color = new Color (1, 1, 1, (float)newVal);
			}
		)));
		// Input comes back as soon as the second fade starts, not when it ends, because
		// iTween.ValueTo does not block the coroutine.
		mgr.sousaFlg = true;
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
