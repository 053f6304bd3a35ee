/*
 * Runs a four-slot color puzzle room. Each pushEvent call cycles one slot's value through 0–4,
 * recolors that slot's image and compares the joined values with "2341". On a match, correctAnime
 * saves a PlayerPrefs flag, hides the buttons, reveals the door image and calls
 * mgr.PushRootBtn(2). Three hint buttons each store a used flag in PlayerPrefs, which Start reads
 * back so their used sprites return after a restart. setHintMode shows those buttons only when
 * mgr.hintMode is 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RoomY_4_inputMgr : RoomRootMgr
{
    public Image[] objImgs;


    public GameObject btns;

    /// <summary>
    /// Holds one cycle value per slot. It is reset to zeros in every Start, so puzzle progress is
    /// not kept between loads.
    /// </summary>
    private int[] btnArray;

    public Image doorImg1;

    public Button hintBtn1;
    public Button hintBtn2;
    public Button hintBtn3;

    /// <summary>
    /// Set to 1 once the matching hint has been opened, mirroring the Y_4_INPUT_n PlayerPrefs key.
    /// </summary>
    private int hint1;
    private int hint2;
    private int hint3;

    void Start()
    {
        btnArray = new int[4];
        btnArray[0] = 0;
        btnArray[1] = 0;
        btnArray[2] = 0;
        btnArray[3] = 0;

        if(PlayerPrefs.GetInt("Y_4_INPUT_1",0) == 1)
        {
            hint1 = 1;
            hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
        }

        if (PlayerPrefs.GetInt("Y_4_INPUT_2", 0) == 1)
        {
            hint2 = 1;
            hintBtn2.GetComponent<Image>().sprite = mgr.hintOSp2;
        }
        if (PlayerPrefs.GetInt("Y_4_INPUT_3", 0) == 1)
        {
            hint3 = 1;
            hintBtn3.GetComponent<Image>().sprite = mgr.hintOSp3;
        }
    }

    /// <summary>
    /// The first press of a hint saves its flag and swaps its sprite, and later presses only show
    /// the text again. Indexes other than 1–3 do nothing.
    /// </summary>
    public void pushHintBtn(int index)
    {
        if(index == 1)
        {
            if(hint1 == 0)
            {
                hint1 = 1;
                PlayerPrefs.SetInt("Y_4_INPUT_1", 1);
                hintBtn1.GetComponent<Image>().sprite = mgr.hintOSp1;
            }
            mgr.showHint("あのオブジェクトですね。");
        }else if(index == 2)
        {
            if (hint2 == 0)
            {
                hint2 = 1;
                PlayerPrefs.SetInt("Y_4_INPUT_2", 1);
                hintBtn2.GetComponent<Image>().sprite = mgr.hintOSp2;
            }
            mgr.showHint("あのオブジェクトの色を変えましょう。");
        }else if(index == 3)
        {
            if (hint3 == 0)
            {
                hint3 = 1;
                PlayerPrefs.SetInt("Y_4_INPUT_3", 1);
                hintBtn3.GetComponent<Image>().sprite = mgr.hintOSp3;
            }
            mgr.showHint("何かを入れると。");
        }
    }

    override public void changeAction()
    {
       doorImg1.gameObject.SetActive(false); //オブジェクトの非表示
       
       if(isHint)
        {
            setHintMode();
        }
    }


    override public void pushEvent(string str)
    {
        // str must parse to 0–3, or the parse or the array access throws.
        int index = int.Parse(str);
        int n = btnArray[index];
        n++;
        // Wraps around after 4, so 4 becomes 5 and then 0. Five presses bring a slot back to
        // white.
        if(n == 5)
        {
            n = 0;
        }
        btnArray[index] = n;
        objImgs[index].color = retColor(n);

        // Each slot is a single digit, so the joined string is unambiguous. For example, slot
        // values 2,3,4,1 give "2341".
        string value = string.Format("{0}{1}{2}{3}",btnArray[0],btnArray[1],btnArray[2],btnArray[3]);
        if(value == "2341")
        {
            mgr.soundMgr.playSE(SoundMgr.GAME_CORRECT);
            StartCoroutine(correctAnime());
        }
        else
        {
            mgr.soundMgr.playSE(SoundMgr.GAME_CHANGE);
        }
    }


    private IEnumerator correctAnime()
    {
        // sousaFlg stays false through the two one-second waits and is set true again just before
        // PushRootBtn(2).
        mgr.sousaFlg = false;
        PlayerPrefs.SetInt("ROOM_LOCKER_ANS", 1); //ROOM_LOCKER_ANSを保存
        btns.gameObject.SetActive(false); //オブジェクトの非表示
        yield return new WaitForSeconds(1f);
        doorImg1.gameObject.SetActive(true); //オブジェクトの表示
        yield return new WaitForSeconds(1f);
        mgr.soundMgr.playSE(SoundMgr.GAME_LOCKER);
        mgr.sousaFlg = true;
        mgr.PushRootBtn(2);
    }

    override public void setHintMode()//ヒント時のボタン表示
    {
        if (mgr.hintMode == 1)
        {
            //ヒントボタンの表示
            hintBtn1.gameObject.SetActive(true);
            hintBtn2.gameObject.SetActive(true);
            hintBtn3.gameObject.SetActive(true);
        }
        else
        {
            //ヒントボタンの非表示
            hintBtn1.gameObject.SetActive(false);
            hintBtn2.gameObject.SetActive(false);
            hintBtn3.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 0, and any value outside 1–4, gives white.
    /// </summary>
    private Color retColor(int index)
    {
        if(index == 0)
        {
            return Color.white;
        }else if(index == 1)
        {
            return new Color(197f/255f,152f/255f,26f/255f);
        }
        else if (index == 2)
        {
            return new Color(222f / 255f, 125f / 255f, 193f / 255f);
        }
        else if (index == 3)
        {
            return new Color( 114f / 255f, 85f / 255f, 225f / 255f);
        }
        else if (index == 4)
        {
            return new Color(24f / 255f, 222f / 255f, 225f / 255f);
        }
        else
        {
            return Color.white;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
