/*
 * Builds a vertical list of menu rows from what the camera model supports. It raises
 * SelectMenuChanged with the row's MenuList value when a row is clicked or gets Return. Rows are
 * added in a fixed order and only for supported features, so a row's position need not match its
 * enum value. SetFoucs moves focus back to a row by that value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// 撮影メニュー（カメラ設定タブ）：カメラが持つ項目を一行ずつ並べ、選ばれた項目を
	/// SelectMenuChanged で知らせる。 The capture window then shows that item's page.
	/// </summary>
	public class ShootingMenu : UserControl
	{
		public enum MenuList
		{
			PictureStyle = 0,
			PSDesc,
			JpegQuality,
			WhiteBalanceShift,
		}

		public delegate void SelectMenuChangedEventHandler(object sender, SelectMenuChangedEventArgs e);

		public class SelectMenuChangedEventArgs : EventArgs
		{
			private MenuList menu;

			public SelectMenuChangedEventArgs(MenuList menu)
			{
				this.menu = menu;
			}

			public MenuList SelectMenu
			{
				get { return menu; }
			}
		}

		public event SelectMenuChangedEventHandler SelectMenuChanged;

		private List<MenuItemBase> menus = new List<MenuItemBase>();

		/// <summary>
		/// Each call appends rows; rows from an earlier call stay.
		/// </summary>
		public void SetCameraController(CameraController cameraController)
		{
			CameraModel model = cameraController.CameraModel;
			if (model.IsSupportPictureStyle)
				add(MenuList.PictureStyle, StringTable.STR_PICTURESTYLE);
			// The detail row is only offered together with picture style itself.
			if (model.IsSupportPictureStyle && model.IsSupportPictureStyleDescDef)
				add(MenuList.PSDesc, StringTable.STR_PS_DETAIL_SET);
			if (model.IsSupportJpegQuality)
				add(MenuList.JpegQuality, StringTable.STR_JPEG_QUALITY);
			if (model.IsSupportWhiteBalanceShift)
				add(MenuList.WhiteBalanceShift, StringTable.STR_WB_SHIFT);
		}

		private void add(MenuList item, string text)
		{
			MenuItemBase menu = new MenuItemBase();
			menu.Tag = item;
			menu.TextItem = text;
			menu.ForeColor = Color.White;
			menu.BackColor = Color.FromArgb(87, 87, 87);
			menu.FocusColor = Color.FromArgb(230, 184, 19);
			menu.ItemWidth = this.Width;
			// Rows sit 24 pixels apart and are 23 high, leaving a one-pixel gap; the third row
			// added starts at y = 48. Width is taken at add time, and the anchors keep the row
			// stretched afterwards.
			menu.Bounds = new Rectangle(0, menus.Count * 24, this.Width, 23);
			menu.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			menu.Click += new EventHandler(menu_Selected);
			menu.KeyDown += new KeyEventHandler(menu_KeyDown);
			menus.Add(menu);
			this.Controls.Add(menu);
		}

		private void menu_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				menu_Selected(sender, e);
		}

		private void menu_Selected(object sender, EventArgs e)
		{
			// Tag holds the MenuList value set in add and is cast back here.
			if (SelectMenuChanged != null)
				SelectMenuChanged(this, new SelectMenuChangedEventArgs((MenuList)((MenuItemBase)sender).Tag));
		}

		/// <summary>項目にフォーカスを戻す（並んでいない項目は何もしない）</summary>
		public void SetFoucs(MenuList item)
		{
			foreach (MenuItemBase menu in menus)
				if ((MenuList)menu.Tag == item)
					menu.Focus();
		}
	}
}
