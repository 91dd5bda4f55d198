using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility.View.Strobo;

namespace EOSUtility
{
	/// <summary>
	/// The choice of the firing groups (OlcStrbGroupRatio): one button for each value the flash
	/// allows, 0 to 2 the external flashes (all, A:B, A:B C) and 3 to 5 the same with the built-in
	/// flash. Closing returns the focused button's value.
	/// </summary>
	public class SetOlcStrbGroupRatio : OLCSetBase
	{
		/// <summary>
		/// The camera whose "all" groups have images of their own, with the text drawn over them.
		/// </summary>
		private const uint AllTextCameraID = 2147484295u;

		private System.ComponentModel.IContainer components = null;
		private PictureBox pictureBox1;
		private BitmapOlcSetButton[] buttons;
		private int currentValue;
		private bool ettl2 = true;
		private uint ownerCameraID;
		private EdsCFParse.EdsStroboTragetFlash targetFlash;

		public int CurrentValue
		{
			get { return currentValue; }
			set { currentValue = value; }
		}

		/// <summary>
		/// True in the E-TTL II flash mode; other modes show the A B C groups without a ratio.
		/// </summary>
		public bool ETTL2
		{
			get { return ettl2; }
			set { ettl2 = value; }
		}

		public uint OwnerCameraID
		{
			get { return ownerCameraID; }
			set { ownerCameraID = value; }
		}

		public EdsCFParse.EdsStroboTragetFlash TargetFlash
		{
			get { return targetFlash; }
			set { targetFlash = value; }
		}

		public Font TextFont
		{
			set
			{
				foreach (CustomControl.BitmapButton button in this.buttons)
				{
					button.Font = value;
				}
			}
		}

		public TextRenderingHint TextRendering
		{
			set
			{
				foreach (CustomControl.BitmapButton button in this.buttons)
				{
					button.TextRendering = value;
				}
			}
		}

		public SetOlcStrbGroupRatio()
		{
			InitializeComponent();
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
			this.buttons = new BitmapOlcSetButton[6];
			this.SuspendLayout();
			this.pictureBox1.BackgroundImage = StroboResource.EU_FLASH_SET_TITLE_SHORT;
			this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox1.Location = new Point(10, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(335, 34);
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new PaintEventHandler(this.titlePaint);
			for (int i = 0; i < this.buttons.Length; i++)
			{
				BitmapOlcSetButton button = new BitmapOlcSetButton();
				button.BackColor = Color.Gray;
				button.FlatAppearance.BorderSize = 0;
				button.FlatStyle = FlatStyle.Flat;
				button.ForeColor = Color.Black;
				button.Location = new Point(9 + (i % 3) * 113, 49 + (i / 3) * 35);
				button.Name = "btnGroup" + i;
				button.Size = new Size(110, 32);
				button.TabIndex = i;
				button.TextRendering = TextRenderingHint.AntiAlias;
				button.Visible = false;
				button.MouseDown += new MouseEventHandler(this.mouseDown);
				this.buttons[i] = button;
			}
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(15, 15, 15);
			this.ClientSize = new Size(355, 125);
			this.Controls.Add(this.pictureBox1);
			this.Controls.AddRange(this.buttons);
			this.DoubleBuffered = true;
			this.Name = "SetOlcStrbGroupRatio";
			this.Load += new EventHandler(this.SetOlcStrbGroupRatio_Load);
			this.ResumeLayout(false);
		}

		private void SetOlcStrbGroupRatio_Load(object sender, EventArgs e)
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
		/// Fills the buttons in list order; values outside 0 to 5 and buttons past the list stay
		/// hidden.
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
				Image[] images = groupImages(value);
				if (images == null || n >= this.buttons.Length)
				{
					continue;
				}
				CustomControl.BitmapButton button = this.buttons[n++];
				button.ImageNormal = images[0];
				button.ImageMouseOver = images[1];
				button.ImageFocused = images[2];
				button.Text = groupText(value);
				button.Tag = value;
				button.Visible = true;
			}
		}

		/// <summary>
		/// The normal, mouse-over and focused images of a value, as OlcStrbGroupRatio shows it.
		/// </summary>
		private Image[] groupImages(int value)
		{
			bool all2 = (this.ownerCameraID == AllTextCameraID);
			switch (value)
			{
				case 0:
					return all2 ? new Image[] { StroboResource.EU_FIRING_GROUP_ALL2_N, StroboResource.EU_FIRING_GROUP_ALL2_R, StroboResource.EU_FIRING_GROUP_ALL2_C }
						: new Image[] { StroboResource.EU_FIRING_GROUP_ALL_N, StroboResource.EU_FIRING_GROUP_ALL_R, StroboResource.EU_FIRING_GROUP_ALL_C };
				case 1:
					return new Image[] { StroboResource.EU_FIRING_GROUP_AB_N, StroboResource.EU_FIRING_GROUP_AB_R, StroboResource.EU_FIRING_GROUP_AB_C };
				case 2:
					return this.ettl2 ? new Image[] { StroboResource.EU_FIRING_GROUP_ABC_N, StroboResource.EU_FIRING_GROUP_ABC_R, StroboResource.EU_FIRING_GROUP_ABC_C }
						: new Image[] { StroboResource.EU_FIRING_GROUP_M_ABC_N, StroboResource.EU_FIRING_GROUP_M_ABC_R, StroboResource.EU_FIRING_GROUP_M_ABC_C };
				case 3:
					return all2 ? new Image[] { StroboResource.EU_FIRING_GROUP_BUILTIN_ALL2_N, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL2_R, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL2_C }
						: new Image[] { StroboResource.EU_FIRING_GROUP_BUILTIN_ALL_N, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL_R, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL_C };
				case 4:
					return new Image[] { StroboResource.EU_FIRING_GROUP_BUILTIN_AB_N, StroboResource.EU_FIRING_GROUP_BUILTIN_AB_R, StroboResource.EU_FIRING_GROUP_BUILTIN_AB_C };
				case 5:
					return this.ettl2 ? new Image[] { StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_N, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_R, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_C }
						: new Image[] { StroboResource.EU_FIRING_GROUP_M_BUILTIN_ABC_N, StroboResource.EU_FIRING_GROUP_M_BUILTIN_ABC_R, StroboResource.EU_FIRING_GROUP_M_BUILTIN_ABC_C };
			}
			return null;
		}

		private string groupText(int value)
		{
			if ((value == 0 || value == 3) && this.ownerCameraID == AllTextCameraID)
			{
				return StringTable.STR_FLASH_GROUP_ALL;
			}
			switch (value)
			{
				case 0: return StroboResources.STR_STROBO_WIRELESS_GROUP_A;
				case 1: return StroboResources.STR_STROBO_WIRELESS_GROUP_AB;
				case 2: return StroboResources.STR_STROBO_WIRELESS_GROUP_ABC;
				case 3: return StroboResources.STR_STROBO_WIRELESS_GROUP_BUILTIN_A;
				case 4: return StroboResources.STR_STROBO_WIRELESS_GROUP_BUILTIN_AB;
				default: return StroboResources.STR_STROBO_WIRELESS_GROUP_BUILTIN_ABC;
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
				SizeF f = e.Graphics.MeasureString(StringTable.STR_FLASH_FIRING_GROUP, font);
				e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
				e.Graphics.DrawString(StringTable.STR_FLASH_FIRING_GROUP, font, new SolidBrush(Color.FromArgb(0x22, 0x22, 0x22)), new Point(3, (int)(6f + (22f - f.Height) / 2f)));
			}
		}
	}
}
