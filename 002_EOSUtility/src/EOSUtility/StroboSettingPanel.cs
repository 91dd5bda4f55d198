using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EOSUtility.View.Strobo;
using static EDSDKLib.EdsCFParse;

namespace EOSUtility
{
	/// <summary>
	/// The external flash's settings in the strobe setting window, one row each: flash mode, E-TTL
	/// II metering, flash exposure compensation, shutter sync, zoom, output, and the count and frequency of
	/// multi flash. Each item shows and sets its property of the StroboController.
	/// </summary>
	public class StroboSettingPanel : UserControl
	{
		private const int RowHeight = 36;

		private List<Control> items = new List<Control>();
		private StroboController stroboController;

		public StroboSettingPanel() : this(null)
		{
			addRow(StringTable.STR_FLASH_MODE, new strbFlashMode(), EdsStroboSettingID.STROBO_SETTING_FLASH_MODE);
			addRow(StringTable.STR_FLASH_ETTL_II, new OlcStrbETTLII(), EdsStroboSettingID.STROBO_SETTING_ETTL2);
			addRow(StringTable.STR_FLASH_EXP_COMP, new strbFlashCompensation(), EdsStroboSettingID.STROBO_SETTING_FLASH_COMP);
			addRow(StringTable.STR_FLASH_SHUTTER_SYNC, new OlcStrbShutterSync(), EdsStroboSettingID.STROBO_SETTING_SYNCRO_TIMING);
			addRow(StringTable.STR_FLASH_ZOOM, new OlcStrbZoom(), EdsStroboSettingID.STROBO_SETTING_ZOOM_VALUE);
			addRow(StringTable.STR_FLASH_OUTPUT, new OlcStrbOutput { Title = StringTable.STR_FLASH_OUTPUT }, EdsStroboSettingID.STROBO_SETTING_FLASH_OUTPUT);
			addRow(StringTable.STR_FLASH_COUNT, new strbFlashCount(), EdsStroboSettingID.STROBO_SETTING_FLASH_COUNT);
			addRow(StringTable.STR_FLASH_FREQUENCY, new strbFrequency(), EdsStroboSettingID.STROBO_SETTING_FLASH_FREQUENCY);
		}

		/// <summary>
		/// A panel with no rows yet.
		/// </summary>
		protected StroboSettingPanel(object noRows)
		{
			this.BackColor = Color.Black;
			this.Size = new Size(400, 8);
		}

		protected void addRow(string title, Control item, EdsStroboSettingID id)
		{
			int y = 4 + items.Count * RowHeight;
			Label label = new Label();
			label.Text = title;
			label.ForeColor = Color.White;
			label.Location = new Point(4, y + 8);
			label.Size = new Size(106, 20);
			item.Location = new Point(112, y);
			if (item is strbComboBox)
			{
				((strbComboBox)item).PropertyID = (uint)id;
				item.Width = 150;
			}
			else
			{
				((OlcStrbItem)item).PropertyID = (uint)id;
			}
			items.Add(item);
			this.Height = items.Count * RowHeight + 8;
			this.Controls.Add(label);
			this.Controls.Add(item);
		}

		/// <summary>
		/// Hands the controller to every item; a controller the items already follow is not
		/// handed again, so showing the window again adds no second subscription.
		/// </summary>
		public void setStroboController(StroboController stroboController)
		{
			if (stroboController == this.stroboController)
			{
				return;
			}
			this.stroboController = stroboController;
			foreach (Control item in items)
			{
				if (item is strbComboBox)
				{
					((strbComboBox)item).setStroboController(stroboController);
				}
				else
				{
					((OlcStrbItem)item).setStroboController(stroboController);
				}
			}
		}

		/// <summary>
		/// The window is hidden: no list stays open over it.
		/// </summary>
		public void CloseControl()
		{
			foreach (Control item in items)
			{
				if (item is ComboBox)
				{
					((ComboBox)item).DroppedDown = false;
				}
			}
		}
	}
}
