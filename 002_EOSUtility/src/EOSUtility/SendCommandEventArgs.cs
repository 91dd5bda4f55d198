/*
 * Event data holding a command code and an integer parameter for a send-command request.
 */
using System;

namespace EOSUtility
{
    public class SendCommandEventArgs : EventArgs
    {
        private uint command;
        private int param;

        public SendCommandEventArgs(uint command, int param)
        {
            this.command = command;
            this.param = param;
        }

        /// <summary>
        /// Command stays 0 when this constructor is used.
        /// </summary>
        public SendCommandEventArgs(int param)
        {
            this.param = param;
        }

        public uint Command
        {
            get { return this.command; }
        }

        public int Param
        {
            get { return this.param; }
        }
    }
}
