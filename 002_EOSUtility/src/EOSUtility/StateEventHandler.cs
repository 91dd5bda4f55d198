using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：State
    //--------------------------------------------------
    public delegate void StateEventHandler(Object sender, StateEventArgs e);
}
