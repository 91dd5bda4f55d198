/*
 * Event data that hands handlers the new Status value, fixed at construction and read-only
 * afterwards.
 */
using System;

using EDSDKLib;

namespace EOSUtility
{
    // ステータス変更イベント
    public class StatusChangedEventArgs : EventArgs
    {
        private Status status;

        public StatusChangedEventArgs(Status status)
        {
            this.status = status;
        }

        // ステータス
        public Status Status
        {
            get { return this.status; }
        }
    }
}
