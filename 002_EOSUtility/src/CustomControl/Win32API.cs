using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CustomControl
{
	/// <summary>
	/// フォルダ選択で使う Windows API の宣言です。 Where the shell library is missing (as under Mono),
	/// the calls throw DllNotFoundException, which their callers catch.
	/// </summary>
	public class Win32API
	{
		public class Shell32
		{
			public enum SpecialFolder
			{
				CSIDL_PERSONAL = 0x0005,
			}

			[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
			public struct SHFILEINFO
			{
				public IntPtr hIcon;
				public int iIcon;
				public uint dwAttributes;
				[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
				public string szDisplayName;
				[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
				public string szTypeName;
			}

			[DllImport("shell32.dll")]
			public static extern int SHGetSpecialFolderLocation(IntPtr hwndOwner, SpecialFolder nFolder, out IntPtr ppidl);

			[DllImport("shell32.dll", CharSet = CharSet.Auto)]
			public static extern int SHGetPathFromIDList(IntPtr pidl, StringBuilder pszPath);

			[DllImport("shell32.dll", CharSet = CharSet.Auto)]
			public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, out SHFILEINFO psfi, uint cbFileInfo, uint uFlags);
		}
	}
}
