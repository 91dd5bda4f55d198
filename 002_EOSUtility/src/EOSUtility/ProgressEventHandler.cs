using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：Progress
    //--------------------------------------------------
    public delegate void ProgressEventHandler(Object sender, ProgressEventArgs e);
}
