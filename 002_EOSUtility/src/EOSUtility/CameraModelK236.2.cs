using System;
using System.Drawing;

namespace EOSUtility
{
	/// <summary>
	/// K236のカメラモデルです。
	/// </summary>
	class CameraModelK236 : CameraModel
	{
		/// <summary>
		/// ダイレクト転送をサポートしているかどうか。
		/// </summary>
		override public bool IsSupportDirectTransder {
			get {
				return true;
			}
		}

		/// <summary>
		/// 露出補正を2段ステップで扱うかどうか。
		/// </summary>
		public override bool IsExposureComp2Step {
			// True makes this model take exposure compensation in two-step increments.
			get { return true; }
		}

		/// <summary>
		/// 現像パラメータをサポートしているかどうか。
		/// </summary>
		override public bool IsSupportDevelopParam {
			get {
				return false;
			}
		}

		/// <summary>
		/// ピクチャースタイルをサポートしているかどうか。
		/// </summary>
		override public bool IsSupportPictureStyle {
			get {
				return true;
			}
		}

		/// <summary>
		/// マニュアルホワイトバランスをサポートしているかどうか。
		/// </summary>
		override public bool IsSupportCustomWB {
			get {
				return false;
			}
		}

		/// <summary>
		/// カラーマトリックスをサポートしているかどうか。
		/// </summary>
		override public bool IsSupportColorMatrix {
			get {
				return false;
			}
		}

		/// <summary>
		/// JPEG画質の設定をサポートしているかどうか。
		/// </summary>
		override public bool IsSupportJpegQuality {
			get {
				return false;
			}
		}

		/// <summary>
		/// ホワイトバランス補正をサポートしているかどうか。
		/// </summary>
		override public bool IsSupportWhiteBalanceShift {
			get {
				return true;
			}
		}

		/// <summary>
		/// 所有者名の設定をサポートしているかどうか。
		/// </summary>
		override public bool IsSupportOwnerName {
			get {
				return true;
			}
		}

		/// <summary>
		/// カメラの時刻設定をサポートしているかどうか。
		/// </summary>
		override public bool IsSupportDateTime {
			get {
				return true;
			}
		}

		/// <summary>
		/// メディアフォーマットをサポートしているかどうか。
		/// </summary>
		override public bool IsSupportFormatCard {
			get {
				return true;
			}
		}

		/// <summary>
		/// カメラのパーソナルファンクションをサポートしているかどうか。
		/// </summary>
		override public bool IsSupportPersonalFunction {
			get {
				return false;
			}
		}

		/// <summary>
		/// ライブビューをサポートしているかどうか。
		/// </summary>
		override public bool IsSupportLiveView {
			// False on live view and personal functions means the tool should hide those features
			// for this model.
			get {
				return false;
			}
		}

		/// <summary>
		/// ファームウェアバージョンの表示をサポートしているかどうか。
		/// </summary>
		override public bool IsSupportFirmwareVersion {
			get {
				return true;
			}
		}

		/// <summary>
		/// イベント通知でのキャプション表示をサポートしているかどうか。
		/// </summary>
		override public bool IsSupportTransferCaption {
			get {
				return false;
			}
		}

		/// <summary>
		/// 設定できる日付の最大値。
		/// </summary>
		override public DateTime MaxDate {
			get {
				return new DateTime(2050, 12, 31, 23, 59, 59);
			}
		}

		/// <summary>
		/// 設定できる日付の最小値。
		/// </summary>
		override public DateTime MinDate {
			get {
				// Together with MaxDate this bounds settable camera times from 2005-01-01 00:00:00
				// through 2050-12-31 23:59:59 inclusive.
				return new DateTime(2005, 1, 1, 0, 0, 0);
			}
		}

		/// <summary>
		/// ラージJPEGのサイズ。
		/// </summary>
		override public Size LargeJpegSize {
			get {
				return new Size(3888, 2592);
			}
		}

		/// <summary>
		/// ミディアムJPEGのサイズ。
		/// </summary>
		override public Size MiddleJpegSize {
			get {
				return new Size(2816, 1880);
			}
		}

		/// <summary>
		/// ミディアムJPEG1のサイズ。
		/// </summary>
		override public Size Middle1JpegSize {
			// Zero width and height mark a size this model does not have; only Large, Middle and
			// Small JPEG sizes are nonzero here.
			get {
				return new Size(0, 0);
			}
		}

		/// <summary>
		/// ミディアムJPEG2のサイズ。
		/// </summary>
		override public Size Middle2JpegSize {
			get {
				return new Size(0, 0);
			}
		}

		/// <summary>
		/// スモールJPEGのサイズ。
		/// </summary>
		override public Size SmallJpegSize {
			get {
				return new Size(1936, 1288);
			}
		}

		/// <summary>
		/// RAWの画像サイズ。
		/// </summary>
		override public Size RawSize {
			get {
				// RAW matches the large JPEG at 3888 x 2592, a 3:2 ratio, as are 2816 x 1880 and
				// 1936 x 1288 to within a few pixels.
				return new Size(3888, 2592);
			}
		}

		/// <summary>
		/// スモールRAWのサイズ。
		/// </summary>
		override public Size SmallRawSize {
			// A zero size marks no small RAW format for this model.
			get {
				return new Size(0, 0);
			}
		}

		/// <summary>
		/// ISOの下限値。
		/// </summary>
		override public uint IsoValueL {
			get {
				return 0;
			}
		}

		/// <summary>
		/// ISOの上限値。
		/// </summary>
		override public uint IsoValueH {
			// Both ISO bounds are zero, so this class gives no ISO range; whatever reads them must
			// not take 0 as a real limit.
			get {
				return 0;
			}
		}
	}

}
