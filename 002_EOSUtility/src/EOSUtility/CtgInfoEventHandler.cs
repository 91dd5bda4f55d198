using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：CtgInfo
    //--------------------------------------------------
    public delegate void CtgInfoEventHandler(Object sender, CtgInfoEventArgs e);
}
