/*
 * Shows a cube object on the bench while OBJ_CUBE is 0 and lets the player pick it up through
 * mgr.updateValue.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomB_bentiMgr : RoomRootMgr
{
	
	public Image objImg;

	public Button objBtn;
	// Use this for initialization
	void Start ()
	{
	
	}

	public override void changeAction ()
	{
		if (mgr.itemDic ["OBJ_CUBE"] == 0) {
			
			objImg.gameObject.SetActive (true);
			objBtn.gameObject.SetActive (true);
		} else {
			
			objImg.gameObject.SetActive (false);
			objBtn.gameObject.SetActive (false);
		}
		
		// Hint buttons are refreshed only when isHint is set; setHintMode here does nothing.
		if (isHint) {
			setHintMode ();
		}
		
	}
	
	public override void pushEvent (string str)
	{
		
		// The cube is hidden only when updateValue reports success; otherwise both the image and
		// the button stay visible.
		if(mgr.updateValue("OBJ_CUBE",1)){
			objImg.gameObject.SetActive(false);
			objBtn.gameObject.SetActive(false);
		}
	}

	public override void setHintMode ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
