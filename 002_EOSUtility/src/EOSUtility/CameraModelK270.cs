namespace EOSUtility
{
    /// <summary>
    /// Camera model K270 (model ID 0x80000270): records movies and takes lens aberration data.
    /// </summary>
    class CameraModelK270 : CameraModel
    {
        public override bool IsSupportMovie { get { return true; } }
        public override bool IsSupportLensAdjust { get { return true; } }
    }
}
