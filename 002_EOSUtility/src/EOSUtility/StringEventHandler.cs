using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：String
    //--------------------------------------------------
    public delegate void StringEventHandler(Object sender, StringEventArgs e);
}
