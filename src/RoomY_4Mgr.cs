/*
 * A locker holding BRUSH. While the "ROOM_LOCKER_ANS" pref is 0, only roomBtn shows; otherwise the
 * locker shows open, with the brush pickup while BRUSH is 0. "LOCKER" opens the locker and shows
 * the brush by the same rule. "BRUSH" sets BRUSH to 1 and hides the pickup only when updateValue
 * returns true. Nothing in this class writes ROOM_LOCKER_ANS.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomY_4Mgr : RoomRootMgr
{
    // Public ---------------------  
    public Image lockerImg;
    public Image brushImg;
    public Button lockerBtn;
    public Button brushBtn;
    public Button roomBtn;
    void Start()
    {

    }

    override public void changeAction()
    {
        
        // lockerImg is not set in this branch, so it keeps whatever state it had.
        if (PlayerPrefs.GetInt("ROOM_LOCKER_ANS",0) == 0)
        {
            lockerBtn.gameObject.SetActive(false);
            roomBtn.gameObject.SetActive(true);
            brushImg.gameObject.SetActive(false);
            brushBtn.gameObject.SetActive(false);
        }
        else
        {
            lockerImg.gameObject.SetActive(true);
            // Once BRUSH is nonzero, the pickup stays hidden on every later visit.
            if (mgr.itemDic["BRUSH"] == 0)
            {
                brushImg.gameObject.SetActive(true);
                brushBtn.gameObject.SetActive(true);
            }
            else
            {
                brushImg.gameObject.SetActive(false);
                brushBtn.gameObject.SetActive(false);
            }
            lockerBtn.gameObject.SetActive(false);
            roomBtn.gameObject.SetActive(false);
        }
    }

    override public void pushEvent(string str)
    {
        if (str == "LOCKER")
        {
            lockerImg.gameObject.SetActive(true);
            lockerBtn.gameObject.SetActive(false);

            if (mgr.itemDic["BRUSH"] == 0)
            {
                brushImg.gameObject.SetActive(true);
                brushBtn.gameObject.SetActive(true);
            }
            else
            {
                brushImg.gameObject.SetActive(false);
                brushBtn.gameObject.SetActive(false);
            }
        }
        else if (str == "BRUSH")
        {
            if (mgr.updateValue("BRUSH", 1)){
                brushImg.gameObject.SetActive(false);
                brushBtn.gameObject.SetActive(false);
            }
          
        }
    }

    public override void setHintMode()
    {

    }

    void Update()
    {

    }


}
