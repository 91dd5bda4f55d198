/*
 * Carries one unsigned error code with an event; the code is set once by the constructor and can
 * only be read afterward.
 */
using System;

namespace EOSUtility
{
    public class ErrorEventArgs : EventArgs
    {
        private uint errorCode;

        public ErrorEventArgs(uint errorCode)
        {
            this.errorCode = errorCode;
        }

        public uint ErrorCode
        {
            get { return errorCode; }
        }
    }
}
