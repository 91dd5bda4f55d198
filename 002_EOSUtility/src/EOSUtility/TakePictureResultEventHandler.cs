using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：TakePictureResult
    //--------------------------------------------------
    public delegate void TakePictureResultEventHandler(Object sender, TakePictureResultEventArgs e);
}
