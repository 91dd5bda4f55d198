namespace EOSUtility
{
    /// <summary>
    /// ParameterStateEventHandler,CameraStateEventHandler,ProgressDialogの第二引数。
    /// ステータスが変更されたことをハンドルするイベントの詳細を提供します。
    /// </summary>
    public class StateEventArgs : System.EventArgs
    {
        /// <summary>
        /// The code is kept exactly as passed in; this class places no range on it.
        /// </summary>
        private uint state;

        /// <summary>
        /// 特定のStateEventArgsオブジェクトを初期化します。
        /// </summary>
        /// <param name="state">カメラ状態</param>
        public StateEventArgs(uint state)
        {
            this.state = state;
        }

        /// <summary>
        /// カメラ状態
        /// </summary>
        public uint State
        {
            get { return state; }
        }
    }
}
