/*
 * A lid over a spot that holds BUB, closed again by every changeAction. "HUTA" opens the lid and
 * shows either the pickup button while BUB is 0 or the image once BUB is set. "ENSO" sets BUB to 1
 * through mgr.updateValue, and only when that returns true does the image replace the button.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomY_3Mgr : RoomRootMgr
{
    // Public ---------------------  
    public Image hutaImg;
    public Image ensoImg;
    public Button hutaBtn;
    public Button ensoBtn;
    void Start()
    {

    }

    override public void changeAction()
    {
       
        hutaImg.gameObject.SetActive(false);
        hutaBtn.gameObject.SetActive(true);
    }

    override public void pushEvent(string str)
    {
        if (str == "HUTA")
        {
            hutaImg.gameObject.SetActive(true);
            hutaBtn.gameObject.SetActive(false);
            
            // Decided from BUB on each opening, so the pickup does not come back after BUB
            // changes.
            if (mgr.itemDic["BUB"] == 0)
            {
                ensoImg.gameObject.SetActive(false);
                ensoBtn.gameObject.SetActive(true);
            }
            else
            {
                ensoImg.gameObject.SetActive(true);
                ensoBtn.gameObject.SetActive(false);
            }          
        }
        else if (str == "ENSO")
        {
            if (mgr.updateValue("BUB", 1)){
                ensoImg.gameObject.SetActive(true);
                ensoBtn.gameObject.SetActive(false);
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
