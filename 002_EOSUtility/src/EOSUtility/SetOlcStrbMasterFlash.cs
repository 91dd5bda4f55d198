/*
 * Shows a small window with up to two image buttons for turning the master flash off (0) or on
 * (1), plus a title that names the hovered or focused choice. SetAvailableList gives each button
 * its images and numeric Tag from the allowed values. On Load, the window is positioned so that
 * the current choice sits at the original location, and that button gets focus. A mouse press on
 * either button closes the window, after which OnClosed stores the focused button's Tag in
 * CurrentValue.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using CustomControl;

namespace EOSUtility
{
	public class SetOlcStrbMasterFlash : OLCSetBase
	{
		private IContainer components = null;

		private BitmapButton btnMode0;

		private BitmapButton btnMode1;

		private PictureBox pictureBox1;

		private int currentValue;

		private BitmapButton[] buttons;

		/// <summary>
		/// Maps a value to its normal, mouse-over and focused images, in that order.
		/// </summary>
		private Dictionary<uint, Image[]> images;

		/// <summary>
		/// The button whose choice the title describes; when it is null, only the title is drawn.
		/// </summary>
		private Control focusControl;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			btnMode1 = new CustomControl.BitmapButton();
			btnMode0 = new CustomControl.BitmapButton();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			btnMode1.BackColor = System.Drawing.Color.Gray;
			btnMode1.FlatAppearance.BorderSize = 0;
			btnMode1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnMode1.ForeColor = System.Drawing.Color.Transparent;
			btnMode1.Image = null;
			btnMode1.ImageClicked = null;
			btnMode1.ImageDisabled = null;
			btnMode1.ImageFocused = null;
			btnMode1.ImageMask = null;
			btnMode1.ImageMouseOver = null;
			btnMode1.ImageNormal = null;
			btnMode1.Location = new System.Drawing.Point(81, 65);
			btnMode1.Name = "btnMode1";
			btnMode1.Size = new System.Drawing.Size(70, 32);
			btnMode1.TabIndex = 1;
			btnMode1.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			btnMode1.TransparentColor = System.Drawing.Color.Empty;
			btnMode1.UseVisualStyleBackColor = false;
			btnMode1.MouseLeave += new System.EventHandler(mouseLeave);
			btnMode1.MouseDown += new System.Windows.Forms.MouseEventHandler(mouseDown);
			btnMode1.MouseEnter += new System.EventHandler(mouseEnter);
			btnMode0.BackColor = System.Drawing.Color.Gray;
			btnMode0.FlatAppearance.BorderSize = 0;
			btnMode0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnMode0.ForeColor = System.Drawing.Color.Transparent;
			btnMode0.Image = null;
			btnMode0.ImageClicked = null;
			btnMode0.ImageDisabled = null;
			btnMode0.ImageFocused = null;
			btnMode0.ImageMask = null;
			btnMode0.ImageMouseOver = null;
			btnMode0.ImageNormal = null;
			btnMode0.Location = new System.Drawing.Point(9, 65);
			btnMode0.Name = "btnMode0";
			btnMode0.Size = new System.Drawing.Size(70, 32);
			btnMode0.TabIndex = 0;
			btnMode0.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			btnMode0.TransparentColor = System.Drawing.Color.Empty;
			btnMode0.UseVisualStyleBackColor = false;
			btnMode0.MouseLeave += new System.EventHandler(mouseLeave);
			btnMode0.MouseDown += new System.Windows.Forms.MouseEventHandler(mouseDown);
			btnMode0.MouseEnter += new System.EventHandler(mouseEnter);
			pictureBox1.BackgroundImage = StroboResource.EU_FLASH_SET_TITLE_SHORT;
			pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox1.Location = new System.Drawing.Point(10, 12);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(138, 48);
			pictureBox1.TabIndex = 6;
			pictureBox1.TabStop = false;
			pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(titlePaint);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
			base.ClientSize = new System.Drawing.Size(158, 107);
			base.Controls.Add(pictureBox1);
			base.Controls.Add(btnMode1);
			base.Controls.Add(btnMode0);
			base.DoubleBuffered = true;
			base.Name = "SetOlcStrbMasterFlash";
			base.Load += new System.EventHandler(SetOlcStrbMasterFlash_Load);
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
		}

		public int CurrentValue
		{
			get
			{
				return currentValue;
			}
			set
			{
				currentValue = value;
			}
		}

		public SetOlcStrbMasterFlash()
		{
			InitializeComponent();
			buttons = new CustomControl.BitmapButton[2]
			{
				btnMode0,
				btnMode1
			};
			images = new Dictionary<uint, Image[]>();
			images.Add(0u, new Image[3]
			{
				StroboResource.EU_SET_MASTER_FLASH_OFF_N,
				StroboResource.EU_SET_MASTER_FLASH_OFF_R,
				StroboResource.EU_SET_MASTER_FLASH_OFF_C
			});
			images.Add(1u, new Image[3]
			{
				StroboResource.EU_SET_MASTER_FLASH_ON_N,
				StroboResource.EU_SET_MASTER_FLASH_ON_R,
				StroboResource.EU_SET_MASTER_FLASH_ON_C
			});
		}

		private void SetOlcStrbMasterFlash_Load(object sender, System.EventArgs e)
		{
			foreach (BitmapButton button in buttons)
			{
				if (button.Tag != null && currentValue == (int)button.Tag)
				{
					// Moves the window left and up by the button's offset, so the current choice
					// lands where the window was placed.
					base.Location = new Point(base.Location.X - button.Location.X, base.Location.Y - button.Location.Y);
					base.ActiveControl = button;
				}
			}
			if (base.IsContainsMousePoint)
			{
				timer.Enabled = true;
			}
			foreach (BitmapButton button in buttons)
			{
				// Enter handlers are attached only after the initial focus has been set above.
				button.Enter += onEnter;
			}
		}

		public void SetAvailableList(List<int> desc)
		{
			for (int i = 0; i < buttons.Length; i++)
			{
				// Values beyond the second are ignored, and a value with no image set leaves its
				// button as it was.
				if (i < desc.Count)
				{
					uint key = (uint)desc[i];
					if (images.ContainsKey(key))
					{
						Image[] imageSet = images[key];
						buttons[i].ImageNormal = imageSet[0];
						buttons[i].ImageMouseOver = imageSet[1];
						buttons[i].ImageFocused = imageSet[2];
						buttons[i].Tag = (int)key;
						buttons[i].Visible = true;
					}
				}
				else
				{
					buttons[i].ImageNormal = null;
					buttons[i].ImageMouseOver = null;
					buttons[i].ImageFocused = null;
					buttons[i].Tag = null;
					buttons[i].Visible = false;
				}
			}
		}

		protected void mouseDown(object sender, MouseEventArgs e)
		{
			Close();
		}

		private void mouseEnter(object sender, System.EventArgs e)
		{
			focusControl = (BitmapButton)sender;
			pictureBox1.Invalidate();
		}

		private void mouseLeave(object sender, System.EventArgs e)
		{
			focusControl = null;
			pictureBox1.Invalidate();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// Scrolling down moves focus forward and scrolling up moves it back, wrapping between
			// the buttons.
			SelectNextControl(ActiveControl, e.Delta < 0, tabStopOnly: true, nested: true, wrap: true);
		}

		private void onEnter(object sender, System.EventArgs e)
		{
			focusControl = (BitmapButton)sender;
			pictureBox1.Invalidate();
		}

		protected override void OnClosed(System.EventArgs e)
		{
			base.OnClosed(e);
			if (base.ActiveControl != null)
			{
				// Reads the Tag set by SetAvailableList, so the focused button is expected to have
				// one.
				CurrentValue = (int)base.ActiveControl.Tag;
			}
		}

		private void titlePaint(object sender, PaintEventArgs e)
		{
			SizeF titleSize = SizeF.Empty;
			int x = 3;
			string title = EOSUtility.StringTable.STR_FLASH_MASTER_FLASH;
			string modeText = string.Empty;
			// The choice text is added only for a button that has a Tag, with a leading space.
			if (focusControl != null && focusControl.Tag != null)
			{
				modeText += " ";
				switch ((int)focusControl.Tag)
				{
				case 0:
					modeText += EOSUtility.StringTable.STR_FLASH_FIRING_DISABLE;
					break;
				case 1:
					modeText += EOSUtility.StringTable.STR_FLASH_FIRING_ENABLE;
					break;
				}
			}
			using (Font font = new Font(Control.DefaultFont.FontFamily, 11f))
			{
				titleSize = e.Graphics.MeasureString(title, font);
				Point point = new Point(x, 6);
				e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
				e.Graphics.DrawString(title, font, new SolidBrush(Color.FromArgb(34, 34, 34)), point);
				// The second line sits one measured title height below the first.
				point = new Point(x, (int)(6f + titleSize.Height));
				e.Graphics.DrawString(modeText, font, new SolidBrush(Color.FromArgb(34, 34, 34)), point);
			}
		}
	}
}
