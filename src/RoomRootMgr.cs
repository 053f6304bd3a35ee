/*
 * Abstract base class for a room's controller. It holds the shared GameMgr, room type, four room
 * strings and a hint flag; subclasses implement room-change handling, button events and hint
 * display.
 */
using UnityEngine;
using UnityEngine.UI;


public abstract class RoomRootMgr : MonoBehaviour
{
    public GameMgr mgr;

    public int roomType;

    public string roomStr;
    public string leftRoomStr;
    public string rightRoomStr;
    public string backRoomStr;

    public bool isHint;

    void Start()
    {
        
    }

    public abstract void changeAction(); //部屋変更時の処理

    public abstract void pushEvent(string str); //部屋間のボタン移動
    public abstract void setHintMode(); //ヒント設置

    // Update is called once per frame
    void Update()
    {

    }
}
