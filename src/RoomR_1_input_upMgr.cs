/*
 * Shows a HARI pickup while that item's value is 0. A press asks mgr.updateValue to set HARI to 1,
 * and only when that returns true does the button hide and the image switch to hariSp for half a
 * second before it hides.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomR_1_input_upMgr : RoomRootMgr
{
    // Public ---------------------  
    public Image hariImg;
    public Sprite hariSp;
    public Button hariBtn;
    void Start()
    {
     
    }

    override public void changeAction()
    {
        if (mgr.itemDic["HARI"] == 0)
        {
            hariImg.gameObject.SetActive(true);
            hariBtn.gameObject.SetActive(true);
        }

    }

    override public void pushEvent(string str)
    {
        if (mgr.updateValue("HARI", 1)){
            hariBtn.gameObject.SetActive(false);
            hariImg.sprite = hariSp;
            // Invoke finds afterAction by its name string, so renaming that method silently drops
            // the delayed hide.
            Invoke("afterAction", 0.5f);
        }

  
       
    }

    void afterAction()
    {
        hariImg.gameObject.SetActive(false);
    }

    override public void setHintMode()
    {
  

    }

    void Update()
    {

    }
}
