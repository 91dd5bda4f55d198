/*
 * Draws the last path segment of the current save folder on a fixed-size image background. While
 * the camera model reports transfer progress, that text is replaced with a progress bar. The
 * folder path comes from AppSettings.Default.SaveFolder through update, which runs when the
 * controller is set, after each settings save and after a double-click. update also rebuilds the
 * tooltip with the subfolder naming pattern. Progress events set the fill percentage, completion
 * events reset it to zero, OnPaint picks bar or text from that value, and double-clicking opens
 * the folder in the shell.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using EDSDKLib;

namespace EOSUtility {
	/// <summary>
	/// 保存先を表示するラベル
	/// </summary>
	internal class SaveFolderLabel : PictureBox {
		/// <summary>
		/// カメラのコントローラクラス
		/// </summary>
		private CameraController cameraController;

		/// <summary>
		/// 保存先のパス
		/// </summary>
		private String folderName;
		/// <summary>
		/// ラベルのテキスト
		/// </summary>
		private string text;
		/// <summary>
		/// フォント
		/// </summary>
		private Font font;
		[Browsable(true)]
		public Font Font {
			get { return font; }
			set { font = value; }
		}
		/// <summary>
		/// 文字描画色
		/// </summary>
		private Color textColor = Color.Black;

		/// <summary>
		/// 進捗
		/// </summary>
		private int progress;
		/// <summary>
		/// 進捗バー
		/// </summary>
		private Image progressImage;

		/// <summary>
		/// SaveFolderLabelの新しいインスタンスを初期化します
		/// </summary>
		public SaveFolderLabel() {
			// 初期化
			this.Size = new Size(202, 20);
			this.BackgroundImage = CaptureResource.EU_FOLDERNAME_N;
			// The control keeps its own font field, 9 pt in the default family, and OnPaint draws
			// with it.
			font = new Font(Control.DefaultFont.FontFamily, 9.0f);
			progressImage = CaptureResource.EU_PROGRESSBAR;

			// ツールチップの初期化
			toolTip = new ToolTip();
			// Int16.MaxValue milliseconds keeps the tooltip up for about 32.7 seconds.
			toolTip.AutoPopDelay = Int16.MaxValue;

			// アプリケーション設定変更
			AppSettings.Default.SettingsSaving += new SettingsSavingEventHandler(appSettingSavingEventHandler);

			// ダブルクリック時は フォルダを開くようにする
			DoubleClick += new EventHandler(openExplore);
			// ツールチップの機能中止
			Click += new EventHandler(click);

			folderName = "";
		}
		/// <summary>
		/// カメラのコントローラを登録します
		/// </summary>
		/// <param name="cameraController">新しいカメラコントローラ</param>
		public void SetCameraController(CameraController cameraController) {
			this.cameraController = cameraController;

			// These three model events drive the progress state: Progress sets it and both
			// completion events reset it to zero.
			this.cameraController.CameraModel.Progress += new ProgressEventHandler(cameraProgressEventHandler);
			this.cameraController.CameraModel.DownloadComplete += new DownloadEventHandler(cameraDownloadCompleteEventHandler);
			this.cameraController.CameraModel.DownloadTestPictureComplete += new DownloadEventHandler(cameraDownloadTestPictureCompleteEventHandler);
			// 設定を再表示する
			update(this, EventArgs.Empty);
		}

		/// <summary>
		/// 描画イベントハンドラ
		/// </summary>
		/// <param name="pe">発生したイベント</param>
		protected override void OnPaint(PaintEventArgs pe) {
			// 親クラスの描画処理は行う
			base.OnPaint(pe);
			// Any nonzero progress shows only the bar, with no text. The bar is the left part of
			// progressImage cropped to ClientRectangle.Width * progress / 100 pixels, for example
			// 202 * 40 / 100 = 80 with integer division.
			if (progress != 0) {
				// 進捗を描画
				pe.Graphics.DrawImage(
					progressImage,
					new Rectangle(0, 0, ClientRectangle.Width * progress / 100, progressImage.Height),
					new Rectangle(0, 0, ClientRectangle.Width * progress / 100, progressImage.Height),
					GraphicsUnit.Pixel
				);
				return;
			}
			using (Brush textBrush = new SolidBrush(textColor))
			using (StringFormat sf = new StringFormat()) {
				// 文字表示の場所
				sf.Trimming = StringTrimming.EllipsisCharacter;
				sf.Alignment = StringAlignment.Near;
				sf.LineAlignment = StringAlignment.Center;
				sf.FormatFlags = StringFormatFlags.LineLimit;
				pe.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
				Rectangle r = this.ClientRectangle;
				// Leaves a 6 px margin left and right and 2 px top and bottom, so the 202 x 20
				// client area yields a 190 x 16 text box; longer names end in an ellipsis.
				r.Inflate(-6, -2);
				// 文字描画
				pe.Graphics.DrawString(text, font, textBrush, r, sf);
			}
		}

		/// <summary>
		/// フォルダ名を表示する
		/// </summary>
		public string SaveFolderName {
			get { return folderName; }
			set {
				folderName = value;
				// An empty path keeps the previous text, and a path DirectoryInfo rejects throws
				// and is ignored, which also keeps the previous text. Only the last segment is
				// shown, so a\b\c shows c.
				if (value != String.Empty) {
					try {
						DirectoryInfo di = new DirectoryInfo(value);
						text = di.Name;
					} catch (Exception e) {
						// 知らんぷり
					}
				}
				Invalidate();
			}
		}

		/// <summary>
		/// 文字列の色を取得または設定します。
		/// </summary>
		[Description("文字列の色を設定します。")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		public Color TextColor {
			get { return textColor; }
			set { textColor = value; }
		}

		/// <summary>
		/// カメラのファイル転送進捗通知時のイベントハンドラ
		/// </summary>
		/// <param name="sender">カメラのモデル</param>
		/// <param name="e">発生したイベント</param>
		private void cameraProgressEventHandler(object sender, ProgressEventArgs e) {
			if (this.InvokeRequired) {
				ProgressEventHandler invokeMethod = new ProgressEventHandler(cameraProgressEventHandler);
				Object[] args = new Object[] { sender, e };
				this.BeginInvoke(invokeMethod, args);
				return;
			}
			int percentDone = e.PercentDone;
			// Values above 100 are capped so the bar width stays within the control.
			if (percentDone > 100) {
				percentDone = 100;
			}
			progress = percentDone;
			// Refresh repaints at once instead of waiting for a later paint, so each progress step
			// is drawn.
			this.Refresh();
		}

		/// <summary>
		/// カメラのファイル転送完了時のイベントハンドラ
		/// </summary>
		/// <param name="sender">カメラのモデル</param>
		/// <param name="e">発生したイベント</param>
		private void cameraDownloadCompleteEventHandler(object sender, DownloadEventArgs e) {
			if (this.InvokeRequired) {
				DownloadEventHandler invokeMethod = new DownloadEventHandler(cameraDownloadCompleteEventHandler);
				Object[] args = new Object[] { sender, e };
				this.BeginInvoke(invokeMethod, args);
				return;
			}
			progress = 0;
			this.Refresh();
		}

		/// <summary>
		/// テスト撮影ファイル転送完了時のイベントハンドラ
		/// 一般の転送完了時のイベントハンドラと同じ処理を行う
		/// </summary>
		/// <param name="sender">カメラのモデル</param>
		/// <param name="e">発生したイベント</param>
		private void cameraDownloadTestPictureCompleteEventHandler(object sender, DownloadEventArgs e) {
			if (this.InvokeRequired) {
				DownloadEventHandler invokeMethod = new DownloadEventHandler(cameraDownloadTestPictureCompleteEventHandler);
				Object[] args = new Object[] { sender, e };
				this.BeginInvoke(invokeMethod, args);
				return;
			}
			progress = 0;
			this.Refresh();
		}

		/// <summary>
		/// ラベルがダブルクリックされたときにフォルダを開くイベントハンドラ
		/// </summary>
		/// <param name="sender">ラベル</param>
		/// <param name="e">発生したイベント</param>
		private void openExplore(object sender, EventArgs e) {
			// Failures to start the shell, such as for an empty path, are ignored, and the
			// settings are still reread below.
			try {
				ProcessStartInfo startInfo = new ProcessStartInfo();
				startInfo.FileName = this.folderName;
				startInfo.Verb = "explore";
				Process.Start(startInfo);
			} catch {
			}
			// 設定を再表示する
			update(this, EventArgs.Empty);
		}

		/// <summary>
		/// アプリケーション設定変更時のイベントハンドラ
		/// </summary>
		/// <param name="sender">アプリケーション設定</param>
		/// <param name="e">発生したイベント</param>
		private void appSettingSavingEventHandler(object sender, CancelEventArgs e) {
			// 設定を再表示する
			update(sender, EventArgs.Empty);
		}

		/// <summary>
		/// ツールチップ
		/// </summary>
		private ToolTip toolTip;
		/// <summary>
		/// ツールチップの表題
		/// </summary>
		private String toolTipCaption;
		/// <summary>
		/// 設定を更新する
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">発生したイベント</param>
		private void update(object sender, EventArgs e) {
			// スレッドを直通させる
			if (this.InvokeRequired) {
				// Settings saves and other callers may come from any thread; the work is reposted
				// to the UI thread and this pass returns.
				EventHandler invokeMethod = new EventHandler(update);
				Object[] args = new Object[] { sender, e };
				this.BeginInvoke(invokeMethod, args);
				return;
			}
			// 保存フォルダ名取得
			SaveFolderName = AppSettings.Default.SaveFolder;
			// 再描画
			Invalidate();
			// ツールチップ作る
			toolTipCaption = SaveFolderName;
			// The subfolder pattern is added on a second line after a + only when subfolder
			// capture is on and DppInterface.ConnectFlag is false.
			if (!DppInterface.ConnectFlag && AppSettings.Default.SubFolderCapture) {
				toolTipCaption += "\n";
				toolTipCaption += "+";
				// The index counts the presets first, then the three custom patterns. With 4
				// presets, index 2 uses the third preset, and index 5 gives index - hintIndex = 1,
				// which selects FolderCustomize2.
				int index = AppSettings.Default.FolderCustomizeIndex;
				// プリセットのスコープを作る
				int hintIndex = 0;
				// プリセットで設定した項目にあれば その文字列を使う
				foreach (string preset in RenamingService.GetFolderPresetTexts()) {
					// The comparison uses the value before the increment, so after the loop
					// hintIndex equals the preset count.
					if (hintIndex++ == index) {
						toolTipCaption += preset;
					}
				}
				// プリセットにない場合
				if (index >= hintIndex) {
					// カスタム1である
					if (index - hintIndex == 0) {
						string customText = RenamingService.ConvertText(AppSettings.Default.FolderCustomize1);
						// 末尾の区切り文字を削る
						customText = customText.TrimEnd('|');
						toolTipCaption += customText;
					}
					// カスタム2である
					if (index - hintIndex == 1) {
						string customText = RenamingService.ConvertText(AppSettings.Default.FolderCustomize2);
						// 末尾の区切り文字を削る
						customText = customText.TrimEnd('|');
						toolTipCaption += customText;
					}
					// カスタム3である
					if (index - hintIndex == 2) {
						string customText = RenamingService.ConvertText(AppSettings.Default.FolderCustomize3);
						// 末尾の区切り文字を削る
						customText = customText.TrimEnd('|');
						toolTipCaption += customText;
					}
				}
			}
			toolTip.SetToolTip(this, toolTipCaption);
		}
		/// <summary>
		/// ツールチップの機能停止
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">発生したイベント</param>
		private void click(object sender, EventArgs e) {
			toolTip.SetToolTip(this, toolTipCaption);
			toolTip.Hide(this);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			this.Size = new System.Drawing.Size(202, 20);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
