/*
 * Keeps the camera's shooting white balance in step with the live-view (EVF) white balance and
 * lets the user pick where a click white balance is stored. After setCameraController subscribes
 * to CameraModel events, each handler re-posts itself to the UI thread with BeginInvoke and then
 * refreshes the panel through updateList or updatePCWB, or pushes values to the camera through
 * setWB, which sends "setproperty" actions via cameraController.actionPerformed. The chosen slot
 * (selectDest), the link flag (linkCheck) and the movie flag are static, so every instance of the
 * panel shares them. SaveEvfWB and CheckEvfWB form a pair around CameraModel's Previous* fields:
 * the first records values and the second writes them back and resets them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// LiveView WBパネル
	/// </summary>
	public partial class LvWbPanel : UserControl
	{
		/// <summary>
		/// プロパティID
		/// </summary>
		private const uint PROPID_SAVE_TO				= 0x0000000b;
		private const uint PROPID_WHITE_BALANCE			= 0x00000106;
		/// <summary>
		/// PROPID_EVF_WHITE_BALANCE + 1, used in CheckEvfWB, evaluates to 0x503, not to this value.
		/// </summary>
		private const uint PROPID_COLOR_TEMPERATURE		= 0x00000107;
		private const uint PROPID_EVF_MODE				= 0x00000501;
		private const uint PROPID_EVF_WHITE_BALANCE		= 0x00000502;
		private const uint PROPID_EVF_CLICK_WB			= 0x01000506;
		private const uint PROPID_PCWB_DATA				= 0x01000101;
		private const uint PROPID_MWB_DATA				= 0x01000104;

		/// <summary>
		/// プロパティデータサイズ
		/// </summary>
		private const int PROPERTY_SIZE					= 4;

		/// <summary>
		/// カメラ状態値
		/// </summary>
		private const uint EVF_MODE_MOVIE				= 2;
		/// <summary>
		/// Compared with CameraModel.SaveTo and with PROPID_SAVE_TO data; when they are equal the
		/// test-shot button is disabled.
		/// </summary>
		private const uint SAVE_TO_CAMERA				= 1;
		/// <summary>
		/// When CameraModel.JobStatus equals this value, the click button is disabled and its
		/// checked state is parked in preBtnChecked.
		/// </summary>
		private const uint JOB_STATUS_BULB_EXPOSURE		= 1;

		/// <summary>
		/// ホワイトバランス値
		/// </summary>
		private const int WB_MANUAL						= 6;
		/// <summary>
		/// These codes are both the PROPID_WHITE_BALANCE data sent to the camera and the values
		/// held in selectDest. PCSET4 and PCSET5 are 20 and 21, not 13 and 14, so setWB maps each
		/// code to a slot number 1 to 5 with a switch rather than by arithmetic.
		/// </summary>
		private const int WB_KELVIN						= 9;
		private const int WB_PCSET1						= 10;
		private const int WB_PCSET2						= 11;
		private const int WB_PCSET3						= 12;
		private const int WB_PCSET4						= 20;
		private const int WB_PCSET5						= 21;
		/// <summary>
		/// When this bit is set in an EVF white balance value, setWB takes the click white balance
		/// path. For example, 0x8000 | 3 takes the click path, while plain 3 is sent straight on as
		/// the shooting white balance.
		/// </summary>
		private const int WB_CLICK_BIT					= 0x8000;

		/// <summary>
		/// クリック選択先
		/// </summary>
		private static int selectDest = -1;

		/// <summary>
		/// デフォルトキャプション
		/// </summary>
		private const string defaultCaption = "LV_ClickWB";

		/// <summary>
		/// Stays null until setCameraController is called; most handlers and setWB dereference it
		/// without a check.
		/// </summary>
		private CameraController		cameraController;

		/// <summary>
		/// CameraControllerの設定
		/// </summary> 
		/// <param name="cameraController"></param>
		public void setCameraController(CameraController cameraController)
		{
			// Each non-null call adds one more subscription to each event below, so every handler
			// then runs once per call.
			this.cameraController	= cameraController;

			if (this.cameraController != null)
			{
				this.cameraController.CameraModel.PropertyChanged			+= new PropertyChangedEventHandler(updateValue);
				this.cameraController.CameraModel.PropertyDescChanged		+= new PropertyDescChangedEventHandler(propertyDescChangedEventHandler);
				this.cameraController.CameraModel.TakePictureResult			+= new TakePictureResultEventHandler(takePictureResultEventHandler);
				this.cameraController.CameraModel.JobStatusChanged			+= new StateEventHandler(cameraJobStatusChangedEventHandler);
				this.cameraController.CameraModel.AfOnResult				+= new VirtualCameraEventHandler(afOnResult);

				comboWB.SetCameraController(cameraController);
				comboWB.LVWhiteBalanceChange								+= new LVWhiteBalanceChangeEventHandler(lvWhiteBalanceChanged);
				textKelvin.SetCameraController(cameraController);

				// Sets the initial enabled state of the panels from the current white balance
				// description.
				updateList(this.cameraController.CameraModel.WhiteBalanceDesc);

				// ビデオ時はLink Releaseできないようにしておく
				if (this.cameraController.CameraModel.EvfMode == EVF_MODE_MOVIE)
				{
					// movie is static, so this forces LinkCheck true for every panel instance.
					movie = true;
					// ビデオ撮影はLink Releaseができないが、LinkCheckに触れない
					// Enableを変えるだけでなく、チェック状態も更新する
					if(!linkCheck)
						checkBoxLinkReleaseAction();
					// The box is ticked first by checkBoxLinkReleaseAction and only then disabled,
					// so in movie mode it shows as checked and cannot be changed.
					checkBoxLinkRelease.Enabled = false;
				}

				// A test shot is allowed only when images are not saved to the camera.
				btnTestShot.Enabled = (this.cameraController.CameraModel.SaveTo != SAVE_TO_CAMERA) ? true : false;
				btnTestShot.Text = StringTable.STR_TEST_SHOT;
			}
		}

		/// <summary>
		/// LVホワイトバランス変更イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void lvWhiteBalanceChanged(object sender, LVWhiteBalanceChangeEventArgs e)
		{
			// LinkCheck is also true in movie mode even when the user has unticked the box.
			if (LinkCheck)
			{
				// ライブビューWB連動時のみ処理を行う
				setWB(e.WhiteBalance);
			}
		}

		/// <summary>
		/// プロパティ変更イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			// LVホワイトバランス(リモート情報に連動)
			if(e.PropertyID == PROPID_EVF_WHITE_BALANCE){
				// invokeが必要かどうか
				if (this.InvokeRequired)
				{
					// BeginInvoke queues the same call on the UI thread and returns at once; the
					// queued call then finds InvokeRequired false and falls through to the update.
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new Object[] { sender, e });
					return;
				}
				// update値
				updatePCWB(false);
			}

			// リモート情報へ反映
			else if(e.PropertyID == PROPID_EVF_CLICK_WB){
				// invokeが必要かどうか
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new Object[] { sender, e });
					return;
				}
				// When linked, a change in click WB state re-applies the current EVF white balance
				// to the shooting white balance.
				if (LinkCheck)
				setWB(cameraController.CameraModel.EvfWhiteBalance);
				
			}
			// PC WBが変更された
			else if (e.PropertyID == PROPID_MWB_DATA
				|| e.PropertyID == PROPID_PCWB_DATA) {
				// invokeが必要かどうか
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new Object[] { sender, e });
					return;
				}
				// update値
				updatePCWB(true);
			}
			// EVF Mode
			else if(e.PropertyID == PROPID_EVF_MODE){
				// invokeが必要かどうか
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new Object[] { sender, e });
					return;
				}

				// e.Data must be a boxed uint here; unboxing any other type throws
				// InvalidCastException.
				movie = ((uint)e.Data == EVF_MODE_MOVIE);
				// バーチャルカメラサポート機に対する処理は無し
				if (!(cameraController.CameraModel.IsSupportVirtualMovieCtrl) && movie)
				{
					// 動画かつチェックオフの場合はLink Releaseにする
					if (!linkCheck)
						checkBoxLinkReleaseAction();
				}
				// The checkbox is disabled in movie mode even on models that support virtual movie
				// control, where the link is not forced on.
				checkBoxLinkRelease.Enabled = ((uint)e.Data != EVF_MODE_MOVIE);
			}
			// 記録先(TestShot可能かの判定用)
			else if (e.PropertyID == PROPID_SAVE_TO) {
				// invokeが必要かどうか
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new Object[] { sender, e });
					return;
				}
				// Same rule as in setCameraController, here driven by the new save-to value in the
				// event.
				btnTestShot.Enabled = ((uint)e.Data != SAVE_TO_CAMERA) ? true : false;
			}
		}

		/// <summary>
		/// プロパティ記述リストが更新されたとき呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void propertyDescChangedEventHandler(object sender, PropertyDescChangedEventArgs e)
		{
			// LVホワイトバランスプロパティが更新されたかどうか
			if (e.PropertyID == PROPID_WHITE_BALANCE)
			{
				// invokeが必要かどうか
				if (this.InvokeRequired)
				{
					// Only a change to the shooting white balance description re-evaluates the
					// panel; other properties are ignored.
					this.BeginInvoke(new PropertyDescChangedEventHandler(propertyDescChangedEventHandler), new Object[] { sender, e });
					return;
				}
				// update値
				updateList(e.PropertyDesc);
			}
		}
		
		/// <summary>
		/// カメラ状態変更イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cameraJobStatusChangedEventHandler(object sender, StateEventArgs e)
		{
			// Unlike updateValue, this handler marshals every event, whatever status it carries.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new StateEventHandler(cameraJobStatusChangedEventHandler), new Object[] { sender, e });
				return;
			}
			// The click button is disabled during bulb exposure and enabled for any other job
			// status.
			btnClick.Enabled = (cameraController.CameraModel.JobStatus != JOB_STATUS_BULB_EXPOSURE);

			if (!btnClick.Enabled)
			{
				// Saves the toggle state before forcing it off. preBtnChecked starts false, so a
				// non-bulb status arriving while the button is checked and before any bulb
				// exposure leaves it unchecked.
				preBtnChecked	= Checked;
				this.Checked	= false;
			}
			else
			{
				// Restores whatever was saved, which also runs on repeated non-bulb events.
				this.Checked	= preBtnChecked;
			}
		}
		
		/// <summary>
		/// AFOnの結果
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void afOnResult(object sender, VirtualCameraEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new VirtualCameraEventHandler(afOnResult), new Object[] { sender, e });
				return;
			}
			// AF-on state is one of the inputs to updateList, so the enabled state is recomputed.
			updateList(cameraController.CameraModel.WhiteBalanceDesc);
		}

		/// <summary>
		/// リストの更新
		/// </summary>
		/// <param name="desc"></param>
		private void updateList(EDSDK.EdsPropertyDesc desc)
		{
			bool enable;
			// パネル有効チェック
			enable = (desc.NumElements != 0 && !cameraController.CameraModel.IsBulb && !cameraController.CameraModel.IsAFOn);

			// 無効時はクリック押下状態を解除
			if(enable != true)
			{
				// Goes through the Checked property, so this unchecks btnClick.
				Checked = false;
			}
			// パネルの有効無効を変更
			settingEnabled(enable);
		}

		/// <summary>
		/// EnabledのON/OFF
		/// </summary>
		/// <param name="enable"></param>
		private void settingEnabled(bool enable)
		{
			// panel5, which holds the test-shot button, is not touched here and keeps its own
			// enabled state.
			panel1.Enabled = enable;
			panel2.Enabled = enable;
			panel3.Enabled = enable;
			panel4.Enabled = enable;
		}

		/// <summary>
		/// テスト撮影リザルトハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void takePictureResultEventHandler(object sender, TakePictureResultEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new TakePictureResultEventHandler(takePictureResultEventHandler), new Object[] { sender, e });
				return;
			}
			// A finished test shot re-evaluates bulb and AF-on state through updateList.
			updateList(cameraController.CameraModel.WhiteBalanceDesc);
		}

		/// <summary>
		/// PCWBボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bitmapButtonPCWB_Click(object sender, EventArgs e)
		{
			// A new menu is built on every click; each item's Tag holds the white balance code
			// that selectPCWB reads back.
			ContextMenuStrip	conrol = new ContextMenuStrip();		

			// Cameras with manual white balance get a single Manual entry; others get the five PC
			// slots.
			if (cameraController.CameraModel.IsSupportManualWhiteBalance)
			{
				ToolStripMenuItem	padMenuItem = new ToolStripMenuItem();
				padMenuItem.Name	= "itemManual";
				padMenuItem.Tag		= WB_MANUAL;
				padMenuItem.Size	= new System.Drawing.Size(140, 22);
				padMenuItem.Text	= StringTable.STR_WB_MANUAL;

				conrol.Items.AddRange(new ToolStripItem[] { padMenuItem });
				this.Name			= "contextMalual";
			}
			else
			{
				ToolStripMenuItem	itemPC1		= new ToolStripMenuItem();
				itemPC1.Name		= "itemPC1";
				itemPC1.Tag			= WB_PCSET1;
				itemPC1.Size		= new System.Drawing.Size(140, 22);
				itemPC1.Text		= StringTable.STR_WB_PCSET1;

				ToolStripMenuItem	itemPC2		= new ToolStripMenuItem();
				itemPC2.Name		= "itemPC2";
				itemPC2.Tag			= WB_PCSET2;
				itemPC2.Size		= new System.Drawing.Size(140, 22);
				itemPC2.Text		= StringTable.STR_WB_PCSET2;

				ToolStripMenuItem	itemPC3		= new ToolStripMenuItem();
				itemPC3.Name		= "itemPC3";
				itemPC3.Tag			= WB_PCSET3;
				itemPC3.Size		= new System.Drawing.Size(140, 22);
				itemPC3.Text		= StringTable.STR_WB_PCSET3;

				ToolStripMenuItem	itemPC4		= new ToolStripMenuItem();
				itemPC4.Name		= "itemPC4";
				itemPC4.Tag			= WB_PCSET4;
				itemPC4.Size		= new System.Drawing.Size(140, 22);
				itemPC4.Text		= StringTable.STR_WB_PCSET4;

				ToolStripMenuItem	itemPC5		= new ToolStripMenuItem();
				itemPC5.Name		= "itemPC5";
				itemPC5.Tag			= WB_PCSET5;
				itemPC5.Size		= new System.Drawing.Size(140, 22);
				itemPC5.Text		= StringTable.STR_WB_PCSET5;

				conrol.Items.AddRange(new ToolStripItem[] { itemPC1, itemPC2, itemPC3, itemPC4, itemPC5 });
				this.Name			= "contextMalual";
			}

			// The handler is attached to this menu only, and a new menu is built on each click.
			conrol.ItemClicked		+= selectPCWB;
			// Opens the menu at the button's lower-left corner, converting panel3 client
			// coordinates to screen coordinates.
			conrol.Show(this.panel3.PointToScreen(new Point(bitmapButtonPCWB.Left, bitmapButtonPCWB.Bottom)));
		}

		/// <summary>
		/// PopUpでPCWBが選択されたイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void selectPCWB(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripItem	item		= e.ClickedItem;
			// Tag holds a boxed int, so this unboxing succeeds. selectDest is static, so the
			// choice applies to every panel.
			selectDest					= (int)item.Tag;
			// Passing true reloads the caption from the chosen slot.
			updatePCWB(true);
		}

		/// <summary>
		/// PCWB文字更新
		/// </summary>
		private void updatePCWB(bool setCaption)
		{
			// With setCaption true the text is cleared first, so a slot with an empty caption ends
			// up showing the default caption.
			if (setCaption)
				textBox1.Text			= string.Empty;
			textBox1.Enabled			= true;
			// A selectDest value with no matching case leaves the button images as they were and
			// the text box enabled.
			switch(selectDest){
				// none
				case -1 : 
					bitmapButtonPCWB.ImageClicked	= LiveViewResource.EU_LVWB_NON_C;
					bitmapButtonPCWB.ImageDisabled	= LiveViewResource.EU_LVWB_NON_D;
					bitmapButtonPCWB.ImageFocused	= LiveViewResource.EU_LVWB_NON_R;
					bitmapButtonPCWB.ImageMouseOver	= LiveViewResource.EU_LVWB_NON_R;
					bitmapButtonPCWB.ImageNormal	= LiveViewResource.EU_LVWB_NON_N;
					// With no destination, no caption is loaded and the text box is disabled.
					setCaption						= false;
					textBox1.Enabled				= false;
					break;
				
				// manual whitebalance
				case WB_MANUAL :
					bitmapButtonPCWB.ImageClicked	= LiveViewResource.EU_LVWB_MWB_C;
					bitmapButtonPCWB.ImageDisabled	= LiveViewResource.EU_LVWB_MWB_D;
					bitmapButtonPCWB.ImageFocused	= LiveViewResource.EU_LVWB_MWB_R;
					bitmapButtonPCWB.ImageMouseOver	= LiveViewResource.EU_LVWB_MWB_R;
					bitmapButtonPCWB.ImageNormal	= LiveViewResource.EU_LVWB_MWB_N;
					// Manual white balance has no caption, so editing is blocked.
					textBox1.Enabled				= false;
					setCaption						= false;
					break;

				// PC WB
				case WB_PCSET1 :
					bitmapButtonPCWB.ImageClicked	= LiveViewResource.EU_LVWB_PC1_C;
					bitmapButtonPCWB.ImageDisabled	= LiveViewResource.EU_LVWB_PC1_D;
					bitmapButtonPCWB.ImageFocused	= LiveViewResource.EU_LVWB_PC1_R;
					bitmapButtonPCWB.ImageMouseOver	= LiveViewResource.EU_LVWB_PC1_R;
					bitmapButtonPCWB.ImageNormal	= LiveViewResource.EU_LVWB_PC1_N;
					// The caption comes from the camera model's copy of slot 1; the other slots
					// below follow the same pattern.
					if(setCaption)
						textBox1.Text				= cameraController.CameraModel.PcWbData1.szCaption;
					break;

				case WB_PCSET2 :
					bitmapButtonPCWB.ImageClicked	= LiveViewResource.EU_LVWB_PC2_C;
					bitmapButtonPCWB.ImageDisabled	= LiveViewResource.EU_LVWB_PC2_D;
					bitmapButtonPCWB.ImageFocused	= LiveViewResource.EU_LVWB_PC2_R;
					bitmapButtonPCWB.ImageMouseOver	= LiveViewResource.EU_LVWB_PC2_R;
					bitmapButtonPCWB.ImageNormal	= LiveViewResource.EU_LVWB_PC2_N;
					if(setCaption)
						textBox1.Text				= cameraController.CameraModel.PcWbData2.szCaption;
					break;

				case WB_PCSET3 :
					bitmapButtonPCWB.ImageClicked	= LiveViewResource.EU_LVWB_PC3_C;
					bitmapButtonPCWB.ImageDisabled	= LiveViewResource.EU_LVWB_PC3_D;
					bitmapButtonPCWB.ImageFocused	= LiveViewResource.EU_LVWB_PC3_R;
					bitmapButtonPCWB.ImageMouseOver	= LiveViewResource.EU_LVWB_PC3_R;
					bitmapButtonPCWB.ImageNormal	= LiveViewResource.EU_LVWB_PC3_N;
					if(setCaption)
						textBox1.Text				= cameraController.CameraModel.PcWbData3.szCaption;
					break;

				case WB_PCSET4 :
					bitmapButtonPCWB.ImageClicked	= LiveViewResource.EU_LVWB_PC4_C;
					bitmapButtonPCWB.ImageDisabled	= LiveViewResource.EU_LVWB_PC4_D;
					bitmapButtonPCWB.ImageFocused	= LiveViewResource.EU_LVWB_PC4_R;
					bitmapButtonPCWB.ImageMouseOver	= LiveViewResource.EU_LVWB_PC4_R;
					bitmapButtonPCWB.ImageNormal	= LiveViewResource.EU_LVWB_PC4_N;
					if(setCaption)
						textBox1.Text				= cameraController.CameraModel.PcWbData4.szCaption;
					break;

				case WB_PCSET5 :
					bitmapButtonPCWB.ImageClicked	= LiveViewResource.EU_LVWB_PC5_C;
					bitmapButtonPCWB.ImageDisabled	= LiveViewResource.EU_LVWB_PC5_D;
					bitmapButtonPCWB.ImageFocused	= LiveViewResource.EU_LVWB_PC5_R;
					bitmapButtonPCWB.ImageMouseOver	= LiveViewResource.EU_LVWB_PC5_R;
					bitmapButtonPCWB.ImageNormal	= LiveViewResource.EU_LVWB_PC5_N;
					if (setCaption)
						textBox1.Text				= cameraController.CameraModel.PcWbData5.szCaption;
					break;
			}

			// Runs only if no case turned setCaption off, which excludes -1 and manual.
			if (setCaption)
			{
				// キャプションが空ならばデフォルト値を設定
				if (string.IsNullOrEmpty(textBox1.Text))
				{
					// For example, PC slot 2 with an empty caption shows "LV_ClickWB".
					textBox1.Text		= defaultCaption;
				}
			}

			// LinkReleaseの値
			checkBoxLinkRelease.Checked	= LinkCheck;
			
			// Tells the colour temperature box whether it follows the live view, using LinkCheck
			// so that movie mode counts as linked.
			textKelvin.SetEvfLink(LinkCheck);

			// Repaints the button so its new images appear at once.
			bitmapButtonPCWB.Invalidate();
			Invalidate();
		}

		/// <summary>
		/// クリックWBデスティネーション選択(Link時のみ呼び出し)
		/// </summary>
		private void selectClickDestination()
		{
			// Asks only when no destination is set yet, and never on a disposed control, because
			// the dialog is owned by this control.
			if (selectDest == -1 && !IsDisposed)
			{
				// 保存先未選択ならば選択状態にする
				SimpleCustomWhiteBalanceDlg	item	= new SimpleCustomWhiteBalanceDlg();
				item.SetCameraController(cameraController);
				if (item.ShowDialog(this) == DialogResult.OK)
				{
					// 設定したホワイトバランスを保存
					selectDest							= item.WhiteBalance;
					// This first loads the slot's caption, and the next lines then replace it with
					// the caption typed in the dialog.
					updatePCWB(true);
					string	usercaption					= item.Caption;
					if (string.IsNullOrEmpty(usercaption) && selectDest != WB_MANUAL)
						usercaption						= defaultCaption;
					// For manual white balance an empty dialog caption stays empty.
					textBox1.Text						= usercaption;
				}
				else
				{
					// Cancelling the dialog unticks the click button, so the click WB is not left
					// half set up.
					btnClick.Checked					= false;
				}
			}
		}

		/// <summary>
		/// チェック時クリック領域自動登録処理
		/// </summary>
		private void autoClickDest()
		{
			// マニュアルでなければ選びなおし
			if (cameraController != null && selectDest == -1 && !cameraController.CameraModel.IsSupportManualWhiteBalance)
			{
				// キャプション探索
				if (cameraController.CameraModel.PcWbData1.szCaption == defaultCaption)
					selectDest		= WB_PCSET1;
				else if (cameraController.CameraModel.PcWbData2.szCaption == defaultCaption)
					selectDest		= WB_PCSET2;
				else if (cameraController.CameraModel.PcWbData3.szCaption == defaultCaption)
					selectDest		= WB_PCSET3;
				else if (cameraController.CameraModel.PcWbData4.szCaption == defaultCaption)
					selectDest		= WB_PCSET4;
				else if (cameraController.CameraModel.PcWbData5.szCaption == defaultCaption)
					selectDest		= WB_PCSET5;
				// Validデータ探索
				else if (cameraController.CameraModel.PcWbData1.Valid == 0)
					selectDest		= WB_PCSET1;
				else if (cameraController.CameraModel.PcWbData2.Valid == 0)
					selectDest		= WB_PCSET2;
				else if (cameraController.CameraModel.PcWbData3.Valid == 0)
					selectDest		= WB_PCSET3;
				else if (cameraController.CameraModel.PcWbData4.Valid == 0)
					selectDest		= WB_PCSET4;
				else if (cameraController.CameraModel.PcWbData5.Valid == 0)
					selectDest		= WB_PCSET5;
			}

			// 表示の更新
			updatePCWB(true);
		}

		/// <summary>
		/// ホワイトバランスの設定
		/// </summary>
		/// <param name="evfWB"></param>
		private void setWB(int evfWB)
		{
			// クリックWB
			if ((evfWB & WB_CLICK_BIT) != 0)
			{
				// デスティネーション選択
				if (selectDest == -1)
				{
					// May open the modal destination dialog.
					selectClickDestination();
				}

				// Still -1 means the dialog was cancelled, so nothing is written to a slot.
				if (selectDest == -1)
				{
					// In movie mode with the click bit still set on the EVF white balance, the EVF
					// white balance is sent back to the shooting value CameraModel.WB.
					if (cameraController.CameraModel.EvfMode == EVF_MODE_MOVIE && (cameraController.CameraModel.EvfWhiteBalance & WB_CLICK_BIT) != 0)
					{
						// 通常WBに戻して、WBを設定しておく
						cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(PROPID_EVF_WHITE_BALANCE,
																									0,
																									PROPERTY_SIZE,
																									cameraController.CameraModel.WB));
					}
					return;
				}

				// PC WB 設定情報更新
				EDSDK.EdsUsersetData	value		= cameraController.CameraModel.EvfClickWBCoeffs;
				// A stored slot is always given a caption; the default is used when the box is
				// empty.
				if (string.IsNullOrEmpty(textBox1.Text))
				{
					textBox1.Text			= defaultCaption;
				}
				// The click coefficients are stored under the box's caption and marked valid.
				value.szCaption				= textBox1.Text;
				value.Valid					= 1;

				// dest stays 0 for WB_MANUAL; the manual path below does not use it.
				int		dest				= 0;
				switch (selectDest)
				{
					// Maps the code to a slot number; for example, selectDest 20 (WB_PCSET4) gives
					// dest 4.
					case WB_PCSET1 :
						dest	= 1;
						break;
					case WB_PCSET2 :
						dest	= 2;
						break;
					case WB_PCSET3 :
						dest	= 3;
						break;
					case WB_PCSET4 :
						dest	= 4;
						break;
					case WB_PCSET5 :
						dest	= 5;
						break;
				}

				// MWB対応
				if (cameraController.CameraModel.IsSupportManualWhiteBalance)
				{
					// The caption is blanked before conversion on the manual path.
					value.szCaption			= "";
					byte[] manualWhiteBalanceData	= EDSDK.ConvertMWB (value);
					// The data is written first and the manual white balance is selected after it.
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(PROPID_MWB_DATA,
                                                                                                1,
                                                                                                manualWhiteBalanceData.Length,
                                                                                                manualWhiteBalanceData));
					// 設定値送信
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(PROPID_WHITE_BALANCE,
                                                                                                0,
                                                                                                PROPERTY_SIZE,
                                                                                                WB_MANUAL));
				}
				else
				{
					// データ送信
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(	PROPID_PCWB_DATA,
																									dest,
																									Marshal.SizeOf(typeof(EDSDK.EdsUsersetData)),
																									value));
					// 設定値送信
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(	PROPID_WHITE_BALANCE,
																									0,
																									PROPERTY_SIZE,
																									selectDest));
				}
			}
			else
			{
				// A white balance without the click bit is copied straight to the shooting white
				// balance.
				cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(	PROPID_WHITE_BALANCE, 
																								0,
																								PROPERTY_SIZE, 
																								evfWB));

				// 直接入力モードの時
				if (evfWB == WB_KELVIN)
				{
					// The colour temperature is sent only for the direct Kelvin mode and only when
					// the box has text.
					if (textKelvin.Text.Length != 0)
					{
						// uint.Parse throws on text that is not a plain non-negative number within
						// uint range; "5200" gives 5200.
						uint kelvinNum	= uint.Parse(textKelvin.Text);
						cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(	PROPID_COLOR_TEMPERATURE,
																										0,
																										PROPERTY_SIZE,
																										kelvinNum));
					}
				}
			}
		}

		// チェック処理
		private void checkBoxLinkRelease_Checked()
		{
			// The designer sets AutoCheck false, so the box never toggles itself; this static flag
			// is the only state, and the box mirrors it.
			linkCheck				= !linkCheck;
			checkBoxLinkReleaseAction();
		}
		// CheckBox Link Release動作処理
		private void checkBoxLinkReleaseAction()
		{
			// Movie mode keeps the box ticked whatever linkCheck says.
			checkBoxLinkRelease.Checked	= linkCheck || movie;

			// プロパティ値再取得
			cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PROPID_EVF_WHITE_BALANCE, 0));

			// WBの設定を内部データから設定する
			// Linkの時のみ
			if (LinkCheck)
				setWB(cameraController.CameraModel.EvfWhiteBalance);

			// 色温度直接入力パネルの処理
			textKelvin.SetEvfLink(linkCheck || movie);

		}

		/// <summary>
		/// CheaBox Link Release MouseDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxLinkRelease_MouseDown(object sender, MouseEventArgs e)
		{
			// Runs on MouseDown for any mouse button, before a click completes.
			checkBoxLinkRelease_Checked();
		}

		/// <summary>
		/// CheckBox Link Release KeyPress
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxLinkRelease_KeyPress(object sender, KeyPressEventArgs e)
		{
			// SPACEの場合
			if (e.KeyChar == ' ')
			{
				// Space is the only key that toggles, matching a normal checkbox.
				checkBoxLinkRelease_Checked();
			}
		}

		/// <summary>
		/// preBtnChecked is per instance, while linkCheck and movie are static and shared.
		/// linkCheck starts true, so the link is on by default.
		/// </summary>
		private bool					preBtnChecked;
		private static bool				linkCheck = true;
		private static bool				movie = false;

		/// <summary>
		/// クリックボタンクリック処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClick_Click(object sender, EventArgs e)
		{
			// ライブビューWB連動
			if (LinkCheck)
			{
				// 保存先が未設定ならば設定する
				selectClickDestination();
			}
		}

		/// <summary>
		/// ロード時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LvWbPanel_Load(object sender, EventArgs e)
		{
			// 自動でクリックボタンキーを登録する処理
			autoClickDest();
		}

		/// <summary>
		/// キャプションに使える文字のみ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 制御キーが押されているならば脱出
			if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				// No Action
				return;
			}

			// 半角英数字のみ
			e.Handled		= !EDSDK.IsEffectiveOfCaption(e.KeyChar);
		}

		/// <summary>
		/// 半角アルファベットのみを通す
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			// The filter runs on every change, so it also strips characters that arrive by paste,
			// which KeyPress does not see.
			TextBox		padSender		= (TextBox)sender;
			string		padString		= padSender.Text;
			string		padString2		= string.Empty;

			// For example, if IsEffectiveOfCaption accepts letters but not '#', then "A#B" becomes
			// "AB".
			for (int i = 0; i < padString.Length; i++)
			{
				if (EDSDK.IsEffectiveOfCaption(padString[i]))
					padString2 += padString[i].ToString();
			}

			// 文字列入れ直し
			padSender.Text				= padString2;
		}

		/// <summary>
		/// テスト撮影ボタンのハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnTestShot_Click(object sender, EventArgs e)
		{
			// 撮影
			if (DoTestShot != null)
				DoTestShot(this, EventArgs.Empty);
		}

		/// <summary>
		/// テスト撮影
		/// </summary>
		public static event EventHandler DoTestShot;

		/// <summary>
		/// Exposes the click toggle button's checked state.
		/// </summary>
		public bool Checked
		{
			get { return btnClick.Checked; }
			set { btnClick.Checked = value; }
		}

		/// <summary>
		/// Returned as a TextBox, so LVColorTemp derives from TextBox.
		/// </summary>
		public TextBox TextKelvin
		{
			get { return textKelvin; }
		}

		/// <summary>
		/// The getter is true in movie mode whatever was set; the setter writes linkCheck only.
		/// </summary>
		public static bool LinkCheck
		{
			get { return linkCheck || movie; }
			set { linkCheck = value; }
		}

		public LvWbPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs only when unlinked and outside movie mode and image mode, and writes back the
		/// live-view values that SaveEvfWB recorded.
		/// </summary>
		public void CheckEvfWB()
		{
			// ビデオ中はチェックしない
			// ビデオ中のホワイトバランスを覚えておいて戻す
			if (!(linkCheck || movie) && !cameraController.CameraModel.ImageMode)
			{
				// 保存状態を戻す
				if (cameraController.CameraModel.PreviousEvfWhiteBalance != -1
				&& cameraController.CameraModel.PreviousEvfWhiteBalance != cameraController.CameraModel.EvfWhiteBalance)
				{
					// -1 is the marker for nothing saved, and a value equal to the current EVF
					// white balance is skipped.
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(	PROPID_EVF_WHITE_BALANCE,
																									0,
																									PROPERTY_SIZE,
																									cameraController.CameraModel.PreviousEvfWhiteBalance));
				}
				// 0 is the marker for no saved temperature. The ID sent is
				// PROPID_EVF_WHITE_BALANCE + 1, which is 0x503.
				if (cameraController.CameraModel.PreviousEvfColorTemperature != 0
				&& cameraController.CameraModel.PreviousEvfColorTemperature != cameraController.CameraModel.EvfColorTemperature)
				{
					// 温度を入れておく
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(	PROPID_EVF_WHITE_BALANCE + 1,
																									0,
																									PROPERTY_SIZE,
																									cameraController.CameraModel.PreviousEvfColorTemperature));
				}
			}
			// The markers are reset whether or not anything was restored, so a second call does
			// nothing until SaveEvfWB runs again.
			cameraController.CameraModel.PreviousEvfWhiteBalance = -1;
			cameraController.CameraModel.PreviousEvfColorTemperature = 0;
		}
		
		/// <summary>
		/// Records values under the same condition that CheckEvfWB later checks; when linked,
		/// nothing is recorded.
		/// </summary>
		public void SaveEvfWB()
		{
			// 現在の値を覚えておく
			if (!(linkCheck || movie) && !cameraController.CameraModel.ImageMode)
			{
				cameraController.CameraModel.PreviousEvfWhiteBalance = cameraController.CameraModel.EvfWhiteBalance;
				cameraController.CameraModel.PreviousEvfColorTemperature = cameraController.CameraModel.EvfColorTemperature;
			}
		}
	}
}
