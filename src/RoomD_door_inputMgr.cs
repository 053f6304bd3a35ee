/*
 * Runs a four-dial colour lock. Each press sent to pushEvent moves one dial through five colours,
 * rebuilds a four-digit code from btnArray and compares it with 3412. A match starts correctAnime,
 * which saves ROOM_L_ANS, reveals the door and moves to D_DOOR. Two hint buttons keep their opened
 * state in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RoomD_door_inputMgr : RoomRootMgr {
	public Image[] objImgs;
	public GameObject btns;

	/// <summary>
	/// Colour index of each dial, 0 to 4; created fresh in Start, so dial positions are not kept
	/// between visits.
	/// </summary>
	int[] btnArray;

	public Image doorImg;

	public Button hintBtn1;
	public Button hintBtn2;

	int hint1;
	int hint2;

	// Use this for initialization
	void Start () {
		btnArray = new int[4];
		doorImg.gameObject.SetActive(false);

		if(PlayerPrefs.GetInt("D_DOOR_INPUT_1", 0 ) == 1){
			hint1 = 1;
			hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
		}
		if(PlayerPrefs.GetInt("D_DOOR_INPUT_2", 0 ) == 1){
			hint2 = 1;
			hintBtn2.GetComponent<Image>().sprite = mgr.hintOSp2;
		}
	}
	
	public void pushHintBtn(int index){
		if(index == 1){
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt("D_DOOR_INPUT_1", 1  );
				hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
			}
				mgr.showHint( "図柄と同じ形のものを探しましょう。");
		}else if(index == 2){
			if(hint2 == 0){
				hint2 = 1;
				PlayerPrefs.SetInt("D_DOOR_INPUT_2", 1  );
				hintBtn2.GetComponent<Image>().sprite = mgr.hintOSp2;
			}
			mgr.showHint( "それをどこかに投げるとあらびっくり！");
		}
	}

	public override void changeAction(){
		if(isHint ){
			setHintMode();
		}
	}

	public override void pushEvent(string str){
		// str must be a dial index from 0 to 3; int.Parse throws on other text and a larger number
		// is outside btnArray.
		int ind = int.Parse(str);

		int val = btnArray[ind];
		val++;
		// Dials wrap after blue: a dial at 4 becomes 5 here and is reset to 0, which retColor
		// turns white.
		if(val == 5){
			val = 0;
		}
		btnArray[ind] = val;
		objImgs[ind].color = retColor(val);
		string code =string.Format("{0}{1}{2}{3}",btnArray[0], btnArray[1], btnArray[2], btnArray[3]);
		if(code == "3412"){
			mgr.soundMgr.playSE(SoundMgr.GAME_CORRECT);
			// StartCoroutine with a string finds the method by name, so renaming correctAnime
			// breaks this call.
			StartCoroutine("correctAnime");
		}else{
			mgr.soundMgr.playSE(SoundMgr.GAME_CHANGE);
		}
	}

	IEnumerator correctAnime(){
		mgr.sousaFlg = false;
		// The flag is saved before the waits, so the door counts as open even if the sequence is
		// cut short.
		PlayerPrefs.SetInt("ROOM_L_ANS", 1 );
		btns.gameObject.SetActive(false);
		yield return new WaitForSeconds(1f);
		doorImg.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		mgr.soundMgr.playSE(SoundMgr.GAME_DOOR);
		mgr.sousaFlg = true;
		mgr.PushRoomBtn("D_DOOR");
	}

	public override void setHintMode(){
		if(mgr.hintMode == 1){
			hintBtn1.gameObject.SetActive(true);
			hintBtn2.gameObject.SetActive(true);
		}else{
			hintBtn1.gameObject.SetActive(false);
			hintBtn2.gameObject.SetActive(false);
		}
	}
	Color retColor(int index){
		if(index == 0){
			return Color.white;
		}else if(index == 1){
			return Color.yellow;
		}else if(index == 2){
			return Color.green;
		}else if(index == 3){
			return Color.red;
		}else if(index == 4){
			return Color.blue;
		}else{
			return Color.red;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
