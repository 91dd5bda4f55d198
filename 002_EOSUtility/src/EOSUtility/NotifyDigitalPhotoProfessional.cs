using Microsoft.Win32;
using System;

namespace EOSUtility
{
	/// <summary>
	/// Link to the linked editor (Digital Photo Professional).
	/// </summary>
	public class NotifyDigitalPhotoProfessional : INotifyLinkedApp
	{
		/// <summary>
		/// The save folder to return to when the editor lets go of it.
		/// </summary>
		public static string BackupSaveFolder;

		public static bool ConnectFlag
		{
			get { return DppInterface.ConnectFlag; }
		}

		private IntPtr handle;

		/// <summary>
		/// The editor's side of the link; there is one only when the editor is installed.
		/// </summary>
		public DppInterface IF;

		public NotifyDigitalPhotoProfessional(IntPtr handle)
		{
			this.handle = handle;
			if (IsInstall())
			{
				IF = new DppInterface();
			}
		}

		#region INotifyLinkedApp

		/// <summary>
		/// The editor is installed when its install entry is under the maker's key.
		/// </summary>
		public bool IsInstall()
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Selnevel\Digital Photo Professional"))
			{
				return key != null;
			}
		}

		public void FileAdded(string path) { }

		public bool ChangeFolder(string path)
		{
			return true;
		}

		public bool ChangeFolderRequest(string path)
		{
			return true;
		}

		public bool Notify()
		{
			return true;
		}

		public void DownloadSource(DownloadEventArgs.DownloadSource source) { }

		public void Close()
		{
			if (IF != null)
			{
				IF.Connect(false);
			}
		}

		#endregion
	}
}
