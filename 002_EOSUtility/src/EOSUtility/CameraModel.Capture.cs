using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// Values the remote shooting window and its items read from the camera.
    /// </summary>
    public partial class CameraModel
    {
        /// <summary>The aspect ratio of the pictures and the live view.</summary>
        public uint Aspect { get { return uintProperty(0x01000431); } }
        public EDSDK.EdsPropertyDesc AspectDesc { get { return GetPropertyDesc(0x01000431); } }

        /// <summary>The white balance coefficients the last click on the live view gave.</summary>
        public EDSDK.EdsUsersetData EvfClickWBCoeffs { get { return usersetProperty(0x01000506, 0); } }

        /// <summary>
        /// True while the camera is in its movie mode: a movie is recorded on its card.
        /// </summary>
        public bool IsReadyMovieRecoad
        {
            get { return IsSupportMovie && AEMode == EDSDK.AEMode_Movie; }
        }

        /// <summary>True when live view can be started from here: the camera has it and is not busy.</summary>
        public bool IsLiveViewEnable
        {
            get { return IsSupportLiveView && JobStatus == 0; }
        }

        /// <summary>The state of the camera's one-touch RAW button (0: off); no model here has one.</summary>
        public virtual uint OneshotRawOn { get { return 0; } }

        /// <summary>True when the camera has a test-shot mode of its own; no model here has one.</summary>
        public virtual bool IsTestShot { get { return false; } }
    }
}
