/*
 * Event data holding one flag, fixed at construction and readable only through the CanTakepicture
 * getter.
 */
using System;

namespace EOSUtility
{
    public class DownloadStartEventArgs : EventArgs
    {
        public DownloadStartEventArgs(bool canTakePicture)
        {
            this.canTakePicture = canTakePicture;
        }
        
        private bool canTakePicture;
        public bool CanTakepicture
        {
            get { return canTakePicture; }
        }
    }
    
}
