/*
 * Draws one settings row as a selectable control, with the name in a left column and the value to
 * its right, each cut with an ellipsis when too long, and a frame while focused. Every property
 * setter invalidates, so the next paint shows the new value. Focus and enabled changes also
 * repaint, because the frame and the grey text depend on them. A mouse press takes focus, and
 * Return counts as an input key, so it reaches the owner's KeyDown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// 設定メニューの一行です。 The item name (TextItem) stands in the first ItemWidth pixels and its
	/// value (TextValue) in the rest; the focused row is framed in FocusColor. The menus themselves
	/// answer Click and the Return key.
	/// </summary>
	public class MenuItemBase : Control
	{
		private string textItem;
		private string textValue;
		private int itemWidth = 140;
		private Color focusColor = Color.White;

		public MenuItemBase()
		{
			// Selectable lets the row take focus. UserPaint, AllPaintingInWmPaint and
			// OptimizedDoubleBuffer draw without flicker. ResizeRedraw repaints the whole row when
			// it is resized, so the value column follows Width.
			SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
		}

		[Category("Appearance"), Description("項目名")]
		public string TextItem
		{
			get { return textItem; }
			set { textItem = value; Invalidate(); }
		}

		[Category("Appearance"), Description("設定値")]
		public string TextValue
		{
			get { return textValue; }
			set { textValue = value; Invalidate(); }
		}

		[Category("Appearance"), Description("項目名の幅")]
		public int ItemWidth
		{
			get { return itemWidth; }
			set { itemWidth = value; Invalidate(); }
		}

		[Category("Appearance"), Description("フォーカス時の枠の色")]
		public Color FocusColor
		{
			get { return focusColor; }
			set { focusColor = value; Invalidate(); }
		}

		private Rectangle ValueRectangle
		{
			// The value column starts at itemWidth and keeps 4 pixels clear at the right for the
			// frame, clamped at 0. Example: Width 250 and itemWidth 240 give a width of 6.
			get { return new Rectangle(itemWidth, 0, Math.Max(0, Width - itemWidth - 4), Height); }
		}

		/// <summary>
		/// 設定値が表示幅に収まらないか
		/// </summary>
		public bool IsStringOverflow()
		{
			if (string.IsNullOrEmpty(textValue))
				return false;
			// Measures with the same Font and width that OnPaint uses, so true means the drawn
			// value ends in an ellipsis.
			return TextRenderer.MeasureText(textValue, Font).Width > ValueRectangle.Width;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Color color = Enabled ? ForeColor : SystemColors.GrayText;
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
			if (!string.IsNullOrEmpty(textItem))
				TextRenderer.DrawText(e.Graphics, textItem, Font, new Rectangle(4, 0, Math.Max(0, itemWidth - 4), Height), color, flags);
			if (!string.IsNullOrEmpty(textValue))
				TextRenderer.DrawText(e.Graphics, textValue, Font, ValueRectangle, color, flags);
			if (Focused)
			{
				using (Pen pen = new Pen(focusColor, 2))
					e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Masking with KeyCode drops modifiers, so Shift+Return also counts.
			return (keyData & Keys.KeyCode) == Keys.Return || base.IsInputKey(keyData);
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

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}
	}
}
