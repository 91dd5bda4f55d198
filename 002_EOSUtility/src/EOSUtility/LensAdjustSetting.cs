/*
 * Lets the user pick which lenses go into a camera's lens-adjust list and writes that choice to
 * the camera. The caller must pass a CameraController to setCameraController before the form
 * loads. Load reads the lens catalogue through a CustomFileParser, wraps each entry in a
 * ListViewItem kept in lensItems, and asks the camera for its current list. Camera replies reach
 * updateValue, which restores the checked items and then asks for the mounted lens so that
 * detectLens can tick it. Filter buttons rebuild the visible list from lensItems, and the OK
 * button packs the checked names back through the parser and sends the buffer to the camera.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EDSDKLib;
using static EDSDKLib.EdsCFParse;
using CustomControl;

namespace EOSUtility
{
	/// <summary>
	/// アクセサリー用レンズアジャスト設定。
	/// </summary>
	public partial class LensAdjustSetting : Form
	{
        /// <summary>
        /// レンズの制限本数
        /// </summary>
		private uint maxLensCount = 40u;
        /// <summary>
        /// Sum of consumption over every checked item in lensItems, not a count of items; it is
        /// compared against maxLensCount whenever an item is checked.
        /// </summary>
        private int lensCount;
        /// <summary>
        /// Created once in getLensData for the camera's model ID, then reused to parse the camera's
        /// list in updateValue and to build the outgoing buffer in bitmapButton2_Click.
        /// </summary>
        private CustomFileParser parser;

        private CameraController cameraController;

        private List<EdsCfpLensInfo> lensInfoList;
        private bool isLensAdjustSetToCamera;
        /// <summary>
        /// True only after the OK button has sent a buffer to the camera; Load resets it to false.
        /// </summary>
        public bool IsLensAdjustSetToCamera { get { return isLensAdjustSetToCamera; } }
        /// <summary>
        /// Every catalogue entry, whether or not it is currently shown. Check state lives on these
        /// items, so hiding an item under a filter keeps its check.
        /// </summary>
        private ListViewItem[] lensItems;

		public LensAdjustSetting()
		{
			this.InitializeComponent();

		}

		// ロードイベントでダイアログの初期化
		private void LensAdjustSetting_Load(object sender, EventArgs e)
		{
            lensListView1.SelectItem += selectItem;
            lensListView1.updateCount += UpdateCount;
			this.btnExt14.Checked = true;
			this.btnExt20.Checked = true;

			// Reads cameraController, so setCameraController must already have been called.
			this.getLensData();
			if( cameraController.CameraModel.ModelID == 0x80000261u
			|| cameraController.CameraModel.ModelID == 0x80000218u
			|| cameraController.CameraModel.ModelID == 0x80000252u
			|| cameraController.CameraModel.ModelID == 0x80000250u
			|| cameraController.CameraModel.ModelID == 0x80000281u
			|| cameraController.CameraModel.ModelID == 0x80000270u)
			{
				this.Text = StringTable.STR_LENS_ADJUST_SETTING_DLG;
			}
			else
			{
				this.Text = StringTable.STR_LENS_ADJUST_SETTING_DLG2;
			}

			List<ListViewItem> list = new List<ListViewItem>();
			for (int i = 0; i < lensInfoList.Count; i++)
			{
				ListViewItem item=new ListViewItem(lensInfoList[i].name);
				item.Tag = lensInfoList[i];
				list.Add(item);
			}
			lensItems = list.ToArray();
			// PerformClick on the All button runs filterButtonClick, which fills the list view for
			// the first time.
			this.btnAllLens.PerformClick();

			if (cameraController != null)
			{
				btnEFS.Enabled = cameraController.CameraModel.IsSupportEFS;
				// Asks for the camera's current lens list; the reply arrives in updateValue under
				// the same property ID.
				cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x0100021Du, (int)0));
			}
			this.labelMessage.Text = String.Empty;
            this.isLensAdjustSetToCamera = false;
		}

		/// <summary>
		/// カメラ設定ウインドウの設定
		/// </summary>
		public void setCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			this.cameraController.CameraModel.PropertyChanged += updateValue;
		}

		private void filterButtonClick(object sender, EventArgs e)
		{
			// All and the category buttons exclude each other. Choosing All clears the categories,
			// and choosing a category clears All. If nothing is left checked, All is checked
			// again, so an empty selection never hides every item.
			if (this.btnAllLens == sender)
			{
				this.btnStandard.Checked = false;
				this.btnWide.Checked = false;
				this.btnEFS.Checked = false;
				this.btnZoom.Checked = false;
				this.btnMacro.Checked = false;
				this.btnTele.Checked = false;
			}
			else
			{
				this.btnAllLens.Checked = false;
			}
			if (!this.btnStandard.Checked && !this.btnWide.Checked && !this.btnEFS.Checked && !this.btnZoom.Checked
			&& !this.btnMacro.Checked && !this.btnTele.Checked && !this.btnAllLens.Checked)
			{
				this.btnAllLens.Checked = true;
			}
			updateList();
		}

		private void bitmapButtonSelectedOnly_Click(object sender, EventArgs e)
		{
			// Resets the other filters to their widest state, then clicks All to rebuild the list.
			this.btnExt14.Checked = true;
			this.btnExt20.Checked = true;
			this.checkBoxTypeL.Checked = false;

			this.btnAllLens.PerformClick();
		}

		private void updateList()
		{
			List<ListViewItem> list = new List<ListViewItem>();
			lensCount = 0;
			// Category buttons combine with OR: an item passes if All is checked or if the bit of
			// any checked category is set in its category. The later filters then narrow the
			// result with AND. Example: category 0x11 with only Zoom checked passes on bit 0x10,
			// but if btnExt14 is unchecked and the item also carries 0x4000000, it is dropped.
			for (int i = 0; i < lensItems.Length; i++)
			{
				bool flag=this.btnAllLens.Checked;
				EdsCfpLensInfo info = (EdsCfpLensInfo)lensItems[i].Tag;
				uint category = info.category;
				if (!flag && this.btnWide.Checked)
				{
					flag = ((category & 0x1u) != 0);
				}
				if (!flag && this.btnStandard.Checked)
				{
					flag = ((category & 0x2u) != 0);
				}
				if (!flag && btnTele.Checked)
				{
					flag = ((category & 0x4u) != 0);
				}
				if (!flag && btnZoom.Checked)
				{
					flag = ((category & 0x10u) != 0);
				}
				if (!flag && btnEFS.Checked)
				{
					flag = ((category & 0x40u) != 0);
				}
				if (!flag && btnMacro.Checked)
				{
					flag = ((category & 0x8u) != 0);
				}
				if (flag && bitmapButtonSelectedOnly.Checked)
				{
					flag = lensItems[i].Checked;
				}
				if (flag && checkBoxTypeL.Checked)
				{
					flag = ((category & 0x8000000u) != 0);
				}
				if (flag && !btnExt14.Checked)
				{
					flag = ((category & 0x4000000u) == 0);
				}
				if (flag && !btnExt20.Checked)
				{
					flag = ((category & 0x2000000u) == 0);
				}
				if (flag)
				{
					list.Add(lensItems[i]);
				}
				
			}
			updateCount();
			lensListView1.Items.Clear();
			lensListView1.Items.AddRange(list.ToArray());
			lensListView1.ReSizeListView();
			lensListView1.Invalidate();
		}

		private void ListUpdate(object sender, EventArgs e)
		{
			updateList();
		}

		private void UpdateCount(object sender, EventArgs e)
		{
			updateCount();
		}

		private void updateCount()
		{
			lensCount = 0;
			for (int i = 0; i < lensItems.Length; i++)
			{
				if (lensItems[i].Checked)
				{
					EdsCfpLensInfo info = (EdsCfpLensInfo)lensItems[i].Tag;
					lensCount += (int)info.consumption;
				}
			}
			// Example: two checked items with consumption 2 and 1 and a limit of 40 show "3 / 40".
			labelCounter.Text = lensCount.ToString() + " / " + maxLensCount.ToString();
		}

		private bool selectItem(object sender, LensListView.SelectItemArgs e)
		{
			labelMessage.Text = String.Empty;
			EdsCfpLensInfo info = (EdsCfpLensInfo)e.Item.Tag;
			// Returning false refuses the check. Example: lensCount 39, consumption 2 and limit 40
			// give 41 > 40, so the item stays unchecked and the message is shown. Unchecking
			// (e.Check false) is never refused.
			if (e.Check && ((lensCount + (int)info.consumption) > maxLensCount))
			{
				labelMessage.Text = StringTable.MSG_LENS_NO_MORE_ADD;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks the first item whose text equals name, under the same capacity rule as a manual
		/// check. An item that is already checked or is refused ends the search without a message.
		/// </summary>
		private void detectLens ( String name ) {
			foreach (ListViewItem item in lensItems) {
				if (item.Text != name) continue;
				if (item.Checked) break;
				if (!selectItem(this,new LensListView.SelectItemArgs(item))) break;
				item.Checked = true;
				labelMessage.Text = String.Format(
					StringTable.MSG_LENS_ADDED.Replace("\\n","\n"),name);
				updateList();
				break;
			}
		}

        // パラメータに変化があったときに呼ばれる
		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
		// レンズを検知した
			if (e.PropertyID == 0x40Du) {
				// Camera events may arrive on another thread; BeginInvoke reposts the same call to
				// the UI thread and this invocation returns.
				if (this.InvokeRequired) {
					this.BeginInvoke(
						new PropertyChangedEventHandler(updateValue), 
						new object[] { sender, e });
					return;
				}
				detectLens((String)e.Data);
			}
			if (e.PropertyID == 0x01000211u) {
				if (this.InvokeRequired) {
					this.BeginInvoke(
						new PropertyChangedEventHandler(updateValue), 
						new object[] { sender, e });
					return;
				}
				uint val = (uint)e.Data;
				if (val == 39u) { // EF75-300mm f/4-5.6 II,III
					detectLens("EF75-300mm f/4-5.6 II,III");
				}
			}
			
			if (e.PropertyID == 0x0100021Du)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
					return;
				}
				byte[] buffer = (byte[])e.Data;
				if (this.parser != null)
				{
					uint err = 0;
					// On success every check is cleared first, so the result mirrors the camera's
					// list. Each non-empty name read back is then checked through addLens, which
					// skips the capacity rule and ignores names not in the catalogue.
					err = parser.SetProperty(0x0100021Du, 0, buffer);
					if (err == 0)
					{
						for (int i = 0; i < lensItems.Length; i++)
						{
							lensItems[i].Checked = false;
						}
						uint num2;
						err = parser.GetProperty(0x1002u, 0, out num2);
						for (int j = 0; j < num2; j++)
						{
							string str;
							err = parser.GetProperty(0x40Du, j, out str);
							if (((err == 0) && (str != null)) && (str != string.Empty))
							{
								this.addLens(str);
							}
						}
					}
					else
					{
						// When the parser rejects the buffer, the list and the OK button stay
						// disabled for the rest of the dialog.
						lensListView1.Enabled = false;
						bitmapButton2.Enabled = false;
						this.labelMessage.Text = StringTable.MSG_LENS_ERROR;
					}
				}
				updateList();
				// Asked only after the camera's list has been applied, so the detected lens is
				// checked on top of it instead of being cleared by the restore.
				cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x40Du, (int)0));
				cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000211u, (int)0));
				lensListView1.SelectedIndex = 0;
			}
			if (e.PropertyID == 0x500u)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
					return;
				}
				// Any nonzero value closes the dialog.
				if ((uint)e.Data != 0)
				{
					Close();
				}
			}
		}

		private bool getLensData()
		{
			uint err = 0;
			if (parser == null)
			{
				this.parser = new CustomFileParser();
				uint modelID = cameraController.CameraModel.ModelID;
				// The parser is created only once; on later calls err stays 0 and the catalogue is
				// read again from the same parser.
				err = this.parser.Create(TYPE.LDT, (int)modelID);
			}
			if (err == 0)
			{
				this.lensInfoList = new List<EdsCfpLensInfo>();
				uint lensCount = 0;
				err = this.parser.GetProperty(0x40001002u, 0, out lensCount);
				for (int i = 0; i < lensCount; i++)
				{
					EdsCfpLensInfo lensInfo = new EdsCfpLensInfo();
					err = this.parser.GetProperty(0x40001003u, i, ref lensInfo);
					if (err == 0)
					{
						// Entries with the 0x40 bit, the bit the EF-S button filters on, are kept
						// only when the model supports EF-S.
						if ((cameraController.CameraModel.IsSupportEFS)||((lensInfo.category & 0x40u)==0))
							lensInfoList.Add(lensInfo);
					}
				}
				// The limit read from the parser replaces the initial 40.
				err = this.parser.GetProperty(0x1004u, 0, out maxLensCount);
			}
			return (err == 0);
		}

		private bool addLens(string name)
		{
			for (int i = 0; i < lensItems.Length; i++)
			{
				ListViewItem item = lensItems[i];
				if (item.Text == name)
				{
					item.Checked = true;
					return true;
				}
			}
			return false;
		}

		private void bitmapButton2_Click(object sender, EventArgs e)
		{
            byte[] buffer;
			// The parser must carry the camera's model ID before names are written; if setting it
			// fails, nothing is sent.
			uint num = this.parser.SetProperty(0x01000001u, 0, (object)cameraController.CameraModel.ModelID);
			if (num != 0)
			{
				return;
			}
			int index = 0;
			// Checked names go to consecutive indexes 0, 1, 2… in lensItems order, whatever the
			// current filter hides.
			for (int i = 0; i < this.lensItems.Length; i++)
			{
				if (this.lensItems[i].Checked)
				{
					this.parser.SetProperty(0x40Du, index++, this.lensItems[i].Text);
				}
			}
			num = this.parser.GetProperty(0x0100021Du, 0, out buffer);
			if (buffer != null)
			{
				// The button's DialogResult of OK closes the dialog once this handler returns.
				this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x0100021Du, 0, buffer.Length, buffer));
                this.isLensAdjustSetToCamera = true;
			}
		}

		private void lensListView1_Click(object sender, EventArgs e)
		{

		}

		private void LensAdjustSetting_FormClosed(object sender, FormClosedEventArgs e)
		{
            // Unsubscribing stops camera events from reaching a closed form.
            lensListView1.SelectItem -= selectItem;
            lensListView1.updateCount -= UpdateCount;
			if (cameraController != null)
				cameraController.CameraModel.PropertyChanged -= updateValue;
			panel2.BackgroundImage.Dispose();
			// Under Mono a closed form may still be painted: the panel lets go of the image.
			panel2.BackgroundImage = null;
		}
    }
}
