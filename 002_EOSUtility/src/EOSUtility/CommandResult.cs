/*
 * Carries a camera error code through IAsyncResult, with the code exposed as AsyncState. It has no
 * wait handle, and it reports completion as true unless the two-argument constructor passes false.
 */
using System;
using System.Threading;


namespace EOSUtility
{
    class CommandResult : IAsyncResult
    {
        private uint lastErr;
        private bool complete = true;

        public CommandResult(uint lastErr)
        {
            this.lastErr = lastErr;
        }

        public CommandResult(uint lastErr, bool complete)
        {
            this.lastErr = lastErr;
            this.complete = complete;
        }

        #region IAsyncResult メンバ

        public object AsyncState
        {
            // The code is returned as a boxed uint, so callers must unbox it to uint and not to
            // int.
            get { return this.lastErr; }
        }

        public WaitHandle AsyncWaitHandle
        {
            get { return null; }
        }

        public bool CompletedSynchronously
        {
            get { return false; }
        }

        public bool IsCompleted
        {
            get { return this.complete; }
        }

        #endregion
    }
}
