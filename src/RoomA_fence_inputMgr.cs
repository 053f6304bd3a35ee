/*
 * Runs a five-panel code lock. Each panel press advances that panel's value, the five values are
 * joined into a string and compared with a fixed answer, and a match plays a short reveal before
 * control goes back through mgr. Four hint buttons show fixed lines and record in PlayerPrefs
 * which ones were opened, so their sprite stays changed across sessions.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RoomA_fence_inputMgr : RoomRootMgr
{

	public Sprite[] panelSps;
	public Image[] panelImgs;
	public GameObject btns;
	/// <summary>
	/// Current value of each of the five panels; every entry starts at 0 and stays below
	/// panelSps.Length.
	/// </summary>
	int[] btnArray;
	public Image fenceImg;
	public Button hintBtn1;
	public Button hintBtn2;
	public Button hintBtn3;
	public Button hintBtn4;
	
	int hint1;
	int hint2;
	int hint3;
	int hint4;

	// Use this for initialization
	void Start ()
	{
		// Five entries, all 0, so every panel starts on sprite 0 and btnArray lines up with
		// panelImgs by index.
		btnArray = new int[5];
		fenceImg.gameObject.SetActive (false);

		// A hint opened in an earlier session gets the opened sprite again; the key holds 1 once
		// set and reads as 0 otherwise.
		if (PlayerPrefs.GetInt ("A_FENCE_INPUT_1", 0) == 1) {
			hint1 = 1;
			hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
		}
		if (PlayerPrefs.GetInt ("A_FENCE_INPUT_2", 0) == 1) {
			hint2 = 1;
			hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
		}
		if (PlayerPrefs.GetInt ("A_FENCE_INPUT_3", 0) == 1) {
			hint3 = 1;
			hintBtn3.GetComponent<Image> ().sprite = mgr.hintOSp3;
		}
		if (PlayerPrefs.GetInt ("A_FENCE_INPUT_4", 0) == 1) {
			hint4 = 1;
			hintBtn4.GetComponent<Image> ().sprite = mgr.hintOSp4;
		}
	}

	public override void changeAction ()
	{
		setHintMode ();
	}

	public void pushHintBtn (int index)
	{
		// The first press of a hint stores its key and swaps the sprite; every press, first or
		// not, shows the text.
		if (index == 1) {
			if (hint1 == 0) {
				hint1 = 1;
				PlayerPrefs.SetInt ("A_FENCE_INPUT_1", 1);
				hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
			}
			mgr.showHint ("最後の謎なので、序盤はスルーしましょう。");
		} else if (index == 2) {
			if (hint2 == 0) {
				hint2 = 1;
				PlayerPrefs.SetInt ("A_FENCE_INPUT_2", 1);
				hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
			}
			mgr.showHint ("手がかりその１：誰かのお母さん");
		} else if (index == 3) {
			if (hint3 == 0) {
				hint3 = 1;
				PlayerPrefs.SetInt ("A_FENCE_INPUT_3", 1);
				hintBtn3.GetComponent<Image> ().sprite = mgr.hintOSp3;
			}
			mgr.showHint ("手がかりその２：プールの底");
		} else if (index == 4) {
			if (hint4 == 0) {
				hint4 = 1;
				PlayerPrefs.SetInt ("A_FENCE_INPUT_4", 1);
				hintBtn4.GetComponent<Image> ().sprite = mgr.hintOSp4;
			}
			mgr.showHint ("手がかりその３：行き止まりを避けたルート");
		} 
	}
	
	public override void pushEvent (string str)
	{
		// str must be a decimal index from 0 to 4; anything else throws here or on the next line.
		int index = int.Parse (str);
		int value = btnArray [index];
		value++;
		// Values wrap: with 12 sprites, a panel at 11 steps to 12, which equals Length, and goes
		// back to 0.
		if (value == panelSps.Length) {
			value = 0;
		}

		btnArray [index] = value;
		panelImgs [index].sprite = panelSps [value];

		// Values are joined without separators, so the six-character target below needs at least
		// one entry of 10 or more, and therefore more than ten sprites.
		string code = string.Format("{0}{1}{2}{3}{4}",btnArray[0],btnArray[1],btnArray[2],btnArray[3],btnArray[4]);

		if (code == "327611") {
			mgr.soundMgr.playSE(SoundMgr.GAME_CORRECT);
			StartCoroutine ("correctAnime");
		} else {
			mgr.soundMgr.playSE(SoundMgr.GAME_CHANGE);
		}

		
	}

	IEnumerator correctAnime ()
	{
		mgr.sousaFlg = false;
		// The answer flag is stored before the first yield, and btns is hidden so no panel can
		// change during the two one-second waits.
		PlayerPrefs.SetInt ("FENCE_ANS", 1);

		btns.gameObject.SetActive (false);

		yield return new WaitForSeconds (1.0f);

		fenceImg.gameObject.SetActive (true);

		yield return new WaitForSeconds (1.0f);

		mgr.soundMgr.playSE(SoundMgr.GAME_FENCE);
		// Input is restored only after both waits, just before PushRootBtn(2) moves on.
		mgr.sousaFlg = true;
		mgr.PushRootBtn (2);
	}

	public override void setHintMode ()
	{
		if (mgr.hintMode == 1) {
			hintBtn1.gameObject.SetActive (true);
			hintBtn2.gameObject.SetActive (true);
			hintBtn3.gameObject.SetActive (true);
			hintBtn4.gameObject.SetActive (true);
		} else {
			hintBtn1.gameObject.SetActive (false);
			hintBtn2.gameObject.SetActive (false);
			hintBtn3.gameObject.SetActive (false);
			hintBtn4.gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
