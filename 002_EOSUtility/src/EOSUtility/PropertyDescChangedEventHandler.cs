using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：PropertyDescChanged
    //--------------------------------------------------
    public delegate void PropertyDescChangedEventHandler(Object sender, PropertyDescChangedEventArgs e);
}
