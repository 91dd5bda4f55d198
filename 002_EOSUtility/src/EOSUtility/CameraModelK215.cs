using System;

namespace EOSUtility
{
    /// <summary>
    /// EOS 5D Mark IIカメラモデルを表します。
    /// </summary>
    class CameraModelK215 : CameraModelK169
    {
        /// <summary>
        /// EF-Sレンズに対応しているかどうかを取得します。
        /// </summary>
        /// <returns>対応している場合は真</returns>
        public override bool IsSupportEFS { get { return false; } }

        /// <summary>
        /// 指定できるカメラ日付の上限値を取得します。
        /// </summary>
        public override DateTime MaxDate { get { return new DateTime(2050, 12, 31, 23, 59, 59); } }

        /// <summary>
        /// 指定できるカメラ日付の下限値を取得します。
        /// </summary>
        public override DateTime MinDate { get { return new DateTime(2007, 1, 1, 0, 0, 0); } }

        /// <summary>
        /// カメラが出力するラージサイズJPEGの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size LargeJpegSize { get { return new System.Drawing.Size(5616, 3744); } }

        /// <summary>
        /// カメラが出力するミドル1サイズJPEGの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size Middle1JpegSize { get { return new System.Drawing.Size(4992, 3328); } }

        /// <summary>
        /// カメラが出力するミドル2サイズJPEGの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size Middle2JpegSize { get { return new System.Drawing.Size(4080, 2720); } }

        /// <summary>
        /// カメラが出力するスモールサイズJPEGの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size SmallJpegSize { get { return new System.Drawing.Size(2784, 1856); } }

        /// <summary>
        /// カメラが出力するRAWの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size RawSize { get { return new System.Drawing.Size(5616, 3744); } }

        /// <summary>
        /// カメラが出力するスモールRAWの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size SmallRawSize { get { return new System.Drawing.Size(2784, 1856); } }

        /// <summary>
        /// フォーカス位置の中心座標を取得します。
        /// </summary>
        public override System.Drawing.Point FocusCenterPoint { get { return new System.Drawing.Point(2248, 1486); } }

        /// <summary>
        /// 拡張ISO感度(H)の値を取得します。
        /// </summary>
        public override uint IsoValueH { get { return 112; } }

        /// <summary>
        /// ライブビュー拡大時の横方向の移動量を取得します。
        /// </summary>
        public override int EvfZoomStepX { get { return 96; } }

        /// <summary>
        /// ライブビュー拡大時の縦方向の移動量を取得します。
        /// </summary>
        public override int EvfZoomStepY { get { return 120; } }
    }
}
