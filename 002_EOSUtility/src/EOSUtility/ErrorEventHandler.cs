using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：Error
    //--------------------------------------------------
    public delegate void ErrorEventHandler(Object sender, ErrorEventArgs e);
}
