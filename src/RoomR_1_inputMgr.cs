/*
 * A five-button code panel. Each distinct number pressed shows its sprite in the next slot, and
 * after five presses the sequence is checked against a fixed order. A correct entry saves
 * "BTN_ANS", so changeAction then hides the buttons and shows hariImg while the HARI item value is
 * 0. A wrong entry clears the slots after one second. Both coroutines set mgr.sousaFlg false while
 * they run and true at the end, and the used state of hint button 1 is kept under "R_1_INPUT_1"
 * and restored in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RoomR_1_inputMgr : RoomRootMgr
{
    // Public ---------------------  
    public Image hariImg;
    public Image[] btnImgs;
    /// <summary>
    /// Indexed by the parsed button number, so the accepted sequence alone needs at least 22
    /// entries to reach index 21.
    /// </summary>
    public Sprite[] btnSps;
    public GameObject btns;
    public Button hintBtn1;

    //private ---------------------  
    List<int> pushList;
    /// <summary>
    /// 0 until hint 1 is first opened, then 1; while it is 1 the hint button uses mgr.hintOSp1.
    /// </summary>
    int hint1;
    void Start()
    {
        pushList = new List<int>();

        // firstReset -----------------------------

        for (int i=0;i< btnImgs.Length; i++)
        {
            // Slots start hidden and are revealed one per accepted press.
            btnImgs[i].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("R_1_INPUT_1", 0) == 1)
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
                PlayerPrefs.SetInt("R_1_INPUT_1", 1);
                hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
            }
            mgr.showHint("位置についてーヨーイ！");
        }
    }
    override public void changeAction()
    {
        if (PlayerPrefs.GetInt("BTN_ANS", 0) == 0)
        {
            btns.gameObject.SetActive(true);
            hariImg.gameObject.SetActive(false);
        }
        else
        {
            btns.gameObject.SetActive(false);
            // After the code is solved, hariImg shows only while HARI is still 0.
            if (mgr.itemDic["HARI"] == 0)
            {
                hariImg.gameObject.SetActive(true);
            }
            else
            {
                hariImg.gameObject.SetActive(false);
            }
        }
        if (isHint)
        {
            setHintMode();
        }
    }

    override public void pushEvent(string str)
    {
        // str carries the button number; int.Parse throws on text that is not an integer.
        int targetInt = int.Parse(str);
        // A number already entered is ignored, so each button counts once per attempt and fills no
        // second slot.
        for(int i=0;i<pushList.Count; i++)
        {
            if(targetInt==pushList[i])
            {
                return;
            }
        }
        // The slot index is the count before Add, so the first press fills slot 0 and the fifth
        // fills slot 4; btnImgs needs at least five entries.
        btnImgs[pushList.Count].sprite= btnSps[targetInt];
        btnImgs[pushList.Count].gameObject.SetActive(true);
        pushList.Add(targetInt);
        // Only the fifth entry is judged; presses before it just play the switch sound.
        if(pushList.Count==5)
        {
            // Example: presses 19, 21, 10, 8, 0 in that order pass, while the same five numbers in
            // any other order fail and reset.
            if(pushList[0]==19&& pushList[1] == 21 && pushList[2] == 10 && pushList[3] == 8 && pushList[4] == 0)
            {
                StartCoroutine(correctAnime());
            }
            else
            {
                StartCoroutine(uncorrectAnime());
            }
        }

        else
        {
            mgr.soundMgr.playSE(SoundMgr.GAME_SWITCH);
        }
    }
    IEnumerator uncorrectAnime()
    {
        mgr.sousaFlg = false;
        mgr.soundMgr.playSE(SoundMgr.GAME_INCORRECT);
        // The wrong entry stays visible for one second before the slots hide and the list empties
        // for a new attempt.
        yield return new WaitForSeconds(1.0f);
        for(int i=0;i< btnImgs.Length; i++)
        {
            btnImgs[i].gameObject.SetActive(false);
        }
        pushList.Clear();
        mgr.sousaFlg = true;
    }

    IEnumerator correctAnime()
    {
        mgr.sousaFlg = false;
        btns.gameObject.SetActive(false);
        // Saved before the delay, so later visits go through the solved branch of changeAction.
        PlayerPrefs.SetInt("BTN_ANS", 1);
        mgr.soundMgr.playSE(SoundMgr.GAME_CORRECT);
        yield return new WaitForSeconds(1.0f);

        for (int i = 0; i < btnImgs.Length; i++)
        {
            btnImgs[i].gameObject.SetActive(false);
        }
        mgr.soundMgr.playSE(SoundMgr.GAME_HARI);

        hariImg.gameObject.SetActive(true);
        mgr.sousaFlg = true;
    }

    public override void setHintMode()
    {
        // A hintMode of 1 shows the hint button, and any other value hides it.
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
