/*
 * Shows a towel button until the player has touched it once. That single touch is stored in
 * PlayerPrefs and starts a dialogue through serihuMgr, which endSerihu later hides.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomA_fence_monohoshiMgr : RoomRootMgr
{
	public SerihuMgr serihuMgr;
	public Button taoruBtn;
	// Use this for initialization
	void Start ()
	{
	
	}
	public override void changeAction ()
	{
		// The button stays away for good once MIZUGI_TOUCH is 1, because pushEvent only ever sets
		// it.
		if (PlayerPrefs.GetInt ("MIZUGI_TOUCH", 0) == 0) {
			taoruBtn.gameObject.SetActive (true);
		} else {
			taoruBtn.gameObject.SetActive (false);
		}


	}

	public override void pushEvent (string str)
	{
		// Any str triggers this. The flag is written before the dialogue starts, so the button
		// will not return on the next visit.
		PlayerPrefs.SetInt ("MIZUGI_TOUCH", 1);
		taoruBtn.gameObject.SetActive (false);
		serihuMgr.gameObject.SetActive (true);
		serihuMgr.startMessage (SerihuMgr.KBN_MIZUGI2);
	}

	public void endSerihu ()
	{
		serihuMgr.gameObject.SetActive (false);
	}

	public override void setHintMode ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
