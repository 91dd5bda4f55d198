using System;
using System.Threading;

namespace EOSUtility
{
    /// <summary>
    /// Blocks the executing thread for the whole delay and always reports success.
    /// </summary>
    class DelayCommand : CameraCommand
    {
        int delayTime;

        public DelayCommand(CameraModel model, DelayEventArgs e) : base(model)
        {
            // The delay is in milliseconds because it is passed straight to Thread.Sleep; a
            // negative value other than -1 throws there.
            this.delayTime = e.DelayTime;
        }
        public override bool execute()
        {
            Thread.Sleep(delayTime);
            return true;
        }
    }

    /// <summary>
    /// The argument for delay
    /// </summary>
    public class DelayEventArgs : EventArgs
    {
        /// <summary>
        /// Delay Time
        /// </summary>
        private int delayTime;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="time"></param>
        public DelayEventArgs(int time)
        {
            delayTime = time;
        }

        /// <summary>
        /// Property of DelayTime
        /// </summary>
        public int DelayTime
        {
            get { return delayTime; }
        }
    }
}
