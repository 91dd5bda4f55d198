namespace EOSUtility
{
    /// <summary>
    /// Locks (or gives back one lock on) the camera's own controls while a screen works with it.
    /// </summary>
    class UILockCommand : CameraCommand
    {
        private bool isLock;

        public UILockCommand(CameraModel model, bool isLock)
            : base(model)
        {
            this.isLock = isLock;
        }

        public override CommandType CommandType
        {
            get { return CommandType.UILock; }
        }

        public override bool execute()
        {
            LastError = isLock ? model.UILock() : model.UIUnLock(false);
            return true;
        }
    }
}
