/*
 * Runs the fishing scene at the pool. A fish sprite cycles through fades while FISH is 0.
 * pushEvent picks one of two scripted animations depending on which item mgr reports as selected.
 * The baitless set ends in failure and restores the scene. The baited set ends by setting FISH to
 * 1 and SAOITOHARIESA to 2 through mgr. Both animations clear mgr.sousaFlg while they play and set
 * it back at their end.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class RoomB_poolMgr : RoomRootMgr
{
	
	public Image fishImg;
	/// <summary>
	/// Image used only by the two catch animations; it is hidden on entry and between attempts.
	/// </summary>
	public Image fishActionImg;
	public Button fishBtn;
	public Sprite[] fishSp;
	/// <summary>
	/// Shown while the line is in the water, in both the baitless and baited sequences.
	/// </summary>
	public GameObject turenai;
	public Image esaImg;
	/// <summary>
	/// Shown during the splash stage of the baited sequence only.
	/// </summary>
	public GameObject tureru;
	public Image getFishImg;
	public Button hintBtn1;
	public Button hintBtn2;
	public Button hintBtn3;
	int fishIndex;
	/// <summary>
	/// Set by changeAction and read by OnEnable and OnDisable; it is true only while FISH is 0.
	/// </summary>
	bool fishFlg;

	int hint1;
	int hint2;
	int hint3;
	// Use this for initialization
	void Start ()
	{



		// Each hint restores its opened sprite from its own PlayerPrefs key, B_POOL_1 to B_POOL_3.
		if (PlayerPrefs.GetInt ("B_POOL_1", 0) == 1) {
			hint1 = 1;
			hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
		}
		if (PlayerPrefs.GetInt ("B_POOL_2", 0) == 1) {
			hint2 = 1;
			hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
		}
		if (PlayerPrefs.GetInt ("B_POOL_3", 0) == 1) {
			hint3 = 1;
			hintBtn3.GetComponent<Image> ().sprite = mgr.hintOSp3;
		}

	}

	public void pushHintBtn (int index)
	{
		if (index == 1) {
			// The hint is recorded and its sprite swapped only on the first press, while the text
			// is shown on every press.
			if (hint1 == 0) {
				hint1 = 1;
				PlayerPrefs.SetInt ("B_POOL_1", 1);
				hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
			}
			mgr.showHint ("道具を揃えましょう。");
		} else if (index == 2) {
			if (hint2 == 0) {
				hint2 = 1;
				PlayerPrefs.SetInt ("B_POOL_2", 1);
				hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
			}
			mgr.showHint ("道具は全部で4種類。");
		} else if (index == 3) {
			if (hint3 == 0) {
				hint3 = 1;
				PlayerPrefs.SetInt ("B_POOL_3", 1);
				hintBtn3.GetComponent<Image> ().sprite = mgr.hintOSp3;
			}
			mgr.showHint ("さお、糸、針、エサ。");
		}
	}
	
	public override void changeAction ()
	{
		// All animation overlays are hidden on every entry, so a sequence cut short does not leave
		// them visible.
		tureru.gameObject.SetActive (false);
		turenai.gameObject.SetActive (false);
		fishActionImg.gameObject.SetActive(false);
		getFishImg.gameObject.SetActive (false);
		
		// With FISH at 0 the fish loop is allowed, but fishBtn and fishImg are left as they are.
		// They are hidden only once the fish has been caught.
		if (mgr.itemDic ["FISH"] == 0) {
			
			fishFlg = true;
			
		} else {
			fishBtn.gameObject.SetActive (false);
			
			fishFlg = false;
			fishImg.gameObject.SetActive (false);
		}
		setHintMode ();
		
	}
	
	void OnEnable ()
	{
		
		// The fish starts on sprite 0 at zero alpha, so each enable begins with a fade in.
		if (fishFlg) {
			fishImg.sprite = fishSp [0];
			fishImg.color = new Color (1f, 1f, 1f, 0f);
			StartCoroutine (fishAnime ());
		}
		
	}
	
	void OnDisable ()
	{
		if (fishFlg) {
			StopCoroutine (fishAnime ());
		}
	}
	
	/// <summary>
	/// One pass takes 4.1 seconds: a 1.0 s fade in, a 2.0 s hold, a 1.0 s fade out and a 0.1 s gap.
	/// Each pass moves to the next of three sprites and starts a fresh coroutine.
	/// </summary>
	IEnumerator fishAnime ()
	{
		float fadeTime = 1.0f;
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0.0f, "to", 1.0f, "time", fadeTime, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) =>
		                                                                                                                                                     {
			fishImg.color = new Color (1, 1, 1, (float)newVal);
			
		})));
		
		yield return new WaitForSeconds (fadeTime + 2.0f);
		
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1.0f, "to", 0.0f, "time", fadeTime, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) =>
		                                                                                                                                                     {
			
			fishImg.color = new Color (1, 1, 1, (float)newVal);
			
		})));
		
		yield return new WaitForSeconds (fadeTime + 0.1f);
		
		fishIndex ++;
		
		if (fishIndex == 3) {
			fishIndex = 0;
		}
		
		fishImg.sprite = fishSp [fishIndex];
		
		StartCoroutine (fishAnime ());
	}
	
	public override void pushEvent (string str)
	{

		// SAOITOHARI is checked before SAOITOHARIESA, and any other selection, including none,
		// only shows a message.
		if (mgr.isSelected ("SAOITOHARI")) {
			StartCoroutine ("esanasiAnime");
		} else if (mgr.isSelected ("SAOITOHARIESA")) {
			StartCoroutine ("esaariAnime");
		} else {
			mgr.showMessage ("え・・・魚いるけど・・・");
		}
	}
	
	/// <summary>
	/// The failure sequence without bait. It hides the fish and its button and shows fishActionImg
	/// with sprites 1, 2 and 3 in turn, each faded in over 0.5 s and out again. The total length is
	/// about 8.7 s. At the end it shows a message and restores both the fish and the button.
	/// </summary>
	IEnumerator esanasiAnime ()
	{
		float fadeTime = 0.5f;
		// Cleared first and set back only on the last line, so the whole sequence runs with
		// sousaFlg false.
		mgr.sousaFlg = false;
		fishImg.gameObject.SetActive (false);
		fishBtn.gameObject.SetActive (false);
		
		// Alpha is zeroed before the image is activated, so it does not flash at full opacity
		// before the first fade.
		fishActionImg.color = new Color (1f, 1f, 1f, 0f);
		fishActionImg.sprite = fishSp [1];
		fishActionImg.gameObject.SetActive(true);
		// The bait image stays hidden here; showing it is the only visual difference from the
		// baited start.
		esaImg.gameObject.SetActive (false);

		turenai.gameObject.SetActive(true);
		mgr.soundMgr.playSE (SoundMgr.GAME_CYAPON);
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0.0f, "to", 1.0f, "time", fadeTime, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) =>
		                                                                                                                                                     {
			fishActionImg.color = new Color (1, 1, 1, (float)newVal);
			
		})));
		
		yield return new WaitForSeconds (1.6f);
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1.0f, "to", 0.0f, "time", fadeTime, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) =>
		                                                                                                                                                     {
			fishActionImg.color = new Color (1, 1, 1, (float)newVal);
			
		})));
		// Each 0.6 s wait covers the 0.5 s fade out plus a short gap, so the sprite changes while
		// the image is invisible.
		yield return new WaitForSeconds (0.6f);
		fishActionImg.sprite = fishSp [2];
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0.0f, "to", 1.0f, "time", fadeTime, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) =>
		                                                                                                                                                     {
			fishActionImg.color = new Color (1, 1, 1, (float)newVal);
			
		})));
		
		// The middle stage holds longest: 2.6 s, against 1.6 s for the first and third stages.
		yield return new WaitForSeconds (2.6f);
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1.0f, "to", 0.0f, "time", fadeTime, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) =>
		                                                                                                                                                     {
			fishActionImg.color = new Color (1, 1, 1, (float)newVal);
			
		})));
		yield return new WaitForSeconds (0.6f);
		fishActionImg.sprite = fishSp [3];
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0.0f, "to", 1.0f, "time", fadeTime, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) =>
		                                                                                                                                                     {
			fishActionImg.color = new Color (1, 1, 1, (float)newVal);
			
		})));
		
		yield return new WaitForSeconds (1.6f);
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1.0f, "to", 0.0f, "time", fadeTime, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) =>
		                                                                                                                                                     {
			fishActionImg.color = new Color (1, 1, 1, (float)newVal);
			
		})));
		yield return new WaitForSeconds (1.1f);
		
		turenai.gameObject.SetActive (false);
		fishActionImg.gameObject.SetActive(false);
		mgr.showMessage ("だめみたいだ・・・");
		
		// The fish and its button come back so the player can try again with a different item.
		fishBtn.gameObject.SetActive (true);
		fishImg.gameObject.SetActive (true);
		mgr.sousaFlg = true;
		
		
	}
	
	
	/// <summary>
	/// The success sequence with bait. It shares the opening stages with esanasiAnime but switches
	/// to the tureru splash after sprite 2. It then shows the caught fish for 2 s and only
	/// afterwards updates items, for about 7.7 s in total. The fish and its button are not
	/// restored, because changeAction now finds FISH set.
	/// </summary>
	IEnumerator esaariAnime ()
	{
		float fadeTime = 0.5f;
		mgr.sousaFlg = false;
		fishImg.gameObject.SetActive (false);
		fishBtn.gameObject.SetActive (false);
		
		fishActionImg.color = new Color (1f, 1f, 1f, 0f);
		fishActionImg.sprite = fishSp [1];
		fishActionImg.gameObject.SetActive(true);
		// The bait image is shown for this sequence, unlike the baitless one.
		esaImg.gameObject.SetActive (true);
		
		turenai.gameObject.SetActive(true);
		mgr.soundMgr.playSE (SoundMgr.GAME_CYAPON);
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0.0f, "to", 1.0f, "time", fadeTime, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) =>
		                                                                                                                                                     {
			fishActionImg.color = new Color (1, 1, 1, (float)newVal);
			
		})));
		
		yield return new WaitForSeconds (1.6f);
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1.0f, "to", 0.0f, "time", fadeTime, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) =>
		                                                                                                                                                     {
			fishActionImg.color = new Color (1, 1, 1, (float)newVal);
			
		})));
		yield return new WaitForSeconds (0.6f);
		fishActionImg.sprite = fishSp [2];
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0.0f, "to", 1.0f, "time", fadeTime, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) =>
		                                                                                                                                                     {
			fishActionImg.color = new Color (1, 1, 1, (float)newVal);
			
		})));
		
		// Only 1.0 s after the second fade in, before any fade out, the line overlay is swapped
		// for the splash, and fishActionImg is hidden outright.
		yield return new WaitForSeconds (1.0f);

		turenai.gameObject.SetActive (false);
		
		tureru.gameObject.SetActive (true);
		fishActionImg.gameObject.SetActive(false);

		mgr.soundMgr.playSE (SoundMgr.GAME_BASHABASHA);
		yield return new WaitForSeconds (2.0f);
		
		
		tureru.gameObject.SetActive (false);
		
		getFishImg.gameObject.SetActive (true);

		mgr.soundMgr.playSE (SoundMgr.GAME_FISH);
		yield return new WaitForSeconds (2.0f);
		
		getFishImg.gameObject.SetActive (false);
		
		
		// Item values change only after every wait has passed, so leaving early leaves
		// SAOITOHARIESA and FISH unchanged.
		mgr.updateValue ("SAOITOHARIESA", 2);
		mgr.updateValue ("FISH", 1);
		
		StopCoroutine (fishAnime ());
		
		// Input is restored only after the item updates, so nothing can act on the old values
		// while sousaFlg is false.
		mgr.sousaFlg = true;
		
	}

	public override void setHintMode ()
	{
		if (mgr.hintMode == 1) {
			hintBtn1.gameObject.SetActive (true);
			hintBtn2.gameObject.SetActive (true);
			hintBtn3.gameObject.SetActive (true);
		} else {
			hintBtn1.gameObject.SetActive (false);
			hintBtn2.gameObject.SetActive (false);
			hintBtn3.gameObject.SetActive (false);
		}
		
	}

	// Update is called once per frame

	void Update ()
	{
		
	}
}
