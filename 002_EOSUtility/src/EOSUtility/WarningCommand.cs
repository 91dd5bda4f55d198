namespace EOSUtility
{
    /// <summary>
    /// Passes a warning found by a screen to everyone who shows warnings, in turn with the
    /// camera's own.
    /// </summary>
    class WarningCommand : CameraCommand
    {
        private WarningEventArgs e;

        public WarningCommand(CameraModel model, WarningEventArgs e)
            : base(model)
        {
            this.e = e;
        }

        public override bool execute()
        {
            model.notifyWarning(e);
            return true;
        }
    }
}
