using System;
using System.IO;

namespace CustomControl
{
	/// <summary>
	/// 現在のユーザがフォルダを読み書きできるかを調べます。 Reading is tried by listing the folder,
	/// writing by creating (and at once removing) a file in it.
	/// </summary>
	public class UserFileAccessRights
	{
		private bool canRead;
		private bool canWrite;

		public UserFileAccessRights(string path)
		{
			if (!Directory.Exists(path))
				throw new DirectoryNotFoundException(path);
			try
			{
				Directory.GetFileSystemEntries(path);
				canRead = true;
			}
			catch (Exception)
			{
			}
			try
			{
				string probe = Path.Combine(path, "~" + Guid.NewGuid().ToString("N") + ".tmp");
				using (new FileStream(probe, FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose))
				{
				}
				canWrite = true;
			}
			catch (Exception)
			{
			}
		}

		public bool canReadData()
		{
			return canRead;
		}

		public bool canWriteData()
		{
			return canWrite;
		}
	}
}
