/*
 * Runs a drain puzzle. A HUTA event opens the lid and exposes the bulb button. A BULB event with
 * the BULB item selected starts bulbAnime, which stores BULB as 2 and plays a timed draining
 * sequence; without the item only a message shows. changeAction shows the lid closed while BULB is
 * not 2 and the finished state once it is.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RoomD_oku_manholeMgr : RoomRootMgr {
	public Image hutaImg;
	public Image bulbImg;
	public Sprite bulbSp;
	public Button hutaBtn;
	public Button bulbBtn;

	public Image poolImg;
	public Image waterImg;
	public Sprite[] waterSp;

	public Button hintBtn1;
	public Button hintBtn2;

	int hint1;
	int hint2;

	// Use this for initialization
	void Start () {
		// The drain overlays start in their pre-drain state, except that a drained save (BULB 2)
		// shows no water.
		poolImg.gameObject.SetActive(false);
		waterImg.gameObject.SetActive(mgr.itemDic["BULB"] != 2);

		if(PlayerPrefs.GetInt("D_OKU_MANHOLE_1", 0 ) == 1){
			hint1 = 1;
			hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
		}
		if(PlayerPrefs.GetInt("D_OKU_MANHOLE_2", 0 ) == 1){
			hint2 = 1;
			hintBtn2.GetComponent<Image>().sprite = mgr.hintOSp2;
		}
	}

	public void pushHintBtn(int index){
		if(index == 1){
			if(hint1 == 0){
				hint1 = 1;
				PlayerPrefs.SetInt("D_OKU_MANHOLE_1", 1  );
				hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
			}
			mgr.showHint( "バルブが必要ですね。");
		}else if(index == 2){
			if(hint2 == 0){
				hint2 = 1;
				PlayerPrefs.SetInt("D_OKU_MANHOLE_2", 1  );
				hintBtn2.GetComponent<Image>().sprite = mgr.hintOSp2;
			}
			mgr.showHint( "バルブは生徒が持っています。");
		}
	}

	public override void changeAction(){
		if(mgr.itemDic["BULB"] != 2){
			hutaImg.gameObject.SetActive(false);
			hutaBtn.gameObject.SetActive(true);
			bulbImg.gameObject.SetActive(false);
			bulbBtn.gameObject.SetActive(false);
		}else{
			hutaImg.gameObject.SetActive(true);
			hutaBtn.gameObject.SetActive(false);
			bulbImg.gameObject.SetActive(true);
			bulbImg.sprite = bulbSp;
			bulbBtn.gameObject.SetActive(false);
		}
		if(isHint ){
			setHintMode();
		}
	}

	/// <summary>
	/// Opening the lid is not stored in mgr.itemDic, so the next changeAction with BULB not 2
	/// closes it again and hides the bulb button.
	/// </summary>
	public override void pushEvent(string str){
		if(str == "HUTA"){
			bulbImg.gameObject.SetActive(false);
			hutaImg.gameObject.SetActive(true);
			hutaBtn.gameObject.SetActive(false);
			bulbBtn.gameObject.SetActive(true);
			mgr.soundMgr.playSE(SoundMgr.GAME_HAISUIKOU);
		}else if(str == "BULB"){
			if(mgr.isSelected("BULB")){
				StartCoroutine("bulbAnime");
			}else{
				mgr.showMessage("排水管・・・かな？");
			}
		}
	}

	/// <summary>
	/// BULB is set to 2 before the first wait, so the drained state holds even if the sequence
	/// stops early. Six one-second waits make it about six seconds long, and mgr.sousaFlg stays
	/// false until just before the closing message.
	/// </summary>
	IEnumerator bulbAnime(){
		mgr.sousaFlg = false;
		mgr.updateValue("BULB", 2);
		bulbBtn.gameObject.SetActive(false);
		bulbImg.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		mgr.soundMgr.playSE(SoundMgr.GAME_LEVER);
		bulbImg.sprite = bulbSp;

		yield return new WaitForSeconds(1f);
		poolImg.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		// waterSp needs at least two sprites, shown one second apart before the water image is
		// hidden.
		waterImg.sprite = waterSp[0];
		yield return new WaitForSeconds(1f);
		waterImg.sprite = waterSp[1];
		yield return new WaitForSeconds(1f);
		waterImg.gameObject.SetActive(false);
		yield return new WaitForSeconds(1f);
		poolImg.gameObject.SetActive(false);
		mgr.sousaFlg = true;
		mgr.showMessage("水抜いちゃった！");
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

	// Update is called once per frame
	void Update () {
	
	}
}
