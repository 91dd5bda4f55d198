using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EOSUtility;

namespace CustomControl
{
	/// <summary>
	/// 保存先などに設定できるフォルダだけを選ばせるフォルダ選択ダイアログです。 A folder that
	/// FolderAssist does not accept (DisablePaths included) cannot be chosen: the dialog opens again
	/// on it until an accepted folder is chosen or the user cancels.
	/// </summary>
	public class FolderBrowser : CommonDialog
	{
		private string selectedPath = string.Empty;
		private List<string> disablePaths = FolderAssist.DefaultDisablePaths;

		/// <summary>
		/// 選択されたフォルダ（開くときの初期フォルダ）
		/// </summary>
		public string SelectedPath
		{
			get { return selectedPath; }
			set { selectedPath = (value == null) ? string.Empty : value; }
		}

		/// <summary>
		/// 選択できないフォルダ（末尾 * はその下すべて）
		/// </summary>
		public List<string> DisablePaths
		{
			get { return disablePaths; }
		}

		public override void Reset()
		{
			selectedPath = string.Empty;
			disablePaths = FolderAssist.DefaultDisablePaths;
		}

		protected override bool RunDialog(IntPtr hwndOwner)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.SelectedPath = selectedPath;
				while (dialog.ShowDialog() == DialogResult.OK)
				{
					if (FolderAssist.IsFolderCanBeSet(dialog.SelectedPath, disablePaths))
					{
						selectedPath = dialog.SelectedPath;
						return true;
					}
				}
				return false;
			}
		}
	}
}
