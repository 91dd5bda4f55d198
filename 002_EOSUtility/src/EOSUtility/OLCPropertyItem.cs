/*
 * Keeps one camera property's current value and allowed values in a PropertyList. PropertyChanged
 * updates the value and text, PropertyDescChanged replaces the list, and both then call the
 * derived update() and refresh the status. Stepping from OLCItem goes through set(), which shows
 * the new text at once and sends a setproperty action to the controller. Until setCameraController
 * is called, no events are received and set() does nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// 一つのカメラプロパティを表示し、カメラの候補値の間で変更する OLC 項目。
	/// The value shows as the item's text; the wheel, the arrow keys and the keys of the capture
	/// window step it through the values the camera allows and send it to the camera.
	/// </summary>
	public class OLCPropertyItem : OLCItem
	{
		protected CameraController cameraController;
		private PropertyList<uint> propertyList = new PropertyList<uint>();
		private readonly uint propertyID;

		public OLCPropertyItem(uint propertyID)
		{
			this.propertyID = propertyID;
			this.ForeColor = Color.White;
		}

		public void setCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
			cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(updateList);
		}

		/// <summary>値の表示名</summary>
		protected virtual string ValueText(uint value)
		{
			return value.ToString();
		}

		/// <summary>
		/// 表示・有効の更新（AE モードやホワイトバランスが変わったときにも呼ばれる）
		/// </summary>
		protected virtual void update(CameraModel model)
		{
		}

		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			// AE mode and white balance changes also pass, because derived items decide their
			// visibility from them in update(). For example, OLCColorTemp needs the white balance.
			if (e.PropertyID != propertyID && e.PropertyID != PropertyID.AEMode && e.PropertyID != PropertyID.WhiteBalance)
				return;
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
				return;
			}
			if (e.PropertyID == propertyID && (e.Data is uint || e.Data is int))
			{
				// An int payload is reinterpreted as uint. Any other payload type leaves the value
				// and text unchanged but still runs update().
				uint value = e.Data is uint ? (uint)e.Data : (uint)(int)e.Data;
				propertyList.CurrentValue = value;
				this.Text = ValueText(value);
			}
			update((CameraModel)sender);
			updateButton();
		}

		private void updateList(object sender, PropertyDescChangedEventArgs e)
		{
			if (e.PropertyID != propertyID)
				return;
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new PropertyDescChangedEventHandler(updateList), sender, e);
				return;
			}
			List<uint> list = new List<uint>();
			for (int i = 0; i < e.PropertyDesc.NumElements; i++)
				list.Add((uint)e.PropertyDesc.PropDesc[i]);
			propertyList.AvailableList = list;
			update((CameraModel)sender);
			updateButton();
		}

		private void set(uint value)
		{
			if (cameraController == null)
				return;
			// The text changes before the camera confirms. A later PropertyChanged for this
			// property overwrites it with the value the camera reports.
			this.Text = ValueText(value);
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(propertyID, 0, 4, value));
			updateButton();
		}

		public override void prev() { set(propertyList.prev()); }
		public override void next() { set(propertyList.next()); }
		public override void first() { set(propertyList.first()); }
		public override void last() { set(propertyList.last()); }
		public override bool canPrev() { return propertyList.canPrev(); }
		public override bool canNext() { return propertyList.canNext(); }
		public override bool canFirst() { return propertyList.canFirst(); }
		public override bool canLast() { return propertyList.canLast(); }

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Disabled items draw grey, Normal ones draw ForeColor (white from the constructor),
			// and any other status draws orange.
			Color color = Status == ItemStatus.Disable ? Color.Gray : Status == ItemStatus.Normal ? ForeColor : Color.Orange;
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
