/*
 * A fixed modal dialog that shows the folder and file name the chosen images would get, built from
 * the current settings by RenameCountroller. OK and Cancel close it through their DialogResult.
 * OnLoad fills in the samples and enables the settings button only when a preferences dialog was
 * handed in through AppSettingDlg, so that setter must run before the dialog is shown. After the
 * preferences close, the samples are built again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// Shows where and under which name the chosen images will be saved before they are
	/// downloaded; the settings button opens the preferences at the save folder page.
	/// </summary>
	public class DownloadFolderConfirmDlg : Form
	{
		private ApplicationSettings appSetting;
		private FolderDisplayPanel folderDisplayPanel;
		private Label labelFile;
		private Button btnSetting;

		public DownloadFolderConfirmDlg()
		{
			this.Text = StringTable.STR_DOWNLOAD_IMAGES;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(400, 200);
			this.folderDisplayPanel = new FolderDisplayPanel();
			this.folderDisplayPanel.SetBounds(12, 12, 376, 110);
			this.labelFile = new Label();
			this.labelFile.SetBounds(12, 130, 376, 20);
			this.btnSetting = new Button();
			this.btnSetting.SetBounds(12, 166, 120, 23);
			this.btnSetting.Text = StringTable.STR_FOLDER;
			this.btnSetting.Click += new EventHandler(this.btnSetting_Click);
			Button btnOK = new Button();
			btnOK.SetBounds(220, 166, 80, 23);
			btnOK.Text = StringTable.STR_OK;
			btnOK.DialogResult = DialogResult.OK;
			Button btnCancel = new Button();
			btnCancel.SetBounds(308, 166, 80, 23);
			btnCancel.Text = StringTable.STR_CANCEL;
			btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { this.folderDisplayPanel, this.labelFile, this.btnSetting, btnOK, btnCancel });
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		public ApplicationSettings AppSettingDlg
		{
			set { this.appSetting = value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Without a preferences dialog the button stays disabled, so btnSetting_Click never
			// meets a null appSetting.
			this.btnSetting.Enabled = this.appSetting != null;
			this.updateSample();
		}

		private void updateSample()
		{
			// Clearing first keeps the panel from holding the old folder sample beside the new
			// one, and Invalidate makes it repaint.
			this.folderDisplayPanel.Clear();
			this.folderDisplayPanel.AddRange(RenameCountroller.GetNowFolderSample(AppSettings.Default.SubFolderDownload));
			this.folderDisplayPanel.Invalidate();
			this.labelFile.Text = RenameCountroller.GetNowFileSample();
		}

		private void btnSetting_Click(object sender, EventArgs e)
		{
			this.appSetting.TabPage = ApplicationSettings.Page.SaveFolder;
			this.appSetting.ShowDialog(this);
			// The preferences may have changed the save folder or the naming, so the samples are
			// rebuilt from the current settings.
			this.updateSample();
		}
	}
}
