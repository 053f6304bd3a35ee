/*
 * Bucket scene: tapping the soil with the scoop selected runs a timed dig that sets SCOOP to 2 and
 * reveals a MIMIZU pickup. When the scene is shown again, changeAction rebuilds the same state
 * from the item table. scoopImgA is only the in-progress picture, while scoopImgB is the dug
 * result. Two hint buttons each keep their used state in their own PlayerPrefs key.
 */
using UnityEngine;

using DG;
using System.Collections;
using UnityEngine.UI;

public class RoomF_baketuMgr : RoomRootMgr {

	public Image scoopImgA, scoopImgB;
	public Image mimizuImg;

	public Button scoopBtn;
	public Button mimizuBtn;

	public Button hintBtn1;
	public Button hintBtn2;

	private int hint1;
	private int hint2;

	void Start(){
		// The mid-dig picture starts hidden, and only scoopAnime shows it.
		scoopImgA.gameObject.SetActive (false);
		if (PlayerPrefs.GetInt ("F_BAKETU_1", 0) == 1) {
			hint1 = 1;
			hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
		}
		if (PlayerPrefs.GetInt ("F_BAKETU_2", 0) == 1) {
			hint2 = 1;
			hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
		}

	}




	public void pushHintBtn(int index){
		if (index == 1) {
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt ("F_BAKETU_1" , 1);
				hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
			} 
			mgr.showHint ("土の中に何かあるのかな？");
		}else if (index == 2) {
			if(hint2 == 0){
				hint2 = 1;
				PlayerPrefs.SetInt ("F_BAKETU_2" , 1);
				hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
			} 
			mgr.showHint ("アレを使って掘ってみましょう。");
		}
	}
		
	public override void changeAction(){
		// Until SCOOP is 2 the soil is undug: its button is live and no worm can show.
		if (mgr.itemDic ["SCOOP"] != 2) {
			scoopImgB.gameObject.SetActive (false);
			scoopBtn.gameObject.SetActive (true);
			mimizuImg.gameObject.SetActive (false);
			mimizuBtn.gameObject.SetActive (false);

		} else {

			scoopImgB.gameObject.SetActive (true);
			scoopBtn.gameObject.SetActive (false);

			if (mgr.itemDic ["MIMIZU"] == 0) {
				mimizuImg.gameObject.SetActive (true);
				mimizuBtn.gameObject.SetActive (true);
			} else {
				mimizuImg.gameObject.SetActive (false);
				mimizuBtn.gameObject.SetActive (false);
			}

		}
		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent(string str){
		if (str == "SCOOP") {
			// Without the scoop selected, tapping only shows the soil message.
			if (mgr.isSelected ("SCOOP")) {
				StartCoroutine (scoopAnime ());
			} else {
				mgr.showMessage ("土がいっぱい入っている。");
			}
		}  else if (str == "MIMIZU") {
			if (mgr.updateValue ("MIMIZU", 1)) {
				mimizuBtn.gameObject.SetActive (false);
				mimizuImg.gameObject.SetActive (false);
			}

		} 
	}


	IEnumerator scoopAnime(){
		// Input is blocked through the 1.5 second wait so the soil can't be tapped again mid-dig.
		// SCOOP becomes 2 first, so a changeAction run during the wait already draws the dug
		// state.
		mgr.sousaFlg = false;
		mgr.updateValue ("SCOOP", 2);
		scoopImgA.gameObject.SetActive (true);
		scoopBtn.gameObject.SetActive (false);
		mgr.soundMgr.playSE (SoundMgr.GAME_TUTI);
		yield return new WaitForSeconds (1.5f);
		scoopImgA.gameObject.SetActive (false);
		scoopImgB.gameObject.SetActive (true);
		mimizuBtn.gameObject.SetActive (true);
		mimizuImg.gameObject.SetActive (true);
		mgr.sousaFlg = true;
	}



	public override void setHintMode(){
		if (mgr.hintMode == 1) {
			hintBtn1.gameObject.SetActive (true);
			hintBtn2.gameObject.SetActive (true);
		} else {
			hintBtn1.gameObject.SetActive (false);
			hintBtn2.gameObject.SetActive (false);

		}
	}

	void Update () {
		
	}
}
