/*
 * Event data holding one string, used here to pass the current warning text.
 */
using System;

namespace EOSUtility
{
    public class StringEventArgs : EventArgs
    {
        private string text;

        public StringEventArgs(string str)
        {
            this.text = str;
        }

        public string Text
        {
            get { return text; }
        }
    }
}
