using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：VirtualCamera
    //--------------------------------------------------
    public delegate void VirtualCameraEventHandler(Object sender, VirtualCameraEventArgs e);
}
