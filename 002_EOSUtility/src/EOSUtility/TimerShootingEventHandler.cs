using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：TimerShooting
    //--------------------------------------------------
    public delegate void TimerShootingEventHandler(Object sender, TimerShootingEventArgs e);
}
