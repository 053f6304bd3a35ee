/*
 * Phone and mail overlays driven by event strings. changeAction hides every overlay, so each visit
 * starts closed. "PHONE" opens the phone and adds a second phone image when BRUSH is 2, or the
 * close button otherwise. "MAIL" and "MAIL_NEXT" stack the mail pages, "MAIL_CLOSE" closes mail
 * and phone, and unknown strings are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
public class RoomR_3_phoneMgr : RoomRootMgr
{
    // Public ---------------------  
    public Button closePhoneBtn;
    public Image phoneImg1;
    public Image phoneImg2;
    public Image mailImg1;
    public Image mailImg2;

    void Start()
    {

    }

    override public void changeAction()
    {
        mailImg1.gameObject.SetActive(false);
        mailImg2.gameObject.SetActive(false);

        closePhoneBtn.gameObject.SetActive(false);
        phoneImg1.gameObject.SetActive(false);
        phoneImg2.gameObject.SetActive(false);

    }

    override public void pushEvent(string str)
    {
        if (str == "PHONE")
        {
            phoneImg1.gameObject.SetActive(true);
            if (mgr.itemDic["BRUSH"] == 2)
            {
                phoneImg2.gameObject.SetActive(true);
            }
            else
            {
                closePhoneBtn.gameObject.SetActive(true);
            }

        }
        else if (str == "CLOSE")
        {
            // phoneImg2 is not hidden here or by MAIL_CLOSE; within this class only changeAction
            // hides it.
            phoneImg1.gameObject.SetActive(false);
            closePhoneBtn.gameObject.SetActive(false);
        }
        else if (str == "MAIL")
        {
            mailImg1.gameObject.SetActive(true);
        }
        else if (str == "MAIL_NEXT")
        {
            mailImg2.gameObject.SetActive(true);
        }
        else if (str == "MAIL_CLOSE")
        {
            mailImg1.gameObject.SetActive(false);
            mailImg2.gameObject.SetActive(false);
            phoneImg1.gameObject.SetActive(false);
            closePhoneBtn.gameObject.SetActive(false);
        }

    }

    public override void setHintMode()
    {

    }

    void Update()
    {

    }
}
