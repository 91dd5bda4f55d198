using System;
using System.Windows.Forms;

namespace TaldeRia
{
    /// <summary>
    /// Event data for progress notification
    /// </summary>
    public class CallBackArgs : EventArgs
    {
        #region FIELD
        /// <summary>
        /// Progress rate
        /// </summary>
        private UInt32 m_percent;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// The constructor of CallBackArgs class
        /// </summary>
        public CallBackArgs(uint percent)
        {
            m_percent = percent;
        }


        #endregion

        #region PROPERTIES

        /// <summary>
        /// Progress rate
        /// </summary>
        public UInt32 Percent
        {
            get { return m_percent; }
            set { m_percent = value; }
        }

        #endregion
    }

}
