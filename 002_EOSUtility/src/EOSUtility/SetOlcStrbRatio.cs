/*
 * Shows a popup scale of thirteen ratio codes (0–12) and lets the user pick one, with the matching
 * ratio shown in the title strip. The constructor registers a base scale image plus one step
 * marker per code with the OLCWindow, and each marker sits 20 pixels to the right of the one
 * before. Buttons, mouse wheel and arrow keys all go through the same click handlers, which step
 * the PropertyList of available codes and push the result into both olc and CurrentValue. Hovering
 * sets indexR, which drives the marker drawing and the title preview; clicking outside the child
 * controls commits the hovered code and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace EOSUtility
{
	public partial class SetOlcStrbRatio : OLCSetBase
	{
		/// <summary>
		/// Top-left of the scale area inside the form; Load shifts the form up and left by the same
		/// amount, so the scale lands where the form was placed.
		/// </summary>
		private readonly System.Drawing.Point offset = new System.Drawing.Point(42, 41);
		private readonly System.Drawing.Point scaleOrgin = new System.Drawing.Point(15, 23);
		private readonly int scaleStep = 20;


		private string title = string.Empty;
		/// <summary>
		/// Slot i on the scale stands for codeTbl[i], and that code is both the stored value and
		/// the key for the title text.
		/// </summary>
		private int[] codeTbl = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };

		private OLCWindow<int> olc;
		private PropertyList<int> propertyList;
		private Bitmap pointR;
		private OLCItem.ItemStatus normal;

		public string Title
		{
			get { return title; }
			set { title = value; }
		}
		/// <summary>
		/// Hovered slot index, or int.MaxValue when the pointer is over no selectable slot.
		/// </summary>
		int indexR = int.MaxValue;
		int currentValue;
		public int CurrentValue
		{
			get { return currentValue; }
			set
			{
				currentValue = value;
				pictureBox1.Invalidate();
			}
		}

		public SetOlcStrbRatio()
		{
			InitializeComponent();
			propertyList = new PropertyList<int>();
			olc = new OLCWindow<int>();
			pointR = StroboResource.EU_SET_FLASH_POINT_F;
			Image img = CaptureResource.EU_EXP_POINT_SET_STEP3_C;
			Image imgBase = StroboResource.EU_SET_AB_FIRE_RATIO_SCALE_C;

			// The first child location is the scale base at the offset itself, followed by one
			// location per code; slot 3, for example, is at (42+15+3*20, 41+23) = (117, 64).
			olc.addChildLocation(offset);
			for (int i = 0; i < codeTbl.Length; i++)
			{
				olc.addChildLocation(new System.Drawing.Point(offset.X + scaleOrgin.X + i * scaleStep, offset.Y + scaleOrgin.Y));
				olc.add(this, normal, codeTbl[i], new KeyValuePair<int, Image>(0, imgBase), new KeyValuePair<int, Image>(i + 1, img));
			}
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
				// Uses the same x formula as the constructor, so the hover marker covers the step
				// marker of the hovered slot.
				Point p = new Point(offset.X + scaleOrgin.X + indexR * scaleStep, offset.Y + scaleOrgin.Y);
				e.Graphics.DrawImage(pointR, p);
			}
		}

		private void SetOlcStrbRatio_Load(object sender, EventArgs e)
		{
			Location = new Point(Location.X - offset.X, Location.Y - offset.Y);

			if (IsContainsMousePoint)
			{
				timer.Enabled = true;
			}
			// Both olc and propertyList need the value set before showing, or navigation would
			// start from a different code than the one drawn.
			olc.CurrentValue = currentValue;
			propertyList.CurrentValue = currentValue;

			updateButton();
		}

		/// <summary>
		/// While hovering, the hovered code is previewed in the title before it is committed;
		/// otherwise olc's current value is shown.
		/// </summary>
		int dispValue
		{
			get
			{
				if (indexR != int.MaxValue)
				{
					return codeTbl[indexR];
				}
				else
				{
					return (int)olc.CurrentValue;
				}
			}
		}
		private void titlePaint(object sender, PaintEventArgs e)
		{
			SizeF txtSize = SizeF.Empty;
			SizeF subMarkSize = SizeF.Empty;
			int x = 3;
			string txt = title;
			int value = dispValue;
			// Codes 0–12 run from 8:1 down through 1:1 to 1:8; any other value leaves the title
			// without a ratio.
			switch (value)
			{
				case 0: txt += " 8:1"; break;
				case 1: txt += " 5.6:1"; break;
				case 2: txt += " 4:1"; break;
				case 3: txt += " 2.8:1"; break;
				case 4: txt += " 2:1"; break;
				case 5: txt += " 1.4:1"; break;
				case 6: txt += " 1:1"; break;
				case 7: txt += " 1:1.4"; break;
				case 8: txt += " 1:2"; break;
				case 9: txt += " 1:2.8"; break;
				case 10: txt += " 1:4"; break;
				case 11: txt += " 1:5.6"; break;
				case 12: txt += " 1:8"; break;
			}
			using (Font f = new Font(Control.DefaultFont.FontFamily, 12f))
			{
				txtSize = e.Graphics.MeasureString(txt, f);

				// Centers the text in a 22-pixel band starting at y=6; a text height of 18 gives y
				// = 6 + 2 = 8.
				int y = (int)(6 + (22 - txtSize.Height) / 2);
				Point ptTxt = new Point(x, y);

				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				e.Graphics.DrawString(txt, f, new SolidBrush(System.Drawing.Color.FromArgb(34, 34, 34)), ptTxt);

				x += (int)txtSize.Width;
			}
		}
		public void SetAvailableList(List<int> desc)
		{
			this.propertyList.AvailableList = desc;
		}

		private void btnPrev_Click(object sender, EventArgs e)
		{
			// Each navigation handler does the same steps: the PropertyList picks the value, and
			// the CurrentValue setter repaints the title. Invalidate repaints the scale, and
			// updateButton refreshes which buttons are usable.
			int value = propertyList.prev();
			olc.CurrentValue = value;
			CurrentValue = value;
			this.Invalidate();
			updateButton();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			int value = propertyList.next();
			olc.CurrentValue = value;
			CurrentValue = value;
			this.Invalidate();
			updateButton();
		}

		private void btnLast_Click(object sender, EventArgs e)
		{
			int value = propertyList.last();
			olc.CurrentValue = value;
			CurrentValue = value;
			this.Invalidate();
			updateButton();
		}

		private void btnFirst_Click(object sender, EventArgs e)
		{
			int value = propertyList.first();
			olc.CurrentValue = value;
			CurrentValue = value;
			this.Invalidate();
			updateButton();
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

			// A positive delta moves to the next code; zero or negative moves to the previous one.
			if (e.Delta > 0)
			{
				if (propertyList.canNext())
				{
					btnNext_Click(this, EventArgs.Empty);
				}
			}
			else
			{
				if (propertyList.canPrev())
				{
					btnPrev_Click(this, EventArgs.Empty);
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			indexR = int.MaxValue;
			if (e.Y >= offset.Y)
			{
				int i, cx, x;
				for (i = 0; i < codeTbl.Length; i++)
				{
					// The hit window is the slot's marker center plus or minus 10 pixels; a
					// hovered code missing from AvailableList leaves indexR cleared.
					cx = pointR.Size.Width / 2;
					x = offset.X + scaleOrgin.X + cx + i * scaleStep;
					if (e.X >= x - scaleStep / 2 && e.X <= x + scaleStep / 2)
					{
						int index = propertyList.AvailableList.IndexOf(codeTbl[i]);
						if (index == -1)
						{
							break;
						}
						indexR = i;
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

			bool isOutSideClick = true;
			foreach (Control c in Controls)
			{
				if (c.Bounds.Contains(new Point(e.X, e.Y)))
				{
					isOutSideClick = false;
				}
			}
			if (isOutSideClick)
			{
				// Writes the field directly rather than through CurrentValue; with nothing hovered
				// the form closes and keeps the previous value.
				if (indexR != int.MaxValue)
				{
					currentValue = codeTbl[indexR];
				}
				Close();
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if ((keyData & Keys.KeyCode) == Keys.Left)
			{
				if(propertyList.canPrev())
				{
					btnPrev_Click(this, EventArgs.Empty);
				}
				// Left and Right are consumed here; Up and Down act and then still pass the key to
				// the base class.
				return true;
			}
			else if ((keyData & Keys.KeyCode) == Keys.Right)
			{
				if(propertyList.canNext())
				{
					btnNext_Click(this, EventArgs.Empty);
				}
				return true;
			}
			else if ((keyData & Keys.KeyCode) == Keys.Down)
			{
				if(propertyList.canFirst())
				{
					btnFirst_Click(this, EventArgs.Empty);
				}
			}
			else if ((keyData & Keys.KeyCode) == Keys.Up)
			{
				if(propertyList.canLast())
				{
					btnLast_Click(this, EventArgs.Empty);
				}
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
