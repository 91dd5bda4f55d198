/*
 * Draws a TabControl's tabs itself: the constructor switches on owner drawing, so OnDrawItem runs
 * once for each tab. OnDrawItem asks GetImageList for the list that fits the tab's state and draws
 * one image from it across the tab's bounds, or draws the page text when no image fits. Focus and
 * enabled changes invalidate the control, so the tabs are drawn again with the list for the new
 * state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControl
{
	/// <summary>
	/// タブをイメージで描画するタブコントロールです。 Each tab shows the image of its page's
	/// ImageIndex (or, without one, of its position) from the list that fits its state: disabled,
	/// selected with the focus, selected, or normal. A state without a list uses the normal one.
	/// </summary>
	public class BitmapTabContorl : TabControl
	{
		private ImageList normalImageList;
		private ImageList selectedImageList;
		private ImageList focusedImageList;
		private ImageList disabledImageList;

		public BitmapTabContorl()
		{
			// Without OwnerDrawFixed, the control never calls OnDrawItem and the image lists are
			// not used.
			this.DrawMode = TabDrawMode.OwnerDrawFixed;
		}

		[Category("Appearance"), Description("通常時のイメージリストです"), Browsable(true)]
		public ImageList NormalImageList
		{
			get { return normalImageList; }
			set { normalImageList = value; Invalidate(); }
		}

		[Category("Appearance"), Description("選択時のイメージリストです"), Browsable(true)]
		public ImageList SelectedImageList
		{
			get { return selectedImageList; }
			set { selectedImageList = value; Invalidate(); }
		}

		[Category("Appearance"), Description("フォーカス時のイメージリストです"), Browsable(true)]
		public ImageList FocusedImageList
		{
			get { return focusedImageList; }
			set { focusedImageList = value; Invalidate(); }
		}

		[Category("Appearance"), Description("無効時のイメージリストです"), Browsable(true)]
		public ImageList DisabledImageList
		{
			get { return disabledImageList; }
			set { disabledImageList = value; Invalidate(); }
		}

		/// <summary>
		/// タブの状態に合ったイメージリストを返す
		/// </summary>
		private ImageList GetImageList(int index)
		{
			ImageList list = null;
			// Disabled wins over selection. Example: the selected tab in an enabled control that
			// lacks focus uses selectedImageList, and when that list is null it falls back to
			// normalImageList.
			if (!Enabled)
				list = disabledImageList;
			else if (index == SelectedIndex)
				list = (Focused && focusedImageList != null) ? focusedImageList : selectedImageList;
			return (list != null) ? list : normalImageList;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			if (e.Index < 0 || e.Index >= TabPages.Count)
				return;
			TabPage page = TabPages[e.Index];
			ImageList list = GetImageList(e.Index);
			// A page with no ImageIndex (-1) uses its position instead, so the third tab (index 2)
			// draws image 2.
			int imageIndex = (page.ImageIndex >= 0) ? page.ImageIndex : e.Index;
			// With no list, or with an index past the end of the list, the tab shows its page text
			// in the control's font and color.
			if (list != null && imageIndex < list.Images.Count)
			{
				e.Graphics.DrawImage(list.Images[imageIndex], e.Bounds);
			}
			else
			{
				TextRenderer.DrawText(e.Graphics, page.Text, Font, e.Bounds, ForeColor);
			}
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);
			// Focus changes which list the selected tab uses, so the tabs must be drawn again.
			Invalidate();
		}

		protected override void OnLostFocus(System.EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnEnabledChanged(System.EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}
	}
}
