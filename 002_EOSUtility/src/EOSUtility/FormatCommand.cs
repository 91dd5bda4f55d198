/*
 * Formats a camera volume through EDSDK. When the event args carry no object, the camera's volumes
 * are enumerated and the first whose label equals the args' path name becomes the target;
 * otherwise the given object is formatted directly. Errors go to the model's error notification
 * and LastError, and execute always returns true.
 */
namespace EOSUtility
{
    using EDSDKLib;
    using System;

    class FormatCommand : CameraCommand
    {
        private ObjectEventArgs e;
        public FormatCommand(CameraModel model, ObjectEventArgs e)
            : base(model)
        {
            this.e = e;
        }

        public override bool execute()
        {
            uint err = EDSDK.EdsErrorID.OK;

            IntPtr target = e.Object;

            if (target == IntPtr.Zero)
            {
                int idx = 0;
                if (err == EDSDK.EdsErrorID.OK)
                    err = EDSDK.EdsGetChildCount(model.Camera, out idx);
                if (err == EDSDK.EdsErrorID.OK)
                {
                    for (int i = 0; i < idx; i++)
                    {
                        IntPtr volume = IntPtr.Zero;

                        if (err == EDSDK.EdsErrorID.OK)
                            err = EDSDK.EdsGetChildAtIndex(model.Camera, i, out volume);
                        if (err == EDSDK.EdsErrorID.OK)
                        {
                            EDSDK.EdsVolumeInfo volInfo;
                            err = EDSDK.EdsGetVolumeInfo(volume, out volInfo);
                            if (err == EDSDK.EdsErrorID.OK)
                            {
                                if (volInfo.szVolumeLabel == e.PathName)
                                {
                                    target = volume;
                                    break;
                                }
                            }
                        }
                        // Unmatched volumes are released here and the error is reset, so one
                        // failing volume does not stop the search; the matched volume leaves the
                        // loop through break first and is not released.
                        EDSDK.EdsRelease(volume);
                        err = EDSDK.EdsErrorID.OK;
                    }
                }
            }

            // If no label matched, target stays zero and err is OK, so nothing is formatted and no
            // error is reported.
            if (target != IntPtr.Zero)
                err = EDSDK.EdsFormatVolume(target);
            if (err != EDSDK.EdsErrorID.OK)
                model.notifyError(new ErrorEventArgs(err));
            LastError = err;

            return true;
        }
    }
}
