/*
 * Updates room C from shared item state and forwards a numbered press to the C_DAI room. The
 * triangle object shows once OBJ_SANKAKU is non-zero, and the pool appears only when BULB is 2.
 */
using UnityEngine;
using UnityEngine.UI;


public class RoomCMgr : RoomRootMgr
{
	public  Image objImg;
	public Image poolImg;
	public	Button poolBtn;
	public RoomC_daiMgr roomC_daiMgr;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	public override void changeAction ()
	{
	
		if (mgr.itemDic ["OBJ_SANKAKU"] == 0) {
			
			objImg.gameObject.SetActive (false);
		} else {
			
			objImg.gameObject.SetActive (true);
		}
		
		// The pool image and its button are toggled together, so the button is never active
		// without the image.
		if (mgr.itemDic ["BULB"] != 2) {
			poolImg.gameObject.SetActive (false);
			poolBtn.gameObject.SetActive (false);
		} else {
			poolImg.gameObject.SetActive (true);
			poolBtn.gameObject.SetActive (true);
		}
	}

	public override void pushEvent (string str)
	{
		// str must parse as an int or this throws. The index is stored on roomC_daiMgr before
		// PushRoomBtn is called, so it is already in place when the switch to C_DAI is requested.
		int index = int.Parse(str);
		roomC_daiMgr.roomIndex = index;
		mgr.PushRoomBtn ("C_DAI");
	}

	public override void setHintMode ()
	{
		
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
