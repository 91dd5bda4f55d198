/*
 * Reads the info of every child of the camera object into a VolumeInfoChangedEventArgs and
 * compares it with the model's last list. It then stores the new list in the model and notifies
 * listeners. On any SDK error it reports an error instead and keeps the old list. execute returns
 * true in both cases, and the SDK result is left in LastError.
 */
using System;
using System.Collections.Generic;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// Reads the camera's cards (volumes) into the model and tells whether they changed since the
    /// last reading.
    /// </summary>
    class GetVolumeInfoCommand : CameraCommand
    {
        public GetVolumeInfoCommand(CameraModel model, EventArgs e)
            : base(model)
        {
        }

        public override CommandType CommandType
        {
            get { return CommandType.GetVolumeInfo; }
        }

        public override bool execute()
        {
            VolumeInfoChangedEventArgs args = new VolumeInfoChangedEventArgs();
            int count = 0;
            uint err = EDSDK.EdsGetChildCount(model.Camera, out count);
            // The loop stops at the first failing call, so a partial list is never stored in the
            // model.
            for (int i = 0; i < count && err == EDSDK.EDS_ERR_OK; i++)
            {
                IntPtr volume;
                err = EDSDK.EdsGetChildAtIndex(model.Camera, i, out volume);
                if (err == EDSDK.EDS_ERR_OK)
                {
                    EDSDK.EdsVolumeInfo info;
                    err = EDSDK.EdsGetVolumeInfo(volume, out info);
                    // Each child handle is released right after its info is read, whether or not
                    // the read worked.
                    EDSDK.EdsRelease(volume);
                    if (err == EDSDK.EDS_ERR_OK)
                    {
                        args.Add(info);
                    }
                }
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                List<EDSDK.EdsVolumeInfo> previous = model.VolumeInfo;
                // Example: two cards before and one now sets Changed to true at once; equal counts
                // are compared item by item until one differs.
                args.Changed = previous.Count != args.VoumeInfo.Count;
                for (int i = 0; !args.Changed && i < previous.Count; i++)
                {
                    args.Changed = !previous[i].Equals(args.VoumeInfo[i]);
                }
                model.VolumeInfo = args.VoumeInfo;
                model.notifyVolumeInfoChanged(args);
            }
            else
            {
                model.notifyError(new ErrorEventArgs(err));
            }
            LastError = err;
            return true;
        }
    }
}
