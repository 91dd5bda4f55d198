/*
 * Draws a ten-step JPEG quality scale and lets the user pick a step with the mouse or the arrow
 * keys. It tracks three step numbers, each 1–10 with 0 meaning none: the set value, the step under
 * the cursor and the step being pressed. OnPaint draws a mark image at the matching entry of
 * points for each one that is nonzero. Mouse moves and presses fill in the hover and pressed
 * steps, and mouse up raises ValueChanged when the pressed step differs from the set value.
 * Handlers must read ClickedValue during that event, because the pressed step is cleared as soon
 * as they return.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	public class JpegQualityPicker : UserControl
	{
		private IContainer components = null;

		private EventHandler valueChanged = null;

		private bool drawFocus = false;

		private Bitmap jpegScale;

		private Bitmap jpegSize;

		private Bitmap jpegQualityFine;

		private Bitmap jpegQualityNormal;

		private Bitmap pointF = null;

		private Bitmap pointN = null;

		private Bitmap pointR = null;

		/// <summary>
		/// The set step, 1–10; 0 draws no set mark.
		/// </summary>
		private uint valueN = 0u;

		/// <summary>
		/// The step held by the left button; it is cleared on mouse up and on mouse leave.
		/// </summary>
		private uint valueF = 0u;

		/// <summary>
		/// The step under the cursor, recomputed on every mouse move.
		/// </summary>
		private uint valueR = 0u;

		private bool drawMouseOver = false;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			base.AutoScaleMode = AutoScaleMode.None;
			base.DoubleBuffered = true;
			base.Name = "JpegQualityPicker";
			base.Size = new Size(230, 21);
			ResumeLayout(false);
		}

		public event EventHandler ValueChanged
		{
			add
			{
				valueChanged += value;
			}
			remove
			{
				valueChanged -= value;
			}
		}

		public JpegQualityPicker()
		{
			InitializeComponent();
			jpegScale = CameraSettingResource.EU_JPEGQ_SCALE;
			pointN = CameraSettingResource.EU_JPEGQ_MARK_N;
			// With no mouse-over image, the hovered step draws no mark until PointMouseOver is
			// set.
			pointR = null;
			pointF = CameraSettingResource.EU_JPEGQ_MARK_C;
		}

		[Description("Jpegサイズの画像を設定します")]
		[Browsable(true)]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Bitmap JpegSize
		{
			get
			{
				return jpegSize;
			}
			set
			{
				jpegSize = value;
			}
		}

		[Description("Jpeg画質のファインの画像を設定します")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		[Category("Appearance")]
		public Bitmap JpegQualityFine
		{
			get
			{
				return jpegQualityFine;
			}
			set
			{
				jpegQualityFine = value;
			}
		}

		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Jpeg画質のノーマルの画像を設定します")]
		[Browsable(true)]
		public Bitmap JpegQualityNormal
		{
			get
			{
				return jpegQualityNormal;
			}
			set
			{
				jpegQualityNormal = value;
			}
		}

		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		[Description("目盛りの画像を設定します")]
		public Bitmap JpegScale
		{
			get
			{
				return jpegScale;
			}
			set
			{
				jpegScale = value;
			}
		}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("ノーマルのポイントの画像を設定します")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Bitmap PointNormal
		{
			get
			{
				return pointN;
			}
			set
			{
				pointN = value;
			}
		}

		[Browsable(true)]
		[Description("マウスオーバーのポイントの画像を設定します")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("Appearance")]
		public Bitmap PointMouseOver
		{
			get
			{
				return pointR;
			}
			set
			{
				pointR = value;
			}
		}

		[Category("Appearance")]
		[Browsable(true)]
		[Description("クリックされたときのポイントの画像を設定します")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Bitmap PointClick
		{
			get
			{
				return pointF;
			}
			set
			{
				pointF = value;
			}
		}

		[Category("Appearance")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Jpeg画質の値を設定します。(1-10)")]
		public uint Value
		{
			get
			{
				return valueN;
			}
			set
			{
				valueN = value;
			}
		}

		[Browsable(false)]
		public uint ClickedValue
		{
			get
			{
				// Falls back to the set value when no step is pressed; a click released away from
				// every step raises ValueChanged with valueF 0, so this then returns Value
				// unchanged.
				if (valueF == 0)
				{
					return valueN;
				}
				return valueF;
			}
		}

		/// <summary>
		/// Top-left corner of each step's mark, 18 pixels apart; the index is the step minus one.
		/// </summary>
		private Point[] points = new Point[10]
		{
			new Point(54, 4),
			new Point(72, 4),
			new Point(90, 4),
			new Point(108, 4),
			new Point(126, 4),
			new Point(144, 4),
			new Point(162, 4),
			new Point(180, 4),
			new Point(198, 4),
			new Point(216, 4)
		};

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			if (jpegScale != null)
			{
				// MakeTransparent changes the bitmap itself so that its magenta pixels are keyed
				// out; each later layer is drawn over the scale.
				jpegScale.MakeTransparent(Color.Magenta);
				pe.Graphics.DrawImage(jpegScale, 0, 0, jpegScale.Width, jpegScale.Height);
			}
			if (drawMouseOver || drawFocus)
			{
				using (Pen pen = new Pen(Color.FromArgb(218, 38, 39), 2f))
				{
					Rectangle clientRectangle = base.ClientRectangle;
					// Shrinks the rectangle by 6 pixels on the left and right only, which keeps
					// the red frame inside the control's sides.
					clientRectangle.Inflate(-6, 0);
					pe.Graphics.DrawRectangle(pen, clientRectangle);
				}
			}
			if (jpegSize != null)
			{
				jpegSize.MakeTransparent(Color.Magenta);
				pe.Graphics.DrawImage(jpegSize, new Point(7, 2));
			}
			if (jpegQualityFine != null && jpegQualityNormal != null)
			{
				// Steps 6–10 show the fine image, and steps 1–5 show the normal one.
				if (valueN > 5)
				{
					jpegQualityFine.MakeTransparent(Color.Magenta);
					pe.Graphics.DrawImage(jpegQualityFine, new Point(35, 2));
				}
				else
				{
					jpegQualityNormal.MakeTransparent(Color.Magenta);
					pe.Graphics.DrawImage(jpegQualityNormal, new Point(35, 2));
				}
			}
			// Marks are drawn in the order set, hovered, pressed, so the pressed mark ends up on
			// top when the steps coincide.
			if (pointN != null && valueN >= 1 && valueN <= 10)
			{
				pointN.MakeTransparent(Color.Magenta);
				pe.Graphics.DrawImage(pointN, points[valueN - 1]);
			}
			if (pointR != null && valueR >= 1 && valueR <= 10)
			{
				pointR.MakeTransparent(Color.Magenta);
				pe.Graphics.DrawImage(pointR, points[valueR - 1]);
			}
			if (pointF != null && valueF >= 1 && valueF <= 10)
			{
				pointF.MakeTransparent(Color.Magenta);
				pe.Graphics.DrawImage(pointF, points[valueF - 1]);
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			drawMouseOver = true;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			drawMouseOver = false;
			valueR = 0u;
			valueF = 0u;
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Only a press over a step records it; elsewhere the pressed step stays as it was.
			if (valueR != 0)
			{
				valueF = valueR;
			}
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Releasing on the step that is already set raises nothing.
			if (valueChanged != null && valueF != valueN)
			{
				valueChanged(this, EventArgs.Empty);
			}
			valueF = 0u;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Hit area around the steps, covering x from 50 to 230 and y from 2 to 18.
			Rectangle rectangle = new Rectangle(50, 2, 181, 17);
			valueR = 0u;
			if (rectangle.Contains(e.X, e.Y))
			{
				for (uint num = 0u; num < 10; num++)
				{
					// Picks the first step whose mark starts less than 14 pixels left of the
					// cursor. For example, x = 75 fails step 1 (limit 68) and matches step 2
					// (limit 86). At x = 230 no step matches, so valueR stays 0.
					if (e.X < points[num].X + 10 + 4)
					{
						valueR = num + 1;
						break;
					}
				}
			}
			// Dragging with the left button moves the pressed step along with the cursor.
			if (e.Button == MouseButtons.Left && valueR != 0)
			{
				valueF = valueR;
			}
			Invalidate();
		}

		private Color oldColor = Color.Empty;

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			drawFocus = true;
			// Saves the back colour so that losing focus can restore it.
			oldColor = BackColor;
			BackColor = Color.Black;
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			drawFocus = false;
			if (oldColor != Color.Empty)
			{
				BackColor = oldColor;
			}
			Invalidate();
		}

		/// <summary>
		/// Does not call base, so KeyDown handlers attached to this control are never raised; the
		/// arrow keys are handled in ProcessDialogKey instead.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Arrow keys change Value directly, but only when a ValueChanged handler is attached
			// and the new step stays within 1–10. The key is consumed either way, so focus does
			// not move.
			if ((keyData & Keys.KeyCode) == Keys.Left)
			{
				if (valueChanged != null && valueN > 1)
				{
					// valueF is set as well, so ClickedValue gives the new step inside the
					// handler.
					valueN = (valueF = valueN - 1);
					valueChanged(this, EventArgs.Empty);
				}
				valueF = 0u;
				return true;
			}
			if ((keyData & Keys.KeyCode) == Keys.Right)
			{
				if (valueChanged != null && valueN + 1 <= 10)
				{
					valueN = (valueF = valueN + 1);
					valueChanged(this, EventArgs.Empty);
				}
				valueF = 0u;
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
