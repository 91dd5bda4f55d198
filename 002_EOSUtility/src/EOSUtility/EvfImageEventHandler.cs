using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：EVFImage
    //--------------------------------------------------
    public delegate void EvfImageEventHandler(Object sender, EvfImageEventArgs e);
}
