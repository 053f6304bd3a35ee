/*
 * Handles a bag that moves through two MIZUGI_OTOKO stages and then drops a fence key. The first
 * bag press sets MIZUGI_OTOKO1 to 1. A press with MIZUGI_OTOKO2 selected sets that item to 2,
 * plays the key-fall sound and shows the bag and key. A key press sets KEY_FENCE to 1 and hides
 * the key if updateValue returns true, and changeAction rebuilds the same view from item values.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomR_2_upMgr : RoomRootMgr
{
    // Public ---------------------  
    public Image bagImg;
    public Image keyImg;
    public Button bagBtn;
    public Button hintBtn1;


    void Start()
    {

    }

    override public void changeAction()
    {

        // From stage 2 on, the bag shows without a button, and the key shows only while KEY_FENCE
        // is still 0.
        if (mgr.itemDic["MIZUGI_OTOKO2"] == 2 )
        {
            bagImg.gameObject.SetActive(true);

            
            if (mgr.itemDic["KEY_FENCE"] != 0)
            {
                keyImg.gameObject.SetActive(false);
            }
            else
            {
                keyImg.gameObject.SetActive(true);
            }

            bagBtn.gameObject.SetActive(false);
        }
        else
        {
            keyImg.gameObject.SetActive(false);
            bagImg.gameObject.SetActive(false);

            // Before stage 2, the bag button shows when MIZUGI_OTOKO1 is 0 or MIZUGI_OTOKO2 is
            // nonzero; for example OTOKO1 = 1 and OTOKO2 = 0 hides it.
            if (mgr.itemDic["MIZUGI_OTOKO1"] == 0)
            {
                bagBtn.gameObject.SetActive(true);
            }
            else if (mgr.itemDic["MIZUGI_OTOKO2"] != 0)
            {
                bagBtn.gameObject.SetActive(true);
            }
            else
            {
                bagBtn.gameObject.SetActive(false);
            }
        }
    }

    override public void pushEvent(string str)
    {
        if (str == "BAG")
        {
            // With MIZUGI_OTOKO1 already set and MIZUGI_OTOKO2 not selected, a bag press changes
            // nothing.
            if (mgr.itemDic["MIZUGI_OTOKO1"] == 0)
            {
                mgr.updateValue("MIZUGI_OTOKO1", 1);
            }
            else if (mgr.isSelected("MIZUGI_OTOKO2"))
            {
                mgr.updateValue("MIZUGI_OTOKO2", 2);
                mgr.soundMgr.playSE(SoundMgr.GAME_KEY_FALL);

                bagImg.gameObject.SetActive(true);
                bagBtn.gameObject.SetActive(false);
                keyImg.gameObject.SetActive(true);
            }

        }
        else if(str == "KEY")
        {
            if (mgr.updateValue("KEY_FENCE", 1))
            {
                keyImg.gameObject.SetActive(false);
            }
        }
    }

    public override void setHintMode()
    {
    
        if (mgr.hintMode == 1)
        {
            hintBtn1.gameObject.SetActive(true);
        }
        else
        {

            hintBtn1.gameObject.SetActive(false);
        }
    }

    void Update()
    {

    }
}
