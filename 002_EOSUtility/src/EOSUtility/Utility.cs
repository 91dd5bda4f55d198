/*
 * SetDownloadSequenceEventArgs carries a caller-supplied state object and a settable success flag.
 * Wallpaper changes the desktop wallpaper through registry values under Control Panel\Desktop and
 * SystemParametersInfo. Its Set method turns a .JPG into a rotated, screen-fitted 24-bit BMP saved
 * beside the source file, and applies it centred. ActionSource keeps a list of listeners with no
 * duplicates, and fireEvent passes each one the stored command with a new ActionEvent.
 */
namespace EOSUtility {
		using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using System.Runtime.InteropServices;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using EDSDKLib;

	public class SetDownloadSequenceEventArgs : EventArgs {
		private object state;
		private bool succeed;
		
		public SetDownloadSequenceEventArgs(){
		}
		public SetDownloadSequenceEventArgs(object state){
			this.state = state;
		}
		public object State{
			get{ return state; }
		}
		public bool Succeed{
			get{ return succeed; }
			set{ succeed = value; }
		}
	}
	public class Wallpaper {
		private const int SPI_SETDESKWALLPAPER = 0x0014;


		/// <summary>
		/// lpvparam is declared object with AsAny, so the same import accepts the wallpaper path
		/// string.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
		private static extern int SystemParametersInfo(int uAction,int uParam,[In][MarshalAs(UnmanagedType.AsAny)]  
												object lpvparam,int fuWinIni);

		//--------------------------------------------------
		//壁紙を変更する
		//--------------------------------------------------
		public static void SetWallpaper(string bitmapFile,
		 WALLPAPER_STYLE style,WALLPAPER_SPIF fWinIni){
			try{
				//--------------------
				//壁紙を設定する
				//--------------------
				//現在設定されている壁紙はレジストリから取得できる
				//レジストリキー HKEY_CURRENT_USER/Control Panel/Desktop
				//TileWallpaper(REG_SZ)   -> 0(しない) 1(する)
				//Wallpaperstyle(REG_SZ)  -> 0(中央)  2(拡大)

				//設定を変更する
				RegistryKey key  = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop",true);

				int tile = 0;
				int styl = 0;

				// Any style not listed keeps tile 0 and style 0, the centred layout.
				switch(style) // ここ用注意
				{
					case WALLPAPER_STYLE.CENTER:
						tile = 0;styl = 0;break;
					case WALLPAPER_STYLE.TILE:
						tile = 1;styl = 0;break;
					case WALLPAPER_STYLE.STRETCH:
						tile = 0;styl = 2;break;
				}

				if( key != null ){
					key.SetValue("TileWallpaper",tile.ToString());
					key.SetValue("Wallpaperstyle",styl.ToString());
					key.Close();
				}

				//ついでに壁紙を変更する
				SystemParametersInfo(SPI_SETDESKWALLPAPER,0,bitmapFile,(int)fWinIni);

			} catch{
				// 壁紙にできないファイルが指定された時、ここで例外が発生するがユーザー
				// には見えないようにしている
			}
		}

