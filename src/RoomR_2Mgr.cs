/*
 * Shows a person once MIZUGI_OTOKO2 is 2, until JUICE becomes 2. A press with JUICE selected sets
 * JUICE to 2, hides the person and starts the SerihuMgr juice dialogue; a press without it only
 * shows a message. Hint button 1 appears only in hint mode under the same item condition, and its
 * used state is kept under "R_2_1".
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomR_2Mgr : RoomRootMgr
{
    // Public ---------------------  
    public Button hintBtn1;
    public Image humanImg;
    public SerihuMgr serihuMgr;
    int hint1;
    void Start()
    {
        // firstReset -----------------------------
        if (PlayerPrefs.GetInt("R_2_1", 0) == 1)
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
                PlayerPrefs.SetInt("R_2_1", 1);
                hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
            }
            mgr.showHint("ジュースを届けましょう。");
        }

    }

    override public void changeAction()
    {
      
        if (mgr.itemDic["MIZUGI_OTOKO2"] == 2 && mgr.itemDic["JUICE"] != 2)
        {
            humanImg.gameObject.SetActive(true);
        }
        else
        {
            humanImg.gameObject.SetActive(false);
            // The hint button hides together with the person, even in hint mode.
            hintBtn1.gameObject.SetActive(false);
        }

        if (isHint)
        {
            setHintMode();
        }
    }

    override public void pushEvent(string str)
    {

        if (mgr.isSelected("JUICE"))
        {
            // The return value of updateValue is not checked; the person hides and the dialogue
            // starts either way.
            mgr.updateValue("JUICE", 2);
            humanImg.gameObject.SetActive(false);
            // The dialogue object is activated before startMessage runs on it.
            serihuMgr.gameObject.SetActive(true);
            serihuMgr.startMessage(SerihuMgr.KBN_JUICE);


        }
        else
        {
            mgr.showMessage("はやくジュース届けなきゃ・・・");
        }
    }

    /// <summary>
    /// Only hides the dialogue object; no item values change here.
    /// </summary>
    public void endSerihu()
    {
        serihuMgr.gameObject.SetActive(false);     
    }

    public override void setHintMode()
    {


        // Uses isHint rather than mgr.hintMode, and repeats changeAction's item condition so the
        // button matches the person's visibility.
        if (isHint)
        {

            if (mgr.itemDic["MIZUGI_OTOKO2"] == 2 && mgr.itemDic["JUICE"] != 2)
            {
                hintBtn1.gameObject.SetActive(true);
            }
            else {
               
                hintBtn1.gameObject.SetActive(false);
            }  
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
