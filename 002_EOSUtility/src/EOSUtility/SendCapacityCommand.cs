namespace EOSUtility
{
    /// <summary>
    /// Tells the camera how much room the save folder has left, after size bytes were saved
    /// there (forceReset: count afresh).
    /// </summary>
    class SendCapacityCommand : CameraCommand
    {
        private uint size;
        private bool forceReset;

        public SendCapacityCommand(CameraModel model, uint size, bool forceReset)
            : base(model)
        {
            this.size = size;
            this.forceReset = forceReset;
        }

        public override bool execute()
        {
            LastError = model.UpdateCapacity(size, forceReset);
            return true;
        }
    }
}
