using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：StartupNextInstance
    //--------------------------------------------------
    public delegate void StartupNextInstanceEventHandler(Object sender, StartupNextInstanceEventArgs e);
}
