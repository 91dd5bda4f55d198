/*
 * Shows the flash firing group ratio setting as a fixed 115×32 owner-drawn control whose picture
 * comes from an OLCWindow, with a text label drawn over it for some values. Initialize registers
 * six image sets with ids 0–5, each holding one image per item status, and picks a bold font that
 * fits the text area. The strobe controller's property events feed updateValue and updateList,
 * which may arrive off the UI thread, swap image sets by camera ID and flash mode, and keep the
 * current and available values in propertyList. OnPaint draws those images and the label, and
 * showSettingDialog edits the value in a modal dialog, then writes any change back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility {
	
	/// <summary>
	/// ストロボ発光間隔比比率設定OLCです。
	/// </summary>
	internal class OlcStrbGroupRatio : OlcStrbItem {
		/// <summary>
		/// Holds the status images for each value id and the current value, which selects the image
		/// drawn in OnPaint.
		/// </summary>
		private OLCWindow<int> olc;
		/// <summary>
		/// Caches the last current value and the available values from the controller so that
		/// showSettingDialog can seed its dialog.
		/// </summary>
		private PropertyList<int> propertyList;
		/// <summary>
		/// Chosen once in Initialize and reused for painting and by the settings dialog.
		/// </summary>
		private Font textFont;

		#region 必要なデザイナ変数です。

		private System.ComponentModel.IContainer components = null;

		#endregion

		/// <summary>
		/// フォームのインストメソッドからコールされます。
		/// </summary>
		private void InitializeComponent() {
			// 
			// OlcStrbGroupRatio
			// 
			this.components = new System.ComponentModel.Container(); 
		}
		#region Static値

		/// <summary>
		/// Left margin reserved on the text's x axis: it shrinks the width used to size the font
		/// and is the x position for value 3.
		/// </summary>
		private int offsetX			=	60;						//文字のオフセット値
		private int offsetY			=	0;						//文字のオフセット値

		/// <summary>
		/// Short aliases so the many olc.add calls below stay readable.
		/// </summary>
		private OLCItem.ItemStatus normal		= OLCItem.ItemStatus.Normal;
		private OLCItem.ItemStatus mouseOver	= OLCItem.ItemStatus.MouseOver;
		private OLCItem.ItemStatus focused		= OLCItem.ItemStatus.Focused;
		private OLCItem.ItemStatus disable		= OLCItem.ItemStatus.Disable;
		#endregion

		public OlcStrbGroupRatio() {
			Initialize();
		}

		/// <summary>
		/// OLC初期化処理
		/// </summary>
		private void Initialize() {
			// The size must be set before the child locations and setOlcSize below, and before the
			// font fitting, which measures against Width and Height.
			base.Size = new Size(115, 32);
			propertyList = new PropertyList<int>();

			olc = new OLCWindow<int>();
			// Forwards this control's status changes to the OLC window so it can switch among the
			// four status images.
			StatusChanged += new EventHandler(olc.StatusChanged);
			this.olc.addChildLocation(new Point(0, 0));
			this.olc.addChildLocation(new Point(8, 0));
			this.olc.addChildLocation(new Point(23, 0));
			this.olc.addChildLocation(new Point(38, 0));
			this.olc.addChildLocation(new Point(45, 0));
			olc.setOlcSize(this.Size);

			#region フラッシュレリーズグループ比率/フラッシュグループ(A)	「オール」
			// Ids 0–2 carry the images with the ALL, AB and ABC names, and ids 3–5 the BUILTIN
			// counterparts; each id gets four images, one per status, all under key 0.
			int id = 0;
			olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ALL_N));
			olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ALL_R));
			olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ALL_C));
			olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ALL_D));
			#endregion

			#region フラッシュレリーズグループ比率/フラッシュグループ(A)	「A:B」
			id = 1;
			olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_AB_N));
			olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_AB_R));
			olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_AB_C));
			olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_AB_D));
			#endregion

			#region フラッシュレリーズグループ比率/フラッシュグループ(A)	「A:B:C」
			id = 2;
			olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ABC_N));
			olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ABC_R));
			olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ABC_C));
			olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ABC_D));
			#endregion

			#region フラッシュレリーズグループ比率/フラッシュグループ(本体)	「オール」
			id = 3;
			olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL_N));
			olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL_R));
			olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL_C));
			olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL_D));
			#endregion

			#region フラッシュレリーズグループ比率/フラッシュグループ(本体)	「A:B」
			id = 4;
			olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_AB_N));
			olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_AB_R));
			olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_AB_C));
			olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_AB_D));
			#endregion

			#region フラッシュレリーズグループ比率/フラッシュグループ(本体)	「A:B:C」
			id = 5;
			olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_N));
			olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_R));
			olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_C));
			olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_D));
			#endregion

			// Picks the largest bold font from 12 down to 6 whose rendering of the label fits a
			// box of (Width − 60) × Height, here 55 × 32; if no size fits, the loop ends with size
			// 6 left in textFont.
			SizeF strSize = SizeF.Empty;
			string text = StringTable.STR_FLASH_GROUP_ALL;
			SizeF size = new SizeF(this.Width - offsetX, this.Height - offsetY * 2);
			Graphics graphic = this.CreateGraphics();
			for (int font = 12; font > 5; font--) {
				textFont = new Font(Control.DefaultFont.FontFamily, font, FontStyle.Bold);
				strSize = graphic.MeasureString(text, textFont);
				if (strSize.Height < size.Height && strSize.Width < size.Width) {
					break;
				}
			}
		}

		/// <summary>
		/// 現在値が更新された時の処理
		/// </summary>
		protected override void updateValue(object sender, PropertyChangedEventArgs e) {
			// Ignores changes to other properties, since the handler sees every property ID.
			if (e.PropertyID == this.propertyID) {
				if (this.InvokeRequired) {
					PropertyChangedEventHandler dlg = new PropertyChangedEventHandler(updateValue);
					// Re-posts this same call to the UI thread, where InvokeRequired is false and
					// the else branch runs.
					this.BeginInvoke(dlg, new object[] { sender, e });
				} else {
					int id;
					// For this one owner camera ID, ids 0 and 3 are given the ALL2 image set in
					// place of the ALL set registered in Initialize.
					if (stroboController.OwnerCameraID == 2147484295u) {
						id = 0;	//表示している値が「オール」の場合
						olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ALL2_N));
						olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ALL2_R));
						olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ALL2_C));
						olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ALL2_D));

						id = 3;
						olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL2_N));
						olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL2_R));
						olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL2_C));
						olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL2_D));
					}
					// Flash mode 0 (passed to the dialog as ETTL2) selects the ABC images for ids
					// 2 and 5; any other mode selects the M_ABC set; both branches run on every
					// update, so a mode change also switches the images.
					if (stroboController.FlashMode == 0) {
						id = 2;	//表示している値がA、AB、ABCの場合
						olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ABC_N));
						olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ABC_R));
						olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ABC_C));
						olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_ABC_D));

						id = 5;	//表示している値がA、AB、ABCの場合
						olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_N));
						olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_R));
						olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_C));
						olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_D));
					} else {
						id = 2;	//表示している値がA、AB、ABCの場合
						olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_M_ABC_N));
						olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_M_ABC_R));
						olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_M_ABC_C));
						olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_M_ABC_D));

						id = 5;	//表示している値がA、AB、ABCの場合
						olc.add(this, normal, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_M_BUILTIN_ABC_N));
						olc.add(this, mouseOver, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_M_BUILTIN_ABC_R));
						olc.add(this, focused, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_M_BUILTIN_ABC_C));
						olc.add(this, disable, id, new KeyValuePair<int, Image>(0, StroboResource.EU_FIRING_GROUP_M_BUILTIN_ABC_D));
					}
					// e.Data is unboxed to int, so a payload of any other type throws here.
					olc.CurrentValue = (int)e.Data;

					this.propertyList.CurrentValue = (int)e.Data;
					// Requests a repaint so OnPaint shows the image for the new value.
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// プロパティ情報の更新
		/// </summary>
		protected override void updateList(object sender, PropertyDescChangedEventArgs e) {
			if (e.PropertyID == this.propertyID) {
				if (this.InvokeRequired) {
					PropertyDescChangedEventHandler dlg = new PropertyDescChangedEventHandler(updateList);
					this.BeginInvoke(dlg, new object[] { sender, e });
				} else {
					System.Collections.Generic.List<int> newList = new System.Collections.Generic.List<int>();
					// Copies only the first NumElements entries of PropDesc into a new list of
					// allowed values.
					for (int i = 0; i < e.PropertyDesc.NumElements; i++) {
						newList.Add(e.PropertyDesc.PropDesc[i]);
					}

					// A new list is assigned instead of changing the old one, so the list last
					// given to a dialog is not altered.
					this.propertyList.AvailableList = newList;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// OLCの描画
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Point point = new Point(0, 0);
			if (this.olc != null) {
				// Draws the images first so the label is painted on top of them.
				this.olc.OnPaint(this, e);
			}

			SizeF strSize = SizeF.Empty;
			Color color = Color.Black;
			String text = String.Empty;
			// A label is drawn only for this camera ID and values 0 or 3; otherwise text stays
			// empty and strSize stays zero.
			if (this.stroboController != null && this.stroboController.OwnerCameraID == 2147484295u) {
				switch (this.olc.CurrentValue) {
					case 0:	// the case of All
						text = StringTable.STR_FLASH_GROUP_ALL;
						strSize = e.Graphics.MeasureString(text, this.textFont);
						// Centers the label across the full width, e.g. width 115 and text width
						// 41 gives X = 37.
						point.X = (this.Width - (int)strSize.Width) / 2;
						break;
					case 3:
						text = StringTable.STR_FLASH_GROUP_ALL;
						strSize = e.Graphics.MeasureString(text, this.textFont);
						// For value 3 the label starts at the 60-pixel margin, to the right of the
						// area left free by the font fitting.
						point.X = offsetX;
						break;
					default:
						break;
				}
			}
			// Centers vertically, e.g. height 32 and text height 18 gives Y = 7; with no label, Y
			// = 16 and an empty string is drawn.
			point.Y = (this.Height - (int)strSize.Height) / 2;
			e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			e.Graphics.DrawString(text, this.textFont, new SolidBrush(color), point);
		}
		/// <summary>
		/// 設定画面を表示します
		/// </summary>
		public override void showSettingDialog() {
			using (SetOlcStrbGroupRatio ssg = new SetOlcStrbGroupRatio()) {
				// The dialog gets ETTL2 set when flash mode is 0, the same test that picks the ABC
				// images in updateValue.
				ssg.ETTL2 = (this.stroboController.FlashMode == (byte)0);
				ssg.OwnerCameraID = this.stroboController.OwnerCameraID;
				ssg.TargetFlash = this.stroboController.TargetFlash;

				// The dialog is limited to the values last reported through updateList.
				ssg.SetAvailableList(this.propertyList.AvailableList);
				ssg.CurrentValue = (int)this.CurrentValue;
				ssg.TextFont = this.textFont;
				ssg.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;

				// Left and Top are in the parent's coordinates, so the parent converts them to
				// screen coordinates and the dialog opens over this control.
				Point p = this.Parent.PointToScreen(new Point(this.Left, this.Top));
				ssg.Left = p.X;
				ssg.Top = p.Y;
				ssg.ShowDialog(this.ParentForm);

				// Writes back only when the value changed; the value is narrowed to a byte, then
				// the strobe settings are uploaded, and the display updates only when the
				// controller later raises updateValue.
				if (ssg.CurrentValue != currentValue) {
					this.stroboController.SetProperty(this.PropertyID, (byte)ssg.CurrentValue);
					this.stroboController.UploadStroboSetting();
				}
			}
		}
	}
}
