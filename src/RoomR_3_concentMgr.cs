/*
 * A socket for CODE_C that shows its button until CODE_C reaches 2 and then shows the image in its
 * place. A press with CODE_C selected sets it to 2, plays the socket sound and shows a message;
 * without the selection nothing happens.
 */
using UnityEngine;
using UnityEngine.UI;
public class RoomR_3_concentMgr : RoomRootMgr
{
    // Public ---------------------  
    public Image codeImg;
    public Button codeBtn;


    void Start()
    {

       

    }

    override public void changeAction()
    {
       
        // Any value other than 2, including 0 and 1, shows the button.
        if (mgr.itemDic["CODE_C"] !=2)
        {
            codeImg.gameObject.SetActive(false);
            codeBtn.gameObject.SetActive(true);
        }
        else
        {

            codeImg.gameObject.SetActive(true);
            codeBtn.gameObject.SetActive(false);
        }


    }

    override public void pushEvent(string str)
    {

        if (mgr.isSelected("CODE_C"))
        {
            mgr.updateValue("CODE_C", 2);
            codeImg.gameObject.SetActive(true);
            codeBtn.gameObject.SetActive(false);
            mgr.soundMgr.playSE(SoundMgr.GAME_CONCENT);
            mgr.showMessage("これで電源つくかな");

        }

    }

    public override void setHintMode()
    {
  
    }

    void Update()
    {

    }
}
