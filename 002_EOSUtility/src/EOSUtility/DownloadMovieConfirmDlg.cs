/*
 * Extends the folder confirm dialog with a checked list of movie file names above it. DownloadList
 * fills the list with every item checked, and closing with OK narrows DownloadList to the checked
 * items, in list order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility.CaptureViewControls
{
	/// <summary>
	/// 動画の取り込みの確認：カードの動画を並べ（すべてチェック済み）、保存先を示す。 OK hands back
	/// the checked files as DownloadList.
	/// </summary>
	public class DownloadMovieConfirmDlg : DownloadFolderConfirmDlg
	{
		private CheckedListBox listFiles = new CheckedListBox();
		private List<ObjectItemInfo> downloadList = new List<ObjectItemInfo>();

		public DownloadMovieConfirmDlg()
		{
			// The base constructor has already added its controls, so each one moves down 130
			// pixels and the client area grows by the same amount. The list is added after the
			// loop, so it is not moved.
			foreach (Control control in this.Controls)
				control.Top += 130;
			this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + 130);
			listFiles.CheckOnClick = true;
			listFiles.SetBounds(12, 12, this.ClientSize.Width - 24, 120);
			this.Controls.Add(listFiles);
		}

		/// <summary>取り込む動画（閉じたあとはチェックされたものだけ）</summary>
		public List<ObjectItemInfo> DownloadList
		{
			get { return downloadList; }
			set
			{
				downloadList = value;
				listFiles.Items.Clear();
				foreach (ObjectItemInfo item in value)
					listFiles.Items.Add(item.DirectoryInfo.szFileName, true);
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				List<ObjectItemInfo> selected = new List<ObjectItemInfo>();
				// These indices match downloadList's because the setter adds one item per entry in
				// the same order; closing any other way keeps the full list.
				foreach (int index in listFiles.CheckedIndices)
					selected.Add(downloadList[index]);
				downloadList = selected;
			}
			base.OnFormClosed(e);
		}
	}
}
