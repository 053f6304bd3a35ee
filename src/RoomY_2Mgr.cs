/*
 * A room with no puzzle, where pushEvent ignores input and changeAction only refreshes the hint
 * button when isHint is set. Hint button 1 shows when mgr.hintMode is 1. Pressing it marks it used
 * under "Y_2_1", switches its sprite to mgr.hintOSp1 and shows the hint text, and Start restores
 * that used state.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomY_2Mgr : RoomRootMgr
{
    // Public ---------------------  
    public Button hintBtn1;
    int hint1;
    void Start()
    {
        // firstReset -----------------------------
        if (PlayerPrefs.GetInt("Y_2_1", 0) == 1)
        {
            hint1 = 1;
            hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
        }

    }

    public void pushHintBtn(int index)
    {

        if (index == 1)
        {
            // Only the first press saves anything; later presses just show the hint again.
            if (hint1 == 0)
            {
                hint1 = 1;
                PlayerPrefs.SetInt("Y_2_1", 1);
                hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
            }
            mgr.showHint("ここは特に何も関係ないです。");
        }


    }


    override public void changeAction()
    {
        if (isHint)
        {
            setHintMode();
        }
    }

    override public void pushEvent(string str)
    {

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
