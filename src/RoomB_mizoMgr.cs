/*
 * Handles the drain view, where a cover can be opened and, once BULB is 2, a key can be taken.
 * changeAction resets the view on every entry, and pushEvent reacts to the strings "HUTA" and
 * "KEY". Before BULB is 2, pressing the cover only shows messages.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomB_mizoMgr : RoomRootMgr
{
	
	public Image roomImg;
	public Image hutaImg;
	public Image keyImg;
	
	public Sprite roomSp;
	public Sprite hutaSp;

	public Button hutaBtn;
	public Button keyBtn;
	public Button hintBtn1;
	int hint1;

	/// <summary>
	/// Set after the first cover press while BULB is not 2; it picks which message a later press
	/// shows. It is reset to false on every changeAction.
	/// </summary>
	bool isHuta;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	public override void changeAction ()
	{
		isHuta = false;
		
		keyImg.gameObject.SetActive (false);


		// Saved hint state is read here on every entry rather than in Start.
		if (PlayerPrefs.GetInt ("B_MIZO_1",0) == 1) {
			hint1 = 1;
			hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
		}

		// With BULB at 2 the room and cover use their alternate sprites, and the key image appears
		// only while KEY_YOUGU is still 0.
		if (mgr.itemDic ["BULB"] == 2) {
			roomImg.sprite = roomSp;
			hutaImg.sprite = hutaSp;
			
			if (mgr.itemDic ["KEY_YOUGU"] == 0) {
				keyImg.gameObject.SetActive (true);
			} else {
				keyImg.gameObject.SetActive (false);
			}
		}
		// The cover image and key button are always hidden on entry, and only a cover press
		// reveals them.
		hutaImg.gameObject.SetActive (false);
		keyBtn.gameObject.SetActive (false);
		hutaBtn.gameObject.SetActive (true);

		setHintMode ();
	}

	public override void pushEvent (string str)
	{

		if (str == "HUTA") {
			if (!isHuta) {
				hutaImg.gameObject.SetActive (true);
				mgr.soundMgr.playSE(SoundMgr.GAME_HAISUIKOU);
				// With BULB at 2 the cover button is hidden, so isHuta stays false and the
				// second-press message does not occur in this state.
				if (mgr.itemDic ["BULB"] == 2) {
				
					hutaBtn.gameObject.SetActive (false);
				
					if (mgr.itemDic ["KEY_YOUGU"] == 0) {
						keyBtn.gameObject.SetActive (true);
					} else {
						keyBtn.gameObject.SetActive (false);
					}
				} else {
					isHuta = true;
					mgr.showMessage ("排水溝かな");
				}
			} else {
				mgr.showMessage ("水が溜まっている。");
			}
		} else if (str == "KEY") {
			// The key is hidden only when updateValue reports success.
			if (mgr.updateValue ("KEY_YOUGU", 1)) {
				keyBtn.gameObject.SetActive (false);
				keyImg.gameObject.SetActive (false);
			}
		}
	
	}

	public void pushHintBtn (int index)
	{
		if (index == 1) {
			if (hint1 == 0) {
				hint1 = 1;
				PlayerPrefs.SetInt ("B_MIZO_1", 1);
				hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
			}
			mgr.showHint ("'今は'ゴミだらけですね。");
		}
	}

	
	public override void setHintMode ()
	{
		if (mgr.hintMode == 1) {
			hintBtn1.gameObject.SetActive (true);
		} else {
			hintBtn1.gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
