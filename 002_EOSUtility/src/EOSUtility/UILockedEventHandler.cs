using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：UILocked
    //--------------------------------------------------
    public delegate void UILockedEventHandler(Object sender, UILockedEventArgs e);
}
