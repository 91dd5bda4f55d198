using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：SendCommand
    //--------------------------------------------------
    public delegate void SendCommandEventHandler(Object sender, SendCommandEventArgs e);
}
