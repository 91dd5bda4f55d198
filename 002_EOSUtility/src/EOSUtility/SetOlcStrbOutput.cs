/*
 * Shows a row of 22 flash output steps and lets the user pick one. The constructor hands each
 * step's position and images to an OLCWindow. Load moves the popup and copies currentValue into
 * that window and into the PropertyList. Buttons, wheel and arrow keys ask the PropertyList for a
 * neighbouring or end value and pass it to select, which updates the window, the title and the
 * button states. Mouse moves keep the hovered step in indexR, which OnPaint, titlePaint and the
 * closing click all read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// The flash output scale (OlcStrbOutput): 22 steps from full output (56) down to 1/128 (0) in
	/// thirds of a stop; the buttons, the wheel, the arrow keys or a click on a step choose one.
	/// </summary>
	public class SetOlcStrbOutput : OLCSetBase
	{
		/// <summary>
		/// Popup-relative origin of the scale; the Load handler shifts the window by it.
		/// </summary>
		private readonly Point offset = new Point(42, 41);
		/// <summary>
		/// Steps sit scaleStep pixels apart on one row from this origin, so step i is drawn at x =
		/// 42 + 15 + 11 * i, y = 64; step 21 lands at x = 288.
		/// </summary>
		private readonly Point scaleOrgin = new Point(15, 23);
		private readonly int scaleStep = 11;
		/// <summary>
		/// Codes in scale order, left to right; an index here is the step index used for drawing
		/// and hit-testing.
		/// </summary>
		private int[] codeTbl = new int[] { 56, 53, 50, 48, 45, 42, 40, 37, 34, 32, 29, 26, 24, 21, 18, 16, 13, 10, 8, 5, 2, 0 };

		private System.ComponentModel.IContainer components = null;
		private CustomControl.BitmapButton btnFirst;
		private CustomControl.BitmapButton btnPrev;
		private CustomControl.BitmapButton btnNext;
		private CustomControl.BitmapButton btnLast;
		private PictureBox pictureBox1;
		private OLCWindow<int> olc;
		private PropertyList<int> propertyList;
		private Bitmap pointR;
		private OLCItem.ItemStatus normal;
		private string title = string.Empty;
		/// <summary>
		/// Index into codeTbl of the hovered, available step; int.MaxValue means none.
		/// </summary>
		private int indexR = int.MaxValue;
		private int currentValue;

		public string Title
		{
			get { return title; }
			set { title = value; }
		}

		public int CurrentValue
		{
			get { return currentValue; }
			set
			{
				currentValue = value;
				pictureBox1.Invalidate();
			}
		}

		public SetOlcStrbOutput()
		{
			InitializeComponent();
			propertyList = new PropertyList<int>();
			olc = new OLCWindow<int>();
			pointR = StroboResource.EU_SET_FLASH_POINT_F;
			Image img = CaptureResource.EU_EXP_POINT_SET_STEP3_C;
			Image imgBase = StroboResource.EU_FLASH_OUTPUT_1_3_C;

			// This location is added before the steps, so the pair keys 0 and i + 1 passed to add
			// line up with this location and with step i's location.
			olc.addChildLocation(offset);
			for (int i = 0; i < codeTbl.Length; i++)
			{
				olc.addChildLocation(new Point(offset.X + scaleOrgin.X + i * scaleStep, offset.Y + scaleOrgin.Y));
				olc.add(this, normal, codeTbl[i], new KeyValuePair<int, Image>(0, imgBase), new KeyValuePair<int, Image>(i + 1, img));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private CustomControl.BitmapButton stepButton(string name, Image n, Image r, Image c, Image d, int x, EventHandler click)
		{
			CustomControl.BitmapButton button = new CustomControl.BitmapButton();
			button.BackColor = Color.Transparent;
			button.FlatAppearance.BorderSize = 0;
			button.FlatStyle = FlatStyle.Flat;
			button.ForeColor = Color.Transparent;
			button.ImageNormal = n;
			button.ImageFocused = n;
			button.ImageMouseOver = r;
			button.ImageClicked = c;
			button.ImageDisabled = d;
			button.Location = new Point(x, 40);
			button.Name = name;
			button.Size = new Size(16, 32);
			button.TabStop = false;
			button.Click += click;
			return button;
		}

		private void InitializeComponent()
		{
			this.btnFirst = stepButton("btnFirst", CaptureResource.EU_SET_Top_N, CaptureResource.EU_SET_TOP_R, CaptureResource.EU_SET_TOP_C, CaptureResource.EU_SET_TOP_D, 3, this.btnFirst_Click);
			this.btnPrev = stepButton("btnPrev", CaptureResource.EU_SET_PREV_N, CaptureResource.EU_SET_PREV_R, CaptureResource.EU_SET_PREV_C, CaptureResource.EU_SET_PREV_D, 23, this.btnPrev_Click);
			this.btnNext = stepButton("btnNext", CaptureResource.EU_SET_NEXT_N, CaptureResource.EU_SET_NEXT_R, CaptureResource.EU_SET_NEXT_C, CaptureResource.EU_SET_NEXT_D, 326, this.btnNext_Click);
			this.btnLast = stepButton("btnLast", CaptureResource.EU_SET_END_N, CaptureResource.EU_SET_END_R, CaptureResource.EU_SET_END_C, CaptureResource.EU_SET_END_D, 346, this.btnLast_Click);
			this.pictureBox1 = new PictureBox();
			this.SuspendLayout();
			this.pictureBox1.BackgroundImage = StroboResource.EU_FLASH_SET_TITLE_LONG;
			this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox1.Location = new Point(3, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(359, 32);
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new PaintEventHandler(this.titlePaint);
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(15, 15, 15);
			this.ClientSize = new Size(365, 79);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnFirst);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnLast);
			this.DoubleBuffered = true;
			this.Name = "SetOlcStrbOutput";
			this.Load += new EventHandler(this.SetOlcStrbOutput_Load);
			this.ResumeLayout(false);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (olc != null)
			{
				olc.OnPaint(this, e);
			}
			if (pointR != null && indexR != int.MaxValue)
			{
				pointR.MakeTransparent(Color.Magenta);
				e.Graphics.DrawImage(pointR, new Point(offset.X + scaleOrgin.X + indexR * scaleStep, offset.Y + scaleOrgin.Y));
			}
		}

		private void SetOlcStrbOutput_Load(object sender, EventArgs e)
		{
			// Moves the window up and left by offset, so the point it was placed at becomes the
			// scale's origin.
			Location = new Point(Location.X - offset.X, Location.Y - offset.Y);

			if (IsContainsMousePoint)
			{
				timer.Enabled = true;
			}
			// Both must hold the starting value before updateButton asks the list which moves
			// remain.
			olc.CurrentValue = currentValue;
			propertyList.CurrentValue = currentValue;

			updateButton();
		}

		/// <summary>
		/// An output code as the flash shows it: every 8 is a stop, 56 is 1/1 and 0 is 1/128, and
		/// the codes between add a third (+0.3) or two thirds (+0.7) of a stop.
		/// </summary>
		private static string OutputText(int code)
		{
			// For example, code 45 gives stop 40, then 1 << ((56 - 40) / 8) = 4, and 45 - 40 = 5,
			// so the text is "1/4 +0.7"; code 0 gives "1/128".
			int stop = Math.Max(0, Math.Min(56, code)) / 8 * 8;
			string text = "1/" + (1 << ((56 - stop) / 8));
			switch (code - stop)
			{
				case 2: case 3: text += " +0.3"; break;
				case 5: case 6: text += " +0.7"; break;
			}
			return text;
		}

		private void titlePaint(object sender, PaintEventArgs e)
		{
			// The hovered step wins over the chosen value, so the title previews it.
			int value = indexR != int.MaxValue ? codeTbl[indexR] : olc.CurrentValue;
			string txt = title + " " + OutputText(value);
			using (Font f = new Font(Control.DefaultFont.FontFamily, 12f))
			{
				SizeF txtSize = e.Graphics.MeasureString(txt, f);
				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				// Centres the text in 22 pixels below a 6-pixel margin, so text 18 pixels high
				// lands at y = 8.
				e.Graphics.DrawString(txt, f, new SolidBrush(Color.FromArgb(34, 34, 34)), new Point(3, (int)(6 + (22 - txtSize.Height) / 2)));
			}
		}

		public void SetAvailableList(List<int> desc)
		{
			this.propertyList.AvailableList = desc;
		}

		/// <summary>
		/// Every button, wheel and key move ends here: olc gets the value, the property repaints
		/// the title, Invalidate repaints the scale, and updateButton refreshes which moves remain.
		/// </summary>
		private void select(int value)
		{
			olc.CurrentValue = value;
			CurrentValue = value;
			this.Invalidate();
			updateButton();
		}

		private void btnPrev_Click(object sender, EventArgs e)
		{
			select(propertyList.prev());
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			select(propertyList.next());
		}

		private void btnFirst_Click(object sender, EventArgs e)
		{
			select(propertyList.first());
		}

		private void btnLast_Click(object sender, EventArgs e)
		{
			select(propertyList.last());
		}

		public void updateButton()
		{
			btnPrev.Enabled = propertyList.canPrev();
			btnNext.Enabled = propertyList.canNext();
			btnFirst.Enabled = propertyList.canFirst();
			btnLast.Enabled = propertyList.canLast();
			this.Focus();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// Moves one step per event whatever the size of Delta; a positive Delta moves to the
			// next value.
			if (e.Delta > 0)
			{
				if (propertyList.canNext())
				{
					btnNext_Click(this, EventArgs.Empty);
				}
			}
			else if (propertyList.canPrev())
			{
				btnPrev_Click(this, EventArgs.Empty);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// Cleared on every move, so leaving the scale or pointing at an unavailable step drops
			// the hover.
			indexR = int.MaxValue;
			if (e.Y >= offset.Y)
			{
				for (int i = 0; i < codeTbl.Length; i++)
				{
					int x = offset.X + scaleOrgin.X + pointR.Size.Width / 2 + i * scaleStep;
					// Each column spans 5 pixels either side of the marker centre, 11 in all,
					// matching the step spacing.
					if (e.X >= x - scaleStep / 2 && e.X <= x + scaleStep / 2)
					{
						if (propertyList.AvailableList.IndexOf(codeTbl[i]) != -1)
						{
							indexR = i;
						}
						// The first matching column ends the search even when its code is not
						// available.
						break;
					}
				}
			}
			pictureBox1.Invalidate();
			this.Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			// A click inside any child control's bounds does nothing here.
			foreach (Control c in Controls)
			{
				if (c.Bounds.Contains(new Point(e.X, e.Y)))
				{
					return;
				}
			}
			// A click outside the buttons takes the hovered step, if any, and closes.
			if (indexR != int.MaxValue)
			{
				// Sets the field, not the property, so no repaint is queued for a window that is
				// closing; with no hover the popup closes with the value unchanged.
				currentValue = codeTbl[indexR];
			}
			Close();
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
					if (propertyList.canPrev())
					{
						btnPrev_Click(this, EventArgs.Empty);
					}
					// Left and Right are consumed here; Down and Up move to the first or last
					// value and still go on to the base handling.
					return true;
				case Keys.Right:
					if (propertyList.canNext())
					{
						btnNext_Click(this, EventArgs.Empty);
					}
					return true;
				case Keys.Down:
					if (propertyList.canFirst())
					{
						btnFirst_Click(this, EventArgs.Empty);
					}
					break;
				case Keys.Up:
					if (propertyList.canLast())
					{
						btnLast_Click(this, EventArgs.Empty);
					}
					break;
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
