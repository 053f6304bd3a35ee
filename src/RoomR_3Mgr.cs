/*
 * Shows a CODE_C spot once CODE_B is 2. While CODE_C is 0, the image and button show, and a press
 * sets CODE_C to 1 and hides both when updateValue returns true. Once CODE_C is 2, the image shows
 * with codeSp and no button. The used state of hint 1 is kept under "R_3_1".
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomR_3Mgr : RoomRootMgr
{
    // Public ---------------------  
    public Image codeImg;
    public Sprite codeSp;
    public Button codeBtn;
    int hint1;
    public Button hintBtn1;

    void Start()
    {
        // firstReset -----------------------------
        if (PlayerPrefs.GetInt("R_3_1", 0) == 1)
        {
            hint1 = 1;
            hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
        }
    }
    public void pushHintBtn(int index)
    {

        if (index == 1)
        {
            if (hint1 == 0)
            {
                hint1 = 1;
                PlayerPrefs.SetInt("R_3_1", 1);
                hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
            }
            mgr.showHint("棚と棚の間に隙間が？");
        }


    }

    override public void changeAction()
    {
        
        // CODE_C = 2 is checked first, so it wins whatever CODE_B is; CODE_C = 1 falls through to
        // the last branch and hides both.
        if (mgr.itemDic["CODE_C"] == 2)
        {

            codeImg.gameObject.SetActive(true);
            // The sprite is replaced only here; nothing in this class restores the earlier one.
            codeImg.sprite = codeSp;
            codeBtn.gameObject.SetActive(false);
        }
        else if (mgr.itemDic["CODE_B"]==2 && mgr.itemDic["CODE_C"] == 0)
        {
  
            codeImg.gameObject.SetActive(true);
            codeBtn.gameObject.SetActive(true);
        }
        else
        {
  
            codeImg.gameObject.SetActive(false);
            codeBtn.gameObject.SetActive(false);
        }

        if (isHint)
        {
            setHintMode();
        }
    }

    override public void pushEvent(string str)
    {
        if (mgr.updateValue("CODE_C", 1))
        {
            codeImg.gameObject.SetActive(false);
            codeBtn.gameObject.SetActive(false);

        }
    }

    public override void setHintMode()
    {

        if (mgr.hintMode == 1) {
            hintBtn1.gameObject.SetActive(true);
        } else {

            hintBtn1.gameObject.SetActive(false);
        }
    }

    void Update()
    {

    }
}
