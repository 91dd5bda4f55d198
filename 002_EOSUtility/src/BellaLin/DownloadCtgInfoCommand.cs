/*
 * Runs one camera command that takes the CtgInfo and directory-item handles from an optional
 * CtgInfoEventArgs, asks the EDSDK to download CtgInfo for that pair, and then hands the same pair
 * back to the model in a new CtgInfoEventArgs through notifyCtgInfoChanged. The handles only come
 * from the two-argument constructor.
 */
using System;
using System.IO;

namespace BellaLin
{
    public class DownloadCtgInfoCommand : CameraCommand
    {
        #region Members
        /// <summary>
        /// Null when built with the one-argument constructor, and then execute passes zero handles
        /// on.
        /// </summary>
        private CtgInfoEventArgs e;
        #endregion

        #region Constructor
        public DownloadCtgInfoCommand(CameraModel model) : base(model)
        {
        }
        public DownloadCtgInfoCommand(CameraModel model, CtgInfoEventArgs e) : base(model)
        {
            this.e = e;
        }
        #endregion

        /// <summary>
        /// Override property of CamerCommand Class
        /// </summary>
        public override CommandType CommandType
        {
            get { return CommandType.GetCtgInfo; }
        }

        /// <summary>
        /// Override method of CamerCommand Class
        /// </summary>
        public override bool execute()
        {
            IntPtr tmpCtgInfo = IntPtr.Zero;
            IntPtr tmpDirItem = IntPtr.Zero;
            uint err = 0;

            if (e != null)
            {
                tmpCtgInfo = e.CtgInfoRef;
                tmpDirItem = e.DirItemRef;
            }

            // If either handle is zero the download call is skipped, but the notification below
            // still goes out with whatever handles were read.
            if (tmpCtgInfo != IntPtr.Zero && tmpDirItem != IntPtr.Zero)
            {
                EDSDKLib.EDSDK.EdsDownloadCtgInfo(tmpDirItem, tmpCtgInfo);
            }

            if ((err == 0) && (err == 0))
            {
                CtgInfoEventArgs args
                    = new CtgInfoEventArgs(tmpDirItem, tmpCtgInfo);
                model.notifyCtgInfoChanged(args);
            }

            if (err != 0)
            {
                model.notifyError(new ErrorEventArgs(err));
            }

            // LastError carries the code; the boolean result is true whatever happens.
            LastError = err;
            return true;
        }
    }
}
