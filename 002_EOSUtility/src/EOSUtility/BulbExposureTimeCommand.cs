namespace EOSUtility
{
    /// <summary>
    /// Passes a bulb exposure time (in seconds, or UInt32.MaxValue for none) to the screens that
    /// show it.
    /// </summary>
    class BulbExposureTimeCommand : CameraCommand
    {
        private BulbExposureTimeEventArgs e;

        public BulbExposureTimeCommand(CameraModel model, BulbExposureTimeEventArgs e)
            : base(model)
        {
            this.e = e;
        }

        public override bool execute()
        {
            model.notifyBulbExposureTime(e);
            return true;
        }
    }
}
