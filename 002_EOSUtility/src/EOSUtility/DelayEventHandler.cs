using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：Delay
    //--------------------------------------------------
    public delegate void DelayEventHandler(Object sender, DelayEventArgs e);
}
