using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：PropertyChanged
    //--------------------------------------------------
    public delegate void PropertyChangedEventHandler(Object sender, PropertyChangedEventArgs e);
}
