using System;
using System.Collections.Generic;

namespace EOSUtility
{
	/// <summary>
	/// Link to the linked viewer (ZoomBrowser EX), which reads the task files that
	/// XmlForZoomBrowserEX writes into its XML folder.
	/// </summary>
	public class NotifyZoomBrowserEX : INotifyLinkedApp
	{
		/// <summary>
		/// True while the viewer is connected; it then is the linked application.
		/// </summary>
		public static bool ConnectFlag;

		/// <summary>
		/// Asks the viewer to show its action selection: a task file with the action element.
		/// </summary>
		public static void ActionDialog(IntPtr owner)
		{
			XmlForZoomBrowserEX xml = new XmlForZoomBrowserEX();
			xml.NotifyAction = true;
			xml.Save();
		}

		private List<string> files = new List<string>();

		#region INotifyLinkedApp

		/// <summary>
		/// The viewer is installed when its install entry names the XML folder it reads, where
		/// XmlForZoomBrowserEX looks for it.
		/// </summary>
		public bool IsInstall()
		{
			try
			{
				return !string.IsNullOrEmpty(MainMenu.GetLocalMachineNewRegistry("ZoomBrowser Ex Shared\\Install", "XMLFolder"))
					|| !string.IsNullOrEmpty(MainMenu.GetLocalMachineOldRegistry("ZoomBrowser Ex\\Install", "XMLFolder"));
			}
			catch (NullReferenceException)
			{
				return false;
			}
		}

		public void FileAdded(string path)
		{
			files.Add(path);
		}

		public bool ChangeFolder(string path)
		{
			return true;
		}

		public bool ChangeFolderRequest(string path)
		{
			return true;
		}

		/// <summary>
		/// The files added since the last call go to the viewer in one task file.
		/// </summary>
		public bool Notify()
		{
			if (files.Count == 0)
			{
				return true;
			}
			XmlForZoomBrowserEX xml = new XmlForZoomBrowserEX();
			xml.FileAdded(files);
			files.Clear();
			return xml.Save().Length != 0;
		}

		public void DownloadSource(DownloadEventArgs.DownloadSource source) { }

		public void Close() { }

		#endregion
	}
}
