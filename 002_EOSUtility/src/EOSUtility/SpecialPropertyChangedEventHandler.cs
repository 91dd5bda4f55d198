using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：SpecialPropertyChanged
    //--------------------------------------------------
    public delegate void SpecialPropertyChangedEventHandler(Object sender, SpecialPropertyChangedEventArgs e);
}
