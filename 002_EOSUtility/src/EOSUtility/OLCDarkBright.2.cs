/*
 * Shows one camera setting as a small control: a background image with five step markers, plus a
 * rotating list of allowed values kept in step with the camera. setCameraController must run
 * first. It subscribes to the camera model's events. updateValue and updateList then receive value
 * and allowed-list changes, move them onto the UI thread, and refresh the drawn marker, the list,
 * the enabled state and visibility. prev, next, first and last step through the list, redraw, and
 * send the new value to the controller as a "setproperty" action.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary> OLCとローティングリスト </summary>
	internal class OLCDarkBright : OLCItem
	{
		/// <summary> OLC配置情報 </summary>
		private OLCWindow<uint> olc;
		/// <summary> ローティングリスト </summary>
		private PropertyList<uint> propertyList;
		/// <summary> ローティングリストで使用するカメラコントローラ </summary>
		private CameraController cameraController;
		/// <summary> 操作パネルID </summary>
		private uint propertyID;

		/// <summary> 使用する資源の管理 </summary>
		private IContainer components;
		protected override void Dispose(bool disposing)
		{
			// components may be null; in that case only the base class disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary> コンストラクタ </summary>
		public OLCDarkBright()
		{
			this.Initialize();
		}

		/// <summary> 初期化処理 </summary>
		private void Initialize()
		{
			// Size is set first because setOlcSize below passes it (111x32) to the window.
			this.Size = new System.Drawing.Size(111, 32);
			this.propertyList = new PropertyList<uint>();
			
			this.olc = new OLCWindow<uint>();
			// The control's StatusChanged event is forwarded to the window, which holds the
			// normal, mouse-over, focused and disabled image sets registered below.
			this.StatusChanged += this.olc.StatusChanged;

			// Each addChildLocation returns a string key for a draw position: the background at
			// the origin and five markers along y=26 at x=5, 28, 51, 75 and 97.
			string background = this.olc.addChildLocation(new System.Drawing.Point(0, 0));
			int inner_y = 26;
			string lt = this.olc.addChildLocation(new System.Drawing.Point(5, inner_y));
			string mt = this.olc.addChildLocation(new System.Drawing.Point(28, inner_y));
			string gt = this.olc.addChildLocation(new System.Drawing.Point(51, inner_y));
			string lb = this.olc.addChildLocation(new System.Drawing.Point(75, inner_y));
			string rb = this.olc.addChildLocation(new System.Drawing.Point(97, inner_y));

			this.olc.setOlcSize(this.Size);

			// Each value (245, 251, 0, 5, 11) gets four entries, one per state, pairing the
			// background with the step marker at one position; for example, a CurrentValue of 0
			// selects the entries that place the marker at gt (x=51).
			this.olc.addNormal(245             , background, "EU_EXP_DARK_BRIGHTER_N", lt, "EU_POINT_STEP_N");
			this.olc.addMouseOver(245          , background, "EU_EXP_DARK_BRIGHTER_R", lt, "EU_POINT_STEP_R");
			this.olc.addFocused(245            , background, "EU_EXP_DARK_BRIGHTER_C", lt, "EU_POINT_STEP_C");
			this.olc.addDisable(245            , background, "EU_EXP_DARK_BRIGHTER_D", lt, "EU_POINT_STEP_D");

			this.olc.addNormal(251             , background, "EU_EXP_DARK_BRIGHTER_N", mt, "EU_POINT_STEP_N");
			this.olc.addMouseOver(251          , background, "EU_EXP_DARK_BRIGHTER_R", mt, "EU_POINT_STEP_R");
			this.olc.addFocused(251            , background, "EU_EXP_DARK_BRIGHTER_C", mt, "EU_POINT_STEP_C");
			this.olc.addDisable(251            , background, "EU_EXP_DARK_BRIGHTER_D", mt, "EU_POINT_STEP_D");

			this.olc.addNormal(0               , background, "EU_EXP_DARK_BRIGHTER_N", gt, "EU_POINT_STEP_N");
			this.olc.addMouseOver(0            , background, "EU_EXP_DARK_BRIGHTER_R", gt, "EU_POINT_STEP_R");
			this.olc.addFocused(0              , background, "EU_EXP_DARK_BRIGHTER_C", gt, "EU_POINT_STEP_C");
			this.olc.addDisable(0              , background, "EU_EXP_DARK_BRIGHTER_D", gt, "EU_POINT_STEP_D");

			this.olc.addNormal(5               , background, "EU_EXP_DARK_BRIGHTER_N", lb, "EU_POINT_STEP_N");
			this.olc.addMouseOver(5            , background, "EU_EXP_DARK_BRIGHTER_R", lb, "EU_POINT_STEP_R");
			this.olc.addFocused(5              , background, "EU_EXP_DARK_BRIGHTER_C", lb, "EU_POINT_STEP_C");
			this.olc.addDisable(5              , background, "EU_EXP_DARK_BRIGHTER_D", lb, "EU_POINT_STEP_D");

			this.olc.addNormal(11              , background, "EU_EXP_DARK_BRIGHTER_N", rb, "EU_POINT_STEP_N");
			this.olc.addMouseOver(11           , background, "EU_EXP_DARK_BRIGHTER_R", rb, "EU_POINT_STEP_R");
			this.olc.addFocused(11             , background, "EU_EXP_DARK_BRIGHTER_C", rb, "EU_POINT_STEP_C");
			this.olc.addDisable(11             , background, "EU_EXP_DARK_BRIGHTER_D", rb, "EU_POINT_STEP_D");
		}

		/// <summary> 外的接続を行う</summary>
		public void setCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			this.cameraController.CameraModel.PropertyChanged     += this.updateValue;
			this.cameraController.CameraModel.PropertyDescChanged += this.updateList;
			// The property ID depends on the model type: 0x00000407 for CameraModelK261,
			// 0x0100041C for any other model. updateValue and updateList ignore events for other
			// IDs.
			this.propertyID = (this.cameraController.CameraModel is CameraModelK261) ? (uint)0x00000407 : (uint)0x0100041C;
		}

		/// <summary> 値の更新処理 </summary>
		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyID == this.propertyID)
			{
				// Camera events can arrive off the UI thread, so BeginInvoke re-posts the same
				// event to the control's thread without waiting. This branch updates nothing
				// itself.
				if (this.InvokeRequired)
				{
					PropertyChangedEventHandler d = new PropertyChangedEventHandler(this.updateValue);
					this.BeginInvoke(d, new object[] { sender, e });
				}
				else
				{
					// Both olc and propertyList hold the current value: olc for drawing, the list
					// as the starting point for prev and next.
					this.olc.CurrentValue   = (uint)e.Data;
					this.propertyList.CurrentValue = (uint)e.Data;
					this.updateButton();
					this.Invalidate();
				}
			}

			// A change to property 0x400 carries a mode value, which is passed to update to
			// recompute the enabled state and visibility.
			if (e.PropertyID == 0x400)
			{
				if (this.InvokeRequired)
				{
					PropertyChangedEventHandler d = new PropertyChangedEventHandler(this.updateValue);
					this.BeginInvoke(d, new object[] { sender, e });
				}
				else
				{
					uint mode = (uint)e.Data;
					this.update(mode);
					this.Invalidate();
				}
			}
		}

		/// <summary> リストの更新処理 </summary>
		private void updateList(object sender, PropertyDescChangedEventArgs e)
		{
			if (e.PropertyID == this.propertyID)
			{
				if (this.InvokeRequired)
				{
					PropertyDescChangedEventHandler d = new PropertyDescChangedEventHandler(this.updateList);
					this.BeginInvoke(d, new object[] { sender, e });
				}
				else
				{
					// Copies the first NumElements entries of PropDesc, replacing the previous
					// available list.
					List<uint> availableList = new List<uint>();
					for (int i = 0; i < e.PropertyDesc.NumElements; i++)
					{
						availableList.Add((uint)e.PropertyDesc.PropDesc[i]);
					}
					this.propertyList.AvailableList = availableList;
					// Visibility and enabled state are rechecked with the model's current AEMode
					// because the new list can turn the control on or off.
					this.update(((CameraModel)sender).AEMode);
					this.updateButton();
					this.Invalidate();
				}
			}
		}

		/// <summary> EOSドライバによる予期せぬエラーが発生する場合がある </summary>
		private void update(uint aeMode)
		{
			try
			{
				// Enabled only when the available list is non-empty; a null or empty list disables
				// the control.
				this.Enabled = (this.propertyList.AvailableList == null || this.propertyList.AvailableList.Count == 0) ? false : true;
				// Visible only when the mode equals 0x0013 and the model does not report
				// IsSupportBasicPlusFunction. An exception from either line is swallowed, keeping
				// whatever was already set.
				this.Visible = (aeMode == 0x0013 && !this.cameraController.CameraModel.IsSupportBasicPlusFunction) ? true : false;
			}
			catch
			{ }
		}

		/// <summary> 描画処理 </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The window draws the background and the marker for the current value onto this
			// control.
			if (this.olc != null) { this.olc.OnPaint(this, e); }
		}

		/// <summary> ローティングリストで値を１つ戻す </summary>
		public override void prev()
		{
			// 登録されたハンドラがない場合は抜ける
			if (this.cameraController == null)
			{ return; }

			// The list step returns the new value, which is drawn at once, before any reply from
			// the camera, and is then sent to the controller.
			uint curr = this.propertyList.prev();
			this.olc.CurrentValue = curr;
			this.Invalidate();
			this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(this.propertyID, 0, 4, curr));
			// updateButton runs last so the button states match the new list position.
			this.updateButton();
		}

		/// <summary> ローティングリストで値を１つ進める </summary>
		public override void next()
		{
			// 登録されたハンドラがない場合は抜ける
			if (this.cameraController == null)
			{ return; }

			// Same order as prev, but the list moves one step forward.
			uint curr = this.propertyList.next();
			this.olc.CurrentValue = curr;
			this.Invalidate();
			this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(this.propertyID, 0, 4, curr));
			this.updateButton();
		}

		/// <summary> ローティングリストで値を最初に戻す </summary>
		public override void first()
		{
			// 登録されたハンドラがない場合は抜ける
			if (this.cameraController == null)
			{ return; }

			// Same order as prev, but the list jumps to its first entry.
			uint curr = this.propertyList.first();
			this.olc.CurrentValue = curr;
			this.Invalidate();
			this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(this.propertyID, 0, 4, curr));
			this.updateButton();
		}

		/// <summary> ローティングリストで値を最後にする </summary>
		public override void last()
		{
			// 登録されたハンドラがない場合は抜ける
			if (this.cameraController == null)
			{ return; }

			// Same order as prev, but the list jumps to its last entry.
			uint curr = this.propertyList.last();
			this.olc.CurrentValue = curr;
			this.Invalidate();
			this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(this.propertyID, 0, 4, curr));
			this.updateButton();
		}

		/// <summary> 前の値があるかどうか </summary>
		public override bool canPrev()
		{
			// These checks only ask the list. Unlike the movement methods, they do not require a
			// controller.
			return this.propertyList.canPrev();
		}

		/// <summary> 次の値があるかどうか </summary>
		public override bool canNext()
		{
			return this.propertyList.canNext();
		}

		/// <summary> 最初の値かどうか </summary>
		public override bool canFirst()
		{
			return this.propertyList.canFirst();
		}

		/// <summary> 最後の値かどうか </summary>
		public override bool canLast()
		{
			return this.propertyList.canLast();
		}

		/// <summary> ダイアログ表示 </summary>
		public override void showSettingDialog()
		{
			using (OLCSetDarkBright dialog = new OLCSetDarkBright())
			{
				dialog.SetCameraController(this.cameraController);
				// Converts the control's top-left corner from parent to screen coordinates so the
				// dialog opens over the control; Parent must be set.
				Point p = this.Parent.PointToScreen(new Point(this.Left, this.Top));
				dialog.Left = p.X;
				dialog.Top  = p.Y;
				// ShowDialog blocks until the dialog closes; the using block then disposes it.
				dialog.ShowDialog();
			}
		}
	}
}
