/*
 * Base for strobe popups that offer values as a grid of buttons under a drawn title. A subclass
 * builds the grid through the constructor and fills it with clearButtons and showButton, which
 * store each value in the button's Tag. The caller sets CurrentValue before showing. Load moves
 * the form so the current value's button lies where the form was placed, and closing copies the
 * focused button's Tag into CurrentValue.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// A strobe setting popup that offers its values as buttons under a title, as
	/// SetOlcStrbETTLII does: it opens with the current value's button over the item, and closing
	/// returns the focused button's value.
	/// </summary>
	public class SetOlcStrbChoice : OLCSetBase
	{
		private PictureBox pictureBox1;
		private string title;
		protected BitmapOlcSetButton[] buttons;
		private int currentValue;

		public int CurrentValue
		{
			get { return currentValue; }
			set { currentValue = value; }
		}

		/// <summary>
		/// count buttons of the given size, columns to a row, under the title.
		/// </summary>
		protected SetOlcStrbChoice(string title, int count, int columns, Size buttonSize)
		{
			this.title = title;
			this.pictureBox1 = new PictureBox();
			this.buttons = new BitmapOlcSetButton[count];
			this.SuspendLayout();
			this.pictureBox1.BackgroundImage = StroboResource.EU_FLASH_SET_TITLE_SHORT;
			this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox1.Location = new Point(10, 12);
			this.pictureBox1.Name = "pictureBox1";
			// Widths follow the grid, with each button 3 pixels from the next. With 3 columns of
			// 110-wide buttons, the title is 3*113-4 = 335 pixels wide.
			this.pictureBox1.Size = new Size(columns * (buttonSize.Width + 3) - 4, 34);
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new PaintEventHandler(this.titlePaint);
			for (int i = 0; i < count; i++)
			{
				BitmapOlcSetButton button = new BitmapOlcSetButton();
				button.BackColor = Color.Gray;
				button.FlatAppearance.BorderSize = 0;
				button.FlatStyle = FlatStyle.Flat;
				button.ForeColor = Color.Black;
				// Index i fills rows left to right. With 3 columns of 110x32 buttons, i = 4 is at
				// column 1, row 1, which is (9+113, 49+35).
				button.Location = new Point(9 + (i % columns) * (buttonSize.Width + 3), 49 + (i / columns) * (buttonSize.Height + 3));
				button.Name = "btnChoice" + i;
				button.Size = buttonSize;
				button.TabIndex = i;
				button.TextRendering = TextRenderingHint.AntiAlias;
				button.Visible = false;
				button.MouseDown += new MouseEventHandler(this.mouseDown);
				this.buttons[i] = button;
			}
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(15, 15, 15);
			// The row count is count/columns rounded up. 6 buttons in 3 columns give 2 rows, so
			// the height is 58+2*35 = 128 and the width is 354.
			this.ClientSize = new Size(columns * (buttonSize.Width + 3) + 15, 58 + (count + columns - 1) / columns * (buttonSize.Height + 3));
			this.Controls.Add(this.pictureBox1);
			this.Controls.AddRange(this.buttons);
			this.DoubleBuffered = true;
			this.Load += new EventHandler(this.SetOlcStrbChoice_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Hides every button; the subclass's list shows the ones it fills.
		/// </summary>
		protected void clearButtons()
		{
			foreach (CustomControl.BitmapButton button in this.buttons)
			{
				button.Tag = null;
				button.Visible = false;
			}
		}

		protected void showButton(int index, int value, string text)
		{
			this.buttons[index].Text = text;
			// The Tag holds the value as a boxed int, which Load and OnClosed unbox.
			this.buttons[index].Tag = value;
			this.buttons[index].Visible = true;
		}

		private void SetOlcStrbChoice_Load(object sender, EventArgs e)
		{
			foreach (CustomControl.BitmapButton button in this.buttons)
			{
				// Hidden buttons have a null Tag and never match. With no match, the form stays
				// where it was placed.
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

		protected void mouseDown(object sender, MouseEventArgs e)
		{
			this.Close();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// Wheel down (negative Delta) moves forward and wheel up moves back, wrapping at the
			// ends. Hidden buttons cannot be selected.
			this.SelectNextControl(this.ActiveControl, e.Delta < 0, true, true, true);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			// If no tagged button has focus, CurrentValue keeps the value set before opening, so
			// the caller sees no change.
			if (this.ActiveControl != null && this.ActiveControl.Tag != null)
			{
				this.CurrentValue = (int)this.ActiveControl.Tag;
			}
		}

		private void titlePaint(object sender, PaintEventArgs e)
		{
			using (Font font = new Font(Control.DefaultFont.FontFamily, 12f))
			{
				SizeF f = e.Graphics.MeasureString(this.title, font);
				e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
				// Centres the text in a 22-pixel band that starts 6 pixels down; for example, text
				// 18 pixels high is drawn at y = 8.
				e.Graphics.DrawString(this.title, font, new SolidBrush(Color.FromArgb(0x22, 0x22, 0x22)), new Point(3, (int)(6f + (22f - f.Height) / 2f)));
			}
		}
	}
}
