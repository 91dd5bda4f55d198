using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// The capture window's "My Menu" page: it opens the editor of the camera's my menu and, for a
	/// camera with lens aberration correction, the lens adjust setting.
	/// </summary>
	public class MyMenu : UserControl
	{
		private CameraController cameraController;
		private MenuItemBase menuMyMenu = new MenuItemBase();
		private MenuItemBase menuLensAdjust = new MenuItemBase();

		public MyMenu()
		{
			// Each item is named by the title of the window it opens.
			menuMyMenu.TextItem = new ComponentResourceManager(typeof(MyMenuEditor)).GetString("$this.Text");
			menuLensAdjust.TextItem = StringTable.STR_LENS_ADJUST_SETTING;
			foreach (MenuItemBase item in new MenuItemBase[] { menuMyMenu, menuLensAdjust })
			{
				item.BackColor = Color.FromArgb(87, 87, 87);
				item.ForeColor = Color.White;
				item.ItemWidth = 240;
				item.Size = new Size(250, 30);
				item.Location = new Point(8, 8 + this.Controls.Count * 36);
				item.Enabled = false;
				item.Click += new EventHandler(this.menuItem_Selected);
				item.KeyDown += new KeyEventHandler(this.menuItem_KeyDown);
				this.Controls.Add(item);
			}
			this.Size = new Size(266, 80);
		}

		public void SetCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			CameraModel model = cameraController.CameraModel;
			menuMyMenu.Enabled = model.IsSupportMyMenu;
			menuLensAdjust.Enabled = model.IsSupportLensAdjust;
		}

		/// <summary>
		/// The Return key acts the same as a click.
		/// </summary>
		private void menuItem_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.menuItem_Selected(sender, e);
			}
		}

		private void menuItem_Selected(object sender, EventArgs e)
		{
			if (this.cameraController == null)
			{
				return;
			}
			if (sender == menuMyMenu)
			{
				using (MyMenuEditor dlg = new MyMenuEditor())
				{
					dlg.setCameraController(this.cameraController);
					dlg.ShowDialog(this.ParentForm);
				}
			}
			if (sender == menuLensAdjust)
			{
				using (LensAdjustSetting dlg = new LensAdjustSetting())
				{
					dlg.setCameraController(this.cameraController);
					dlg.ShowDialog(this.ParentForm);
				}
			}
		}
	}
}
