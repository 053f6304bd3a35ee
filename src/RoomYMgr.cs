/*
 * A room manager whose overrides are all empty, so it changes no view and ignores every event and
 * hint mode change.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomYMgr : RoomRootMgr
{
    // Public ---------------------  
      void Start()
    {
  
    }

    override public void changeAction()
    {
  

    }

    override public void pushEvent(string str)
    {
 

    }

    public override void setHintMode()
    {

    }

    void Update()
    {

    }

}
