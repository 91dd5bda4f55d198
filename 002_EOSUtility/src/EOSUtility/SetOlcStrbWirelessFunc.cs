using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// The choice of the wireless function (OlcStrbWirelessFun): one button for each value the
	/// flash allows, 0 off, 1 on, 2 to 6 which flashes fire (built-in, external, groups).
	/// Closing returns the focused button's value.
	/// </summary>
	public class SetOlcStrbWirelessFunc : OLCSetBase
	{
		private System.ComponentModel.IContainer components = null;
		private PictureBox pictureBox1;
		private BitmapOlcSetButton[] buttons;
		private Dictionary<int, string> labels;
		private int currentValue;

		public int CurrentValue
		{
			get { return currentValue; }
			set { currentValue = value; }
		}

		public SetOlcStrbWirelessFunc()
		{
			InitializeComponent();

			labels = new Dictionary<int, string>();
			labels.Add(0, StringTable.STR_WIRELESS_FUNCTION_DISABLE);
			labels.Add(1, StringTable.STR_WIRELESS_FUNCTION_ENABLE);
			labels.Add(2, StringTable.STR_WIRELESS_FUNCTION_IN_EXT);
			labels.Add(3, StringTable.STR_WIRELESS_FUNCTION_EXT);
			labels.Add(4, StringTable.STR_WIRELESS_FUNCTION_ABC);
			labels.Add(5, StringTable.STR_WIRELESS_FUNCTION_IN_AND_EXT);
			labels.Add(6, StringTable.STR_WIRELESS_FUNCTION_IN_ABC);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pictureBox1 = new PictureBox();
			this.buttons = new BitmapOlcSetButton[7];
			this.SuspendLayout();
			this.pictureBox1.BackgroundImage = StroboResource.EU_FLASH_SET_TITLE_SHORT;
			this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox1.Location = new Point(10, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(222, 34);
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new PaintEventHandler(this.titlePaint);
			for (int i = 0; i < this.buttons.Length; i++)
			{
				BitmapOlcSetButton button = new BitmapOlcSetButton();
				button.BackColor = Color.Gray;
				button.FlatAppearance.BorderSize = 0;
				button.FlatStyle = FlatStyle.Flat;
				button.ForeColor = Color.Black;
				button.ImageNormal = StroboResource.EU_WIRELESS_COMBO_N;
				button.ImageMouseOver = StroboResource.EU_WIRELESS_COMBO_R;
				button.ImageFocused = StroboResource.EU_WIRELESS_COMBO_R;
				button.Location = new Point(9 + (i % 2) * 113, 49 + (i / 2) * 24);
				button.Name = "btnFunc" + i;
				button.Size = new Size(110, 21);
				button.TabIndex = i;
				button.TextRendering = TextRenderingHint.AntiAlias;
				button.Visible = false;
				button.MouseDown += new MouseEventHandler(this.mouseDown);
				this.buttons[i] = button;
			}
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(15, 15, 15);
			this.ClientSize = new Size(242, 148);
			this.Controls.Add(this.pictureBox1);
			this.Controls.AddRange(this.buttons);
			this.DoubleBuffered = true;
			this.Name = "SetOlcStrbWirelessFunc";
			this.Load += new EventHandler(this.SetOlcStrbWirelessFunc_Load);
			this.ResumeLayout(false);
		}

		private void SetOlcStrbWirelessFunc_Load(object sender, EventArgs e)
		{
			foreach (CustomControl.BitmapButton button in this.buttons)
			{
				if (button.Tag != null && this.currentValue == (int)button.Tag)
				{
					// The current choice lands where the form was placed.
					this.Location = new Point(this.Location.X - button.Location.X, this.Location.Y - button.Location.Y);
					this.ActiveControl = button;
				}
			}

			if (IsContainsMousePoint)
			{
				timer.Enabled = true;
			}
		}

		/// <summary>
		/// Fills the buttons in list order; unknown values are left out.
		/// </summary>
		public void SetAvailableList(List<int> desc)
		{
			int n = 0;
			foreach (CustomControl.BitmapButton button in this.buttons)
			{
				button.Tag = null;
				button.Visible = false;
			}
			foreach (int value in desc)
			{
				if (!labels.ContainsKey(value) || n >= this.buttons.Length)
				{
					continue;
				}
				CustomControl.BitmapButton button = this.buttons[n++];
				button.Text = labels[value];
				button.Tag = value;
				button.Visible = true;
			}
		}

		protected void mouseDown(object sender, MouseEventArgs e)
		{
			this.Close();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			this.SelectNextControl(this.ActiveControl, e.Delta < 0, true, true, true);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			if (this.ActiveControl != null && this.ActiveControl.Tag != null)
			{
				this.CurrentValue = (int)this.ActiveControl.Tag;
			}
		}

		private void titlePaint(object sender, PaintEventArgs e)
		{
			using (Font font = new Font(Control.DefaultFont.FontFamily, 12f))
			{
				SizeF f = e.Graphics.MeasureString(StringTable.STR_FLASH_WIRELESS_FUNC, font);
				e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
				e.Graphics.DrawString(StringTable.STR_FLASH_WIRELESS_FUNC, font, new SolidBrush(Color.FromArgb(0x22, 0x22, 0x22)), new Point(3, (int)(6f + (22f - f.Height) / 2f)));
			}
		}
	}
}
