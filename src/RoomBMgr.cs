/*
 * Sets up the main room B view from shared item state and keeps a decorative fish sprite cycling
 * while the room has no water. changeAction decides between the water and fish states. OnEnable
 * reads the flag it leaves behind and starts a self-restarting coroutine that fades through three
 * fish sprites. Two hint buttons follow the same saved-once pattern as the other rooms.
 */
using UnityEngine;

using System.Collections;

using UnityEngine.UI;

public class RoomBMgr : RoomRootMgr
{
	
	public Image objImg;
	
	public Image fishImg;
	public Sprite[] fishSp;
	public GameObject waterObj;
	public Image lineImg;
	public Button hintBtn1;
	public Button hintBtn2;
	int hint1;
	int hint2;

	public Button poolBtn;
	/// <summary>
	/// Index into fishSp for the sprite currently shown; it cycles 0, 1, 2.
	/// </summary>
	int fishIndex;
	/// <summary>
	/// Set by changeAction and read by OnEnable and OnDisable. It is false until changeAction first
	/// runs, so no fish animation starts before then.
	/// </summary>
	bool fishFlg;
	
	public PoolMgr poolMgr;
	// Use this for initialization
	void Start ()
	{


		if (PlayerPrefs.GetInt ("B_1", 0) == 1) {
			hint1 = 1;
			hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
		}
		if (PlayerPrefs.GetInt ("B_2", 0) == 1) {
			hint2 = 1;
			hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
		}
	}
	
	public override void changeAction ()
	{
		// The cube shows here only when OBJ_CUBE is not 0, which is the opposite of the bench
		// view, where it shows only while OBJ_CUBE is 0.
		if (mgr.itemDic ["OBJ_CUBE"] != 0) {
			
			objImg.gameObject.SetActive (true);
			
		} else {
			
			objImg.gameObject.SetActive (false);
			
		}
		
		// BULB at 2 selects the water state: the water is shown, the fish loop flag is cleared,
		// and lineImg follows poolMgr.yukaArray[9].
		if (mgr.itemDic ["BULB"] == 2) {
			
			waterObj.gameObject.SetActive (true);
			fishFlg = false;
			
			if (poolMgr.yukaArray [9] == 0) {
				lineImg.gameObject.SetActive (false);
			} else {
				lineImg.gameObject.SetActive (true);
			}

		} else {
			waterObj.gameObject.SetActive (false);
			fishFlg = true;
		}


		// The pool button is shown under the same condition as the water, BULB equal to 2.
		if (mgr.itemDic ["BULB"] != 2) {
			
			poolBtn.gameObject.SetActive (false);
			
		} else {
			
			poolBtn.gameObject.SetActive (true);
			
		}
		setHintMode ();
		
	}

	void OnEnable ()
	{
		// The sprite is reset to index 0 and made fully transparent, so each start fades in from
		// nothing.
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
	/// One pass takes about 3.1 seconds: a 0.5 s fade in, a 2.0 s hold, a 0.5 s fade out and a 0.1
	/// s gap. It then advances the sprite and starts itself again, so the loop never ends by
	/// itself.
	/// </summary>
	IEnumerator fishAnime ()
	{
		float fadeTime = 0.5f;
		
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
		
		// Wraps after the third sprite, so fishSp needs at least three entries.
		if (fishIndex == 3) {
			fishIndex = 0;
		}
		
		fishImg.sprite = fishSp [fishIndex];
		
		StartCoroutine (fishAnime ());
	}


	public override void pushEvent (string str)
	{
	}

	public override void setHintMode ()
	{
		if (mgr.hintMode == 1) {
			hintBtn1.gameObject.SetActive (true);
			hintBtn2.gameObject.SetActive (true);
		} else {
			hintBtn1.gameObject.SetActive (false);
			hintBtn2.gameObject.SetActive (false);
		}
	}

	public void pushHintBtn (int index)
	{
		if (index == 1) {
			// Opening a hint is saved once; its text is shown on every press.
			if (hint1 == 0) {
				hint1 = 1;
				PlayerPrefs.SetInt ("B_1", 1);
				hintBtn1.GetComponent<Image> ().sprite = mgr.hintOSp1;
			}
			mgr.showHint ("魚を捕まえちゃいましょう。");
		} else if (index == 2) {
			if (hint2 == 0) {
				hint2 = 1;
				PlayerPrefs.SetInt ("B_2", 1);
				hintBtn2.GetComponent<Image> ().sprite = mgr.hintOSp2;
			}
			mgr.showHint ("側溝も怪しいですね。");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
