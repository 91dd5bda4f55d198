using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：Download
    //--------------------------------------------------
    public delegate void DownloadEventHandler(Object sender, DownloadEventArgs e);
}
