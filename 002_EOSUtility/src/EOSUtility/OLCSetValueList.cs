/*
 * Builds a popup with one flat button per value. By default these are every value in the camera's
 * desc for PropertyIDToSet, with the current one in white and the rest in silver.
 * SetCameraController must be called before the form is shown, because it fills the buttons. A
 * click sends the button's value as a setproperty action and closes the form when the action
 * completes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// OLC 項目の設定ポップアップ：値ごとにボタンを一つ並べ、押された値をカメラに設定して閉じる。
	/// The values are those the camera allows for the property (its desc), or the ones a derived
	/// dialog adds itself.
	/// </summary>
	public class OLCSetValueList : OLCSetBase
	{
		protected CameraController cameraController;
		private FlowLayoutPanel panel;

		public OLCSetValueList()
		{
			this.BackColor = Color.FromArgb(15, 15, 15);
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.panel = new FlowLayoutPanel();
			this.panel.AutoSize = true;
			this.panel.FlowDirection = FlowDirection.TopDown;
			this.panel.Padding = new Padding(4);
			this.Controls.Add(this.panel);
		}

		public void SetCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			addValues();
		}

		/// <summary>
		/// ボタンを並べる（既定はプロパティの候補値すべて）
		/// </summary>
		protected virtual void addValues()
		{
			EDSDK.EdsPropertyDesc desc = cameraController.CameraModel.GetPropertyDesc(PropertyIDToSet);
			// current may be null, in which case no button is marked.
			object current = cameraController.CameraModel.getProperty(PropertyIDToSet, 0);
			for (int i = 0; i < desc.NumElements; i++)
				addValue((uint)desc.PropDesc[i], current != null && Convert.ToInt64(current) == (uint)desc.PropDesc[i]);
		}

		/// <summary>設定するプロパティ</summary>
		protected virtual uint PropertyIDToSet { get { return 0; } }

		/// <summary>値の表示名</summary>
		protected virtual string ValueText(uint value)
		{
			return value.ToString();
		}

		protected void addValue(uint value, bool current)
		{
			Button button = new Button();
			button.Text = ValueText(value);
			// The Tag keeps the raw value so button_Click can unbox it as a uint.
			button.Tag = value;
			button.AutoSize = true;
			button.FlatStyle = FlatStyle.Flat;
			button.ForeColor = current ? Color.White : Color.Silver;
			button.Click += new EventHandler(button_Click);
			this.panel.Controls.Add(button);
		}

		private void button_Click(object sender, EventArgs e)
		{
			select((uint)((Button)sender).Tag);
		}

		/// <summary>
		/// 選ばれた値をカメラに設定し、設定が終わったら閉じる
		/// </summary>
		protected virtual void select(uint value)
		{
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(PropertyIDToSet, 0, 4, value), new AsyncCallback(closeWindow));
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The base timer ticks only from here on, closing the form every 200 ms that the mouse
			// is outside its bounds.
			this.timer.Enabled = true;
		}
	}
}
