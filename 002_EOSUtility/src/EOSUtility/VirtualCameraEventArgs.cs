using System;

namespace EOSUtility
{
    // Summary:
    //     EventHandler用のParmaを格納するクラス
    // Remarks:
    //     EventHandler生成時の引数のデータを格納する.
    public class VirtualCameraEventArgs : EventArgs
    {
        private int param;

        // Summary:
        //     新しい VirtualCameraEventArgs クラスを初期化します
        //
        // Parameters:
        //   p:
        //     ハンドラの引数
        public VirtualCameraEventArgs(int p)
        {
            this.param = p;
        }

        /// <summary>
        /// Read-only, so the value passed to the constructor stays fixed for the life of the event
        /// args.
        /// </summary>
        public int Param
        {
            get { return param; }
        }
    }
}
