/*
 * Wraps a camera volume's reference and info as an item in the directory tree, and normalises its
 * label so the label can serve as the base source path for the files and folders found under it.
 */
using System;
using EDSDKLib;

namespace EOSUtility
{
    // This class is provided to show volume related info.
    public class VolumeItemInfo : ObjectItemInfo
    {
        protected EDSDK.EdsVolumeInfo volumeInfo;

        // Constructor
        public VolumeItemInfo(ObjectItemEvent eventCode,
            IntPtr objRef,
            EDSDK.EdsVolumeInfo info)
            : base()
        {
            this.eventCode = eventCode;

            this.objectRef = objRef;
            this.volumeInfo = info;

            // "A:" becomes "CF:" and "B:" becomes "SD:"; any other label is kept as it is.
            switch (this.volumeInfo.szVolumeLabel)
            {
                case "A:":
                    this.volumeInfo.szVolumeLabel = "CF:";
                    break;
                case "B:":
                    this.volumeInfo.szVolumeLabel = "SD:";
                    break;
            }
            // A label without a colon gets one appended, so "Card" becomes "Card:"; a label that
            // already has a colon anywhere is left unchanged.
            if (this.volumeInfo.szVolumeLabel.IndexOf(':') == -1)
            {
                this.volumeInfo.szVolumeLabel += ":";
            }
            this.sourcePath = this.volumeInfo.szVolumeLabel;
        }

        // Get whether the item is volume
        public override bool IsVolume
        {
            get { return true; }
        }

        // Retrieve the volume info to be held
        public override EDSDK.EdsVolumeInfo VolumeInfo
        {
            get { return this.volumeInfo; }
        }
    }
}
