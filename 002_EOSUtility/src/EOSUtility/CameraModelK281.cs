namespace EOSUtility
{
    /// <summary>
    /// Camera model K281 (model ID 0x80000281): records movies and takes lens aberration data.
    /// </summary>
    class CameraModelK281 : CameraModel
    {
        public override bool IsSupportMovie { get { return true; } }
        public override bool IsSupportLensAdjust { get { return true; } }
    }
}
