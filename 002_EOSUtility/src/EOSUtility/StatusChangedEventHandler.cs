using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：StatusChanged
    //--------------------------------------------------
    public delegate void StatusChangedEventHandler(Object sender, StatusChangedEventArgs e);
}
