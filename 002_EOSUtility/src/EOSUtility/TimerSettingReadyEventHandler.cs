using System;

namespace EOSUtility
{
    //--------------------------------------------------
    // Delegate：TimerSettingReady
    //--------------------------------------------------
    public delegate void TimerSettingReadyEventHandler(Object sender, TimerSettingReadyEventArgs e);
}
