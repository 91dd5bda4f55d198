using System;
using System.IO;

namespace EOSUtility
{
	/// <summary>
	/// A file that appeared in the watched folder.
	/// </summary>
	public class FileDetectedEventArgs : EventArgs
	{
		private string fullPath;

		public FileDetectedEventArgs(string fullPath)
		{
			this.fullPath = fullPath;
		}

		public string FullPath
		{
			get { return fullPath; }
		}
	}

	/// <summary>
	/// Watches a folder (and, if asked, its subfolders) and reports each file that is created in
	/// it or renamed into it whose extension is one of TargetExtensions. Detected is raised on a
	/// thread of the file system watcher.
	/// </summary>
	public class FolderWatcherService
	{
		public event FileDetectedEventHandler Detected;

		private FileSystemWatcher watcher;
		private string[] targetExtensions = new string[0];
		private bool includeSubdirectories;

		public string[] TargetExtensions
		{
			set { targetExtensions = value; }
		}

		public bool IncludeSubdirectories
		{
			set { includeSubdirectories = value; }
		}

		public bool IsWorking
		{
			get { return watcher != null; }
		}

		public void Start(string path)
		{
			Stop();
			watcher = new FileSystemWatcher(path);
			watcher.IncludeSubdirectories = includeSubdirectories;
			watcher.Created += changed;
			watcher.Renamed += changed;
			watcher.EnableRaisingEvents = true;
		}

		public void Stop()
		{
			if (watcher != null)
			{
				watcher.EnableRaisingEvents = false;
				watcher.Dispose();
				watcher = null;
			}
		}

		private void changed(object sender, FileSystemEventArgs e)
		{
			string extension = Path.GetExtension(e.FullPath);
			if (Detected != null && Array.Exists(targetExtensions, x => string.Compare(x, extension, true) == 0))
			{
				Detected(this, new FileDetectedEventArgs(e.FullPath));
			}
		}
	}
}
