/*
 * Draws a Button entirely by itself. It fills the back colour when that colour is opaque and draws
 * any background image, then TextValue or, if that is null or empty, Text, placed by TextAlign
 * through Flags. Last come a grey edge when DrawEdge is set and a two-pixel FocusColor frame while
 * the button has the focus. Setting DrawEdge, FocusColor or TextValue, and each gain or loss of
 * focus, invalidates the control so OnPaint redraws it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// カメラ設定画面のボタンです。 Drawn flat on its back colour or image: Text at TextAlign,
	/// TextValue (when set) in its place, an edge when DrawEdge is set, and a frame in FocusColor
	/// while it has the focus.
	/// </summary>
	public class CameraSettingTextBox : Button
	{
		private bool drawEdge;
		private Color focusColor = Color.White;
		private string textValue;

		public CameraSettingTextBox()
		{
			// UserPaint with AllPaintingInWmPaint sends all drawing to OnPaint, double buffering
			// avoids flicker, and ResizeRedraw repaints the whole control after a resize.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
			this.FlatStyle = FlatStyle.Flat;
			this.FlatAppearance.BorderSize = 0;
		}

		[Category("Appearance"), Description("枠を描画するか")]
		public bool DrawEdge
		{
			get { return drawEdge; }
			set { drawEdge = value; Invalidate(); }
		}

		[Category("Appearance"), Description("フォーカス時の枠の色")]
		public Color FocusColor
		{
			get { return focusColor; }
			set { focusColor = value; Invalidate(); }
		}

		[Category("Appearance"), Description("表示する値（設定時は Text に代わる）")]
		public string TextValue
		{
			get { return textValue; }
			set { textValue = value; Invalidate(); }
		}

		/// <summary>
		/// Maps the alignment's column and row to text flags; left and top add nothing because they
		/// are the renderer's defaults. For example MiddleRight gives Right and VerticalCenter,
		/// while TopLeft keeps only SingleLine and EndEllipsis.
		/// </summary>
		private static TextFormatFlags Flags(ContentAlignment align)
		{
			TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
			if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
				flags |= TextFormatFlags.HorizontalCenter;
			else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
				flags |= TextFormatFlags.Right;
			if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
				flags |= TextFormatFlags.VerticalCenter;
			else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
				flags |= TextFormatFlags.Bottom;
			return flags;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rect = ClientRectangle;
			// Any back colour that is not fully opaque is not filled here, so the background
			// painted beneath it shows through.
			if (BackColor.A == 255)
			{
				using (Brush brush = new SolidBrush(BackColor))
					e.Graphics.FillRectangle(brush, rect);
			}
			if (BackgroundImage != null)
				e.Graphics.DrawImage(BackgroundImage, rect);

			string text = string.IsNullOrEmpty(textValue) ? Text : textValue;
			// Leaves a 4-pixel margin on each side: on a control 100 pixels wide the text spans x
			// 4 to 96.
			Rectangle textRect = Rectangle.Inflate(rect, -4, 0);
			TextRenderer.DrawText(e.Graphics, text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText, Flags(TextAlign));

			if (drawEdge)
				ControlPaint.DrawBorder(e.Graphics, rect, Color.Gray, ButtonBorderStyle.Solid);
			if (Focused)
			{
				// The frame is inset by one pixel so the two-pixel pen, which is centred on the
				// line, stays inside the control.
				using (Pen pen = new Pen(focusColor, 2))
					e.Graphics.DrawRectangle(pen, 1, 1, rect.Width - 2, rect.Height - 2);
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}
	}
}
