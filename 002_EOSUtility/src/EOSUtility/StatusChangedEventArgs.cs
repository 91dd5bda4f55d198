using System;

namespace EOSUtility
{
    /// <summary>
    /// A StatusChanged event is an event that occurs when a
    /// camera's status is changed.
    /// </summary>
    public class StatusChangedEventArgs : EventArgs
    {
        #region Fields
        /// <summary>
        /// The status of the camera
        /// </summary>
        private Status status;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs a new status changed event argument
        /// </summary>
        /// <param name="status">the camera's new status</param>
        public StatusChangedEventArgs(Status status)
        {
            // Status is set only here and is read-only, so every handler of one event sees the
            // same value.
            this.status = status;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the camera's new status
        /// </summary>
        public Status Status
        {
            get { return status; }
        }
        #endregion
    }
}