		//--------------------------------------------------
		//壁紙を削除する
		//--------------------------------------------------
		public static void RemoveWallpaper(WALLPAPER_SPIF fWinIni){
			//壁紙を削除する為には""をビットマップファイルとして壁紙を変更する
			SystemParametersInfo(SPI_SETDESKWALLPAPER,0,"\0",(int)fWinIni);
		}
		/// <summary>
		/// Returns false only when the extension is not .JPG, compared case-insensitively, so
		/// ".jpeg" is refused. Any failure after that is swallowed, and the method still returns
		/// true.
		/// </summary>
		public static bool Set(string jpegFilePath) {
				// まずはjpgかどうかを調べる
				if (!string.Equals(Path.GetExtension(jpegFilePath), ".JPG", StringComparison.OrdinalIgnoreCase)) {
					return false;
				}
			try {
					Bitmap jpegBmp	 = new Bitmap(jpegFilePath);
					// Rotates the image as EdsImageTools.GetRotateFlip reports before measuring
					// its size, so the fit uses the displayed orientation.
					jpegBmp.RotateFlip( EdsImageTools.GetRotateFlip(jpegFilePath) );
					// 画像のサイズ（単位はピクセル）
					Size size = jpegBmp.Size;
					
					// スクリーンサイズを取得してリサイズする
					screenResize(ref size);

					// スクーリンにあわせて、bmp画像をリサイズする
					Bitmap resizedBmp = new Bitmap(jpegBmp, size.Width, size.Height);

					// bmp画像を一時ファイルとして作り出す
					string resizedBmpFileName = Path.GetDirectoryName(jpegFilePath) + "\\" + Path.GetFileNameWithoutExtension(jpegFilePath) + ".BMP";
					// bmp画像を作る時の色数を設定
					EncoderParameters encoderParam = new EncoderParameters(1);
					encoderParam.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.ColorDepth, 24L);

					// bmp画像を作る時のフォーマットを取得する
					ImageCodecInfo myImageCodecInfo = null;
					// Picks the installed encoder whose FormatDescription is "BMP". The result
					// stays null if none matches.
					ImageCodecInfo [] arrayICI = ImageCodecInfo.GetImageEncoders();
					foreach (ImageCodecInfo delegateX in arrayICI) {
						if (delegateX.FormatDescription == "BMP") {
							myImageCodecInfo = delegateX;
							break;
						}
					}

					// 画像情報を捨てる（一時ファイルをロックしてしまうため)
					jpegBmp.Dispose();
					// bmp画像を作成する
					resizedBmp.Save(resizedBmpFileName, myImageCodecInfo, encoderParam);
					// オリジナルから作成したbmp画像を設定する
					SetWallpaper(resizedBmpFileName, WALLPAPER_STYLE.CENTER, WALLPAPER_SPIF.UPDATEINIFILE | WALLPAPER_SPIF.SENDWININICHANGE);
				} catch {
					// 壁紙にできないファイルが指定された時
				}

			// true only means the extension check passed, not that the wallpaper changed.
			return true;
		}
		
		/// <summary>
		/// Shrinks size in place to fit the primary monitor while keeping the aspect ratio. A 5184
		/// x 3456 image on a 1920 x 1080 screen has ratios 2.7 and 3.2. Height is the limit, so the
		/// result is 5184 * 1080 / 3456 = 1620 x 1080. Images that already fit are left as they
		/// are.
		/// </summary>
		private static void screenResize(ref Size size) {
			// 実行中のマシンの画面解像度を取得
			int height = SystemInformation.PrimaryMonitorSize.Height;
			int width = SystemInformation.PrimaryMonitorSize.Width;
			
			// 引数で指定の画像サイズ
			Size srcSize = size;

			// リサイズの必要があるかどうか
			if ((srcSize.Width <= width) && (srcSize.Height <= height)) {
				// そのまま
				return;
			}

			// 画像 / 画面解像度
			double xRatio = (double)srcSize.Width / width;
			double yRatio = (double)srcSize.Height / height;

			if (xRatio > yRatio) {
				//横のほうが大きかったら、横を画面解像度にあわせる
				size.Width = width;
				// Multiplying before dividing keeps the integer result precise. The fractional
				// part is truncated.
				size.Height = srcSize.Height * width / srcSize.Width;
				return;
			} else if (xRatio == yRatio) {
				// 同じなら、縦横それぞれ合わせる
				size.Width = width;
				size.Height = height;
				return;
			} else {
				// 縦のほうが大きかったら、縦を画面解像度にあわせる
				size.Width = srcSize.Width * height / srcSize.Height;
				size.Height = height;
				return;
			}

		}	
	}	

	public class ActionSource {
		private List<IActionListener> listeners = new List<IActionListener>();
		private string actionCommand;

		public void addActionListener(IActionListener listener){
			// Duplicates are detected with Contains, so a listener already registered is not added
			// twice.
			if(!listeners.Contains(listener)){
				listeners.Add(listener);
			}
		}

		public void setActionCommand(string actionCommand){
			this.actionCommand = actionCommand;
		}

		/// <summary>
		/// Each listener gets its own ActionEvent, built from the command set by setActionCommand,
		/// which is null if it was never called.
		/// </summary>
		public void fireEvent(object arg){
			foreach(IActionListener listener in listeners){
				ActionEvent actionEvent = new ActionEvent(actionCommand, arg);
				listener.actionPerformed(actionCommand, actionEvent);
			}
		}
	}
}
