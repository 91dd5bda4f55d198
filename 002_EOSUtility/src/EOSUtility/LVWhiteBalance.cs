/*
 * Shows the camera's live-view white balance as a combo box whose items mirror, by index, the list
 * of allowed values from the camera model, and sends the chosen value back through the controller.
 * SetCameraController subscribes to the model's value and list change events, fills the label
 * dictionary and loads the current list and value. Until it runs, the selection handler returns
 * without acting. A list change rebuilds the items through updateList and then reselects through
 * updateValue, while a value change only calls updateValue. A committed selection sends a
 * setproperty action and raises LVWhiteBalanceChange.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using EDSDKLib;

namespace EOSUtility {
	/// <summary>
	/// Live View 画像外にあるホワイトバランス設定のコンボボックスを実装したクラスです
	/// </summary>
	internal class LVWhiteBalance : ComboBox {
		/// <summary>
		/// カメラのコントローラクラス
		/// </summary>
		private CameraController cameraController;

		/// <summary>
		/// 現在反映されたホワイトバランス値
		/// </summary>
		int currentValue;

		/// <summary>
		/// ホワイトバランスリスト
		/// </summary>
		private EDSDK.EdsPropertyDesc wbDesc;

		/// <summary>
		/// ホワイトバランスとして表示する文字列のディクショナリ
		/// </summary>
		private Dictionary<int, string> wbDictionary;

		/// <summary>
		/// ホワイトバランス変更イベント
		/// </summary>
		public event LVWhiteBalanceChangeEventHandler LVWhiteBalanceChange;
		/// <summary>
		/// ホワイトバランス変更イベントを通知する
		/// </summary>
		/// <param name="e">ホワイトバランス変更イベントのデータ</param>
		public void notifyLVWhiteBalanceChange(LVWhiteBalanceChangeEventArgs e) {
			if (LVWhiteBalanceChange != null) {
				LVWhiteBalanceChange(this, e);
			}
		}
		/// <summary>
		/// 対応しているホワイトバランスリストのプロパティ
		/// </summary>
		private EDSDK.EdsPropertyDesc WBDesc {
			get {
				return wbDesc;
			}
			set {
				wbDesc = value;
			}
		}

		/// <summary>
		/// LVWhiteBalance クラスの新しいインスタンスを初期化します
		/// </summary>
		public LVWhiteBalance() {
			// SelectionChangeCommitted イベントをフックします
			SelectionChangeCommitted += new EventHandler(selectionChangeCommittedEventHandler);
			wbDictionary = new Dictionary<int, string>();
		}

		/// <summary>
		/// カメラのコントローラを登録します
		/// </summary>
		/// <param name="cameraController">新しいカメラコントローラ</param>
		public void SetCameraController(CameraController cameraController) {
			// A null controller leaves the control unbound, and the early return in the selection
			// handler then ignores user choices.
			if (cameraController == null) {
				return;
			}

			this.cameraController = cameraController;

			// ホワイトバランス関係のプロパティ変更イベントを引っ掛ける
			this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(propertyChangedEventHandler);
			this.cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(propertyDescChangedEventHandler);
		
			// ホワイトバランス文字列用ディクショナリを初期化する
			wbDictionary.Add(-1, StringTable.STR_WB_CLICK);
			wbDictionary.Add(0, StringTable.STR_WB_AUTO);
			wbDictionary.Add(1, StringTable.STR_WB_DAYLIGHT);
			wbDictionary.Add(2, StringTable.STR_WB_CLOUDY);
			wbDictionary.Add(3, StringTable.STR_WB_TUNGSTEN);
			wbDictionary.Add(4, StringTable.STR_WB_FLUORESCENT);
			wbDictionary.Add(5, StringTable.STR_WB_STROBE);
			// Code 6 gets the numbered manual label only when the model reports several manual
			// presets, the same choice updateList makes.
			if (!cameraController.CameraModel.IsMultiManualWhiteBalance) {
				wbDictionary.Add(6, StringTable.STR_WB_MANUAL);
			} else {
				wbDictionary.Add(6, StringTable.STR_WB_MANUAL1);
			}
			wbDictionary.Add(15, StringTable.STR_WB_MANUAL2);
			wbDictionary.Add(16, StringTable.STR_WB_MANUAL3);
			wbDictionary.Add(18, StringTable.STR_WB_MANUAL4);
			wbDictionary.Add(19, StringTable.STR_WB_MANUAL5);
			wbDictionary.Add(8, StringTable.STR_WB_SHADE);
			wbDictionary.Add(9, StringTable.STR_WB_COLORTEMP);
			wbDictionary.Add(10, StringTable.STR_WB_PCSET1);
			wbDictionary.Add(11, StringTable.STR_WB_PCSET2);
			wbDictionary.Add(12, StringTable.STR_WB_PCSET3);
			wbDictionary.Add(20, StringTable.STR_WB_PCSET4);
			wbDictionary.Add(21, StringTable.STR_WB_PCSET5);

			// 現在のデータを更新する
			updateList(this.cameraController.CameraModel.WhiteBalanceDesc);
			updateValue(this.cameraController.CameraModel.EvfWhiteBalance);
		}

		/// <summary>
		/// メモリの後片付け
		/// </summary>
		/// <param name="disposing">マネージリソースを解放する場合は true</param>
		protected override void Dispose(bool disposing) {
			// Handlers are detached only when a controller was set and managed disposal is
			// running. A new delegate built from the same method compares equal, so the -= removes
			// the earlier subscription.
			if (cameraController != null) {
				if (disposing) {
					// ホワイトバランス関係のプロパティ変更イベントを外す
					cameraController.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(propertyChangedEventHandler);
					cameraController.CameraModel.PropertyDescChanged -= new PropertyDescChangedEventHandler(propertyDescChangedEventHandler);
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// ホワイトバランス値が変更されたときのイベントハンドラ
		/// </summary>
		/// <param name="sender">コンボボックス</param>
		/// <param name="e">発生したイベント</param>
		private void selectionChangeCommittedEventHandler(object sender, EventArgs e) {
			if(cameraController == null){
				return;
			}
			// 選択された項目番号を取得する
			int index = this.SelectedIndex;

			// ホワイトバランスリストの範囲内であれば、そのホワイトバランスを設定する
			if(index < wbDesc.NumElements){
				int wb = wbDesc.PropDesc[index];
				// ホワイトバランスプロパティを更新するコマンドを生成する
				PropertyChangedEventArgs args = new PropertyChangedEventArgs(EDSDK.PropID_Evf_WhiteBalance, 0, 4, wb);
				// EDSDKの操作を行ってカメラに設定する
				cameraController.actionPerformed("setproperty", args);
				// ホワイトバランスの変更を通知する
				notifyLVWhiteBalanceChange(new LVWhiteBalanceChangeEventArgs(wb));
				return;
			}

			// An index at or past NumElements can only be the extra click item appended by
			// updateValue. With three listed values it sits at index 3, the test above fails, and
			// this branch sends 0x8000.
			if(this.SelectedItem.Equals(StringTable.STR_WB_CLICK)){
				// WB_CLICK の時は強制的にクリックホワイトバランスを出力する
				PropertyChangedEventArgs args = new PropertyChangedEventArgs(EDSDK.PropID_Evf_WhiteBalance, 0, 4, 0x8000);
				cameraController.actionPerformed("setproperty", args);
				// ホワイトバランスの変更を通知する
				notifyLVWhiteBalanceChange(new LVWhiteBalanceChangeEventArgs(0x8000));
			}
		}

		/// <summary>
		/// ホワイトバランスプロパティが変更されたときのイベントハンドラ
		/// </summary>
		/// <param name="sender">カメラのモデル</param>
		/// <param name="e">発生したイベント</param>
		private void propertyChangedEventHandler(object sender, PropertyChangedEventArgs e) {
			// ホワイトバランスが変更されたときは情報を更新する
			if (e.PropertyID == EDSDK.PropID_Evf_WhiteBalance) {
				// Model events may arrive off the UI thread. The call is reposted through
				// BeginInvoke and this pass returns, so the update runs once on the UI thread.
				if (this.InvokeRequired) {
					PropertyChangedEventHandler invokeMethod = new PropertyChangedEventHandler(propertyChangedEventHandler);
					Object[] args = new Object[] { sender, e };
					this.BeginInvoke(invokeMethod, args);
					return;
				}
				int wb = (int) e.Data;

				updateValue(wb);
			}
		}

		/// <summary>
		/// ホワイトバランスリストプロパティが変更されたときのイベントハンドラ
		/// </summary>
		/// <param name="sender">カメラのモデル</param>
		/// <param name="e">発生したイベント</param>
		private void propertyDescChangedEventHandler(object sender, PropertyDescChangedEventArgs e) {
			// リストが変更されたときは情報を更新する
			if (e.PropertyID == EDSDK.PropID_WhiteBalance) {
				// Same thread hand-off as the value handler. After the rebuild the value is
				// reapplied from the model, because clearing the items dropped the selection.
				if (this.InvokeRequired) {
					PropertyDescChangedEventHandler invokeMethod = new PropertyDescChangedEventHandler(propertyDescChangedEventHandler);
					Object[] args = new Object[] { sender, e };
					this.BeginInvoke(invokeMethod, args);
					return;
				}
				updateList(e.PropertyDesc);
				updateValue(((CameraModel)sender).EvfWhiteBalance);
			}
		}

		/// <summary>
		/// ホワイトバランス値の表示を更新する。
		/// </summary>
		/// <param name="wb">ホワイトバランス値</param>
		private void updateValue(int wb) {
			this.currentValue = wb;

			// wb が Click なら とにかく Click にする
			if ((wb & 0x8000) != 0) {
				if (this.Items.Contains(StringTable.STR_WB_CLICK)) {
					this.SelectedItem = StringTable.STR_WB_CLICK;
				} else {
					int index = this.Items.Add(StringTable.STR_WB_CLICK);
					this.SelectedIndex = index;
				}
				return;
			}

			// wbDesc が空っぽで、wbDictionary に wb がある場合はそれを選択して返す
			EDSDK.EdsPropertyDesc desc = this.WBDesc;
			bool isSelected = false;
			// With an empty list updateList has disabled the control, so the dictionary label is
			// added only to display the current value.
			if (WBDesc.NumElements == 0 && wbDictionary.ContainsKey(wb)) {
				int index = this.Items.Add(wbDictionary[wb]);
				this.SelectedIndex = index;
				isSelected = true;
			}

			if (!isSelected) {
				// Each item index equals its position in desc, so the first matching code gives
				// the index to select.
				for (int i = 0; i < desc.NumElements; ++i) {
					if (desc.PropDesc[i] == wb) {
						this.SelectedIndex = i;
						this.Invalidate();
						isSelected = true;
						break;
					}
				}

				// 選ばれていなかったら wb設定に通信する
				if (!isSelected) {
					// When the live-view value is not in the list, the entry equal to the model's
					// WB value is selected and that value is written to PropID_Evf_WhiteBalance
					// through a setproperty action; if neither matches, the selection is left as
					// it is.
					for (int i = 0; i < desc.NumElements; ++i) {
						if (desc.PropDesc[i] == cameraController.CameraModel.WB) {
							this.SelectedIndex = i;
							this.Invalidate();
							isSelected = true;
							PropertyChangedEventArgs args = new PropertyChangedEventArgs(EDSDK.PropID_Evf_WhiteBalance, 0, 4, cameraController.CameraModel.WB);
							cameraController.actionPerformed("setproperty", args);
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// ホワイトバランスの表示項目リストを構築する。
		/// </summary>
		/// <param name="desc">ホワイトバランスのリスト</param>
		private void updateList(EDSDK.EdsPropertyDesc desc) {
			WBDesc = desc;
			// Clearing the items drops the current selection; both callers follow with updateValue
			// to restore it.
			this.Items.Clear();
			// An empty list disables the control, so no selection can be committed against it.
			if(desc.NumElements == 0){
				this.Enabled = false;
			} else {
				this.Enabled = true;
			}

			for(int i=0; i<desc.NumElements; i++){
				int wb0 = desc.PropDesc[i];

				// A value with no case adds an item showing the raw value, so indices stay aligned.
				switch(wb0){
					case -1:
						this.Items.Add(StringTable.STR_WB_CLICK);
						break;
					case 0:
						this.Items.Add(StringTable.STR_WB_AUTO);
						break;
					case 1:
						this.Items.Add(StringTable.STR_WB_DAYLIGHT);
						break;
					case 2:
						this.Items.Add(StringTable.STR_WB_CLOUDY);
						break;
					case 3:
						this.Items.Add(StringTable.STR_WB_TUNGSTEN);
						break;
					case 4:
						this.Items.Add(StringTable.STR_WB_FLUORESCENT);
						break;
					case 5:
						this.Items.Add(StringTable.STR_WB_STROBE);
						break;
					case 6:
						if (!cameraController.CameraModel.IsMultiManualWhiteBalance) {
							this.Items.Add(StringTable.STR_WB_MANUAL);
						} else {
							this.Items.Add(StringTable.STR_WB_MANUAL1);
						}
						break;
					case 15:
						this.Items.Add(StringTable.STR_WB_MANUAL2);
						break;
					case 16:
						this.Items.Add(StringTable.STR_WB_MANUAL3);
						break;
					case 18:
						this.Items.Add(StringTable.STR_WB_MANUAL4);
						break;
					case 19:
						this.Items.Add(StringTable.STR_WB_MANUAL5);
						break;
					case 8:
						this.Items.Add(StringTable.STR_WB_SHADE);
						break;
					case 9:
						this.Items.Add(StringTable.STR_WB_COLORTEMP);
						break;
					case 10:
						this.Items.Add(StringTable.STR_WB_PCSET1);
						break;
					case 11:
						this.Items.Add(StringTable.STR_WB_PCSET2);
						break;
					case 12:
						this.Items.Add(StringTable.STR_WB_PCSET3);
						break;
					case 20:
						this.Items.Add(StringTable.STR_WB_PCSET4);
						break;
					case 21:
						this.Items.Add(StringTable.STR_WB_PCSET5);
						break;
					default:
						this.Items.Add(wb0.ToString());
						break;
				}
			}
		}
	}
}
