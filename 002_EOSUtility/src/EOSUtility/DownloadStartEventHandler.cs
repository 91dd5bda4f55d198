using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：DownloadStart
    //--------------------------------------------------
    public delegate void DownloadStartEventHandler(Object sender, DownloadStartEventArgs e);
}
