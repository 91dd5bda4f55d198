/*
 * A Windows Forms control that shows one camera property as a stack of images and lets the user
 * step that property through the values the camera reports as available. setCameraController must
 * be called first: it subscribes to the camera model's value and list events and picks which
 * property ID to track. The event handlers move onto the UI thread, copy incoming values into both
 * the drawing helper olc and the value list propertyList, and recompute Enabled and Visible. prev,
 * next, first and last step propertyList, show the new value, and send it to the camera as a
 * "setproperty" action. Painting is handed to olc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace EOSUtility {
	class OLCDarkBright : OLCItem {

		#region フィールド
		/// <summary>
		/// Holds the image layout for each value and the value currently drawn; OnPaint delegates
		/// all drawing to it.
		/// </summary>
		private OLCWindow<uint> olc;
		/// <summary>
		/// Holds the values the camera currently allows plus the current one; the stepping and can*
		/// methods all read from it.
		/// </summary>
		private PropertyList<uint> propertyList;
		private CameraController cameraController;
		/// <summary>
		/// Set in setCameraController and compared against by both event handlers and sent with
		/// every "setproperty" action.
		/// </summary>
		private uint propertyID;
		private IContainer components;
		#endregion

		#region デザイナ
		/// <summary>
		/// components is only non-null after InitializeComponent has run, hence the null check
		/// before disposing it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			components = new Container();
		}
		#endregion

		#region コンストラクタ
		public OLCDarkBright() {
			Initialize();
		}
		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize() {
			this.Size = new Size(111, 32);
			propertyList = new PropertyList<uint>();
			olc = new OLCWindow<uint>();
			// Forwards this control's status changes to olc.
			StatusChanged += new EventHandler(olc.StatusChanged);

			// Six anchor points: child1 at the origin carries the main image, child2 to child6 sit
			// along the bottom row at y=26, one per value registered below.
			string child1 = olc.addChildLocation(new Point(0, 0));
			string child2 = olc.addChildLocation(new Point(5, 26));
			string child3 = olc.addChildLocation(new Point(28, 26));
			string child4 = olc.addChildLocation(new Point(51, 26));
			string child5 = olc.addChildLocation(new Point(75, 26));
			string child6 = olc.addChildLocation(new Point(97, 26));

			olc.setOlcSize(this.Size);
			// Each of the five values 245, 251, 0, 5 and 11 gets four image pairs (normal,
			// mouse-over, focused, disabled): the same main image on child1 plus a step marker at
			// that value's own anchor, e.g. value 0 puts the marker at child4, (51,26).
			olc.addNormal(245, child1, @"EU_EXP_DARK_BRIGHTER_N", child2, @"EU_POINT_STEP_N");
			olc.addMouseOver(245, child1, @"EU_EXP_DARK_BRIGHTER_R", child2, @"EU_POINT_STEP_R");
			olc.addFocused(245, child1, @"EU_EXP_DARK_BRIGHTER_C", child2, @"EU_POINT_STEP_C");
			olc.addDisable(245, child1, @"EU_EXP_DARK_BRIGHTER_D", child2, @"EU_POINT_STEP_D");
			olc.addNormal(251, child1, @"EU_EXP_DARK_BRIGHTER_N", child3, @"EU_POINT_STEP_N");
			olc.addMouseOver(251, child1, @"EU_EXP_DARK_BRIGHTER_R", child3, @"EU_POINT_STEP_R");
			olc.addFocused(251, child1, @"EU_EXP_DARK_BRIGHTER_C", child3, @"EU_POINT_STEP_C");
			olc.addDisable(251, child1, @"EU_EXP_DARK_BRIGHTER_D", child3, @"EU_POINT_STEP_D");
			olc.addNormal(0, child1, @"EU_EXP_DARK_BRIGHTER_N", child4, @"EU_POINT_STEP_N");
			olc.addMouseOver(0, child1, @"EU_EXP_DARK_BRIGHTER_R", child4, @"EU_POINT_STEP_R");
			olc.addFocused(0, child1, @"EU_EXP_DARK_BRIGHTER_C", child4, @"EU_POINT_STEP_C");
			olc.addDisable(0, child1, @"EU_EXP_DARK_BRIGHTER_D", child4, @"EU_POINT_STEP_D");
			olc.addNormal(5, child1, @"EU_EXP_DARK_BRIGHTER_N", child5, @"EU_POINT_STEP_N");
			olc.addMouseOver(5, child1, @"EU_EXP_DARK_BRIGHTER_R", child5, @"EU_POINT_STEP_R");
			olc.addFocused(5, child1, @"EU_EXP_DARK_BRIGHTER_C", child5, @"EU_POINT_STEP_C");
			olc.addDisable(5, child1, @"EU_EXP_DARK_BRIGHTER_D", child5, @"EU_POINT_STEP_D");
			olc.addNormal(11, child1, @"EU_EXP_DARK_BRIGHTER_N", child6, @"EU_POINT_STEP_N");
			olc.addMouseOver(11, child1, @"EU_EXP_DARK_BRIGHTER_R", child6, @"EU_POINT_STEP_R");
			olc.addFocused(11, child1, @"EU_EXP_DARK_BRIGHTER_C", child6, @"EU_POINT_STEP_C");
			olc.addDisable(11, child1, @"EU_EXP_DARK_BRIGHTER_D", child6, @"EU_POINT_STEP_D");
		}
		#endregion

		#region メソッド
		/// <summary>
		/// カメラコントローラーを格納する
		/// </summary>
		/// <param name="cameraController">カメラコントローラー</param>
		public void setCameraController(CameraController cameraController) {
			this.cameraController = cameraController;
			this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
			this.cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(updateList);
			// A CameraModelK261 uses property 1031; any other model uses 16778268.
			propertyID = cameraController.CameraModel is CameraModelK261 ? 1031u : 16778268u;
		}
		/// <summary>
		/// 値を更新するイベントメソッド
		/// CameraModelからPropertyイベントが飛んでくる
		/// </summary>
		/// <param name="sender">CameraModel</param>
		/// <param name="e">PropertyChangedEventArgs</param>
		private void updateValue(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyID == propertyID) {
				// Events may arrive off the UI thread; BeginInvoke re-posts this same call to the
				// UI thread and returns, so the work happens on the second pass.
				if (this.InvokeRequired) {
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
					return;
				}
				olc.CurrentValue = (uint)e.Data;
				propertyList.CurrentValue = (uint)e.Data;
				updateButton();
				this.Invalidate();
			}
			// A separate check rather than an else: property 1024's data is read as the AE mode,
			// which drives visibility through update.
			if (e.PropertyID == 1024u) {
				if (this.InvokeRequired) {
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
					return;
				}
				uint aeMode = (uint)e.Data;
				update(aeMode);
				this.Invalidate();
			}
		}
		/// <summary>
		/// リストを更新するイベントメソッド
		/// CameraModelからPropertyDescイベントが飛んでくる
		/// </summary>
		/// <param name="sender">CameraModel</param>
		/// <param name="e">PropertyDescChangedEventArgs</param>
		private void updateList(object sender, PropertyDescChangedEventArgs e) {
			if (e.PropertyID == propertyID) {
				if (this.InvokeRequired) {
					this.BeginInvoke(new PropertyDescChangedEventHandler(updateList), sender, e);
					return;
				}
				// This local list shadows the field; it copies the first NumElements entries of
				// PropDesc, which then replace the available values.
				List<uint> propertyList = new List<uint>();
				for (int k = 0; k < e.PropertyDesc.NumElements; k++) {
					propertyList.Add((uint)e.PropertyDesc.PropDesc[k]);
				}
				this.propertyList.AvailableList = propertyList;
				// The sender must be a CameraModel, since its AEMode is read to recompute
				// visibility.
				update(((CameraModel)sender).AEMode);
				updateButton();
				this.Invalidate();
			}
		}
		/// <summary>
		/// 表示の更新
		/// </summary>
		/// <param name="aeMode">AEモード</param>
		private void update(uint aeMode) {
			try {
				// Enabled only if at least one value is available; visible only in AE mode 19 on a
				// model without basic-plus support.
				Enabled = propertyList.AvailableList != null && propertyList.AvailableList.Count != 0;
				Visible = aeMode == 19u && !cameraController.CameraModel.IsSupportBasicPlusFunction;
			} catch {
			}
		}
		/// <summary>
		/// 描画
		/// </summary>
		/// <param name="e">PaintEventArgs</param>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (olc != null) {
				olc.OnPaint(this, e);
			}
		}
		/// <summary>
		/// 指定したPropertyの到達できて最も小さい値を取得する
		/// </summary>
		public override void prev() {
			if (cameraController == null) {
				return;
			}
			// The new value is drawn immediately, before it is sent to the camera, so the display
			// does not wait for the camera's reply.
			uint value = propertyList.prev();
			olc.CurrentValue = value;
			this.Invalidate();
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(propertyID, 0, 4, value));
			updateButton();
		}
		/// <summary>
		/// 指定したPropertyの到達できて最も大きい値を取得する
		/// </summary>
		public override void next() {
			// Without a controller there is no property ID or camera to send to, so stepping does
			// nothing.
			if (cameraController == null) {
				return;
			}
			uint value = propertyList.next();
			olc.CurrentValue = value;
			this.Invalidate();
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(propertyID, 0, 4, value));
			updateButton();
		}
		/// <summary>
		/// 指定したPropertyの最って到達できて最も小さい値を取得する
		/// </summary>
		public override void first() {
			if (cameraController == null) {
				return;
			}
			uint value = propertyList.first();
			olc.CurrentValue = value;
			this.Invalidate();
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(propertyID, 0, 4, value));
			updateButton();
		}
		/// <summary>
		/// 指定したPropertyの最後到達できて最も大きい値を取得する
		/// </summary>
		public override void last() {
			if (cameraController == null) {
				return;
			}
			uint value = propertyList.last();
			olc.CurrentValue = value;
			this.Invalidate();
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(propertyID, 0, 4, value));
			updateButton();
		}
		/// <summary>
		/// 小さくできるかどうか
		/// </summary>
		public override bool canPrev() {
			// These checks go straight to propertyList and do not depend on a controller being
			// set.
			return propertyList.canPrev();
		}
		/// <summary>
		/// 大きくできるかどうか
		/// </summary>
		public override bool canNext() {
			return propertyList.canNext();
		}
		/// <summary>
		/// 最も小さくできるかどうか
		/// </summary>
		public override bool canFirst() {
			return propertyList.canFirst();
		}
		/// <summary>
		/// 最も大きくできるかどうか
		/// </summary>
		public override bool canLast() {
			return propertyList.canLast();
		}
		/// <summary>
		/// 設定画面を表示する
		/// </summary>
		public override void showSettingDialog() {
			// The using block disposes the dialog once the modal ShowDialog returns.
			using (OLCSetDarkBright dialog = new OLCSetDarkBright()) {
				dialog.SetCameraController(cameraController);
				// Left and Top are relative to the parent, so Parent.PointToScreen turns them into
				// screen coordinates to place the dialog over this control.
				Point point = Parent.PointToScreen(new Point(Left, Top));
				dialog.Left = point.X;
				dialog.Top = point.Y;
				dialog.ShowDialog();
			}
		}
		#endregion
	}
}
