/*
 * Decides whether a folder path may be chosen as a save destination, and supplies a default list
 * of system locations to refuse. IsFolderCanBeSet runs its checks in sequence, and each can only
 * clear one shared result flag: length, read and write rights, the hidden attribute and placement
 * under Documents, then drive type and readiness, then the disable list. Once the flag is false,
 * the drive and disable-list stages are skipped. DefaultDisablePaths builds wildcard entries in
 * the form that the disable-list stage matches.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using CustomControl;

using static CustomControl.Win32API;
using System.Runtime.InteropServices;

namespace EOSUtility
{
    //############################################################################
    //##	CLASS NAME		: FolderAssist
    //##	CLASS ID		: FolderAssist
    //##
    //##	REMARKS		: フォルダの設定ルール等を扱うクラス群
    //############################################################################
    public class FolderAssist
    {
        // memo :: WINXPで使ってるMAX_PATH=260
        static readonly int MAX_PATH = 260;

        //################################################################################
        //##	Function	: IsFolderCanBeSet
        //##	Outline	: 指定されたパスが設定できるかどうか
        //##				   それフォルダかどうか・キャンセル問題
        //##				   ドライブがCDROMかとかドライブが存在するかとか
        //##				   無効とされるパスに入って無いかとか
        //##	Input		: string folder     … 設定したいフォルダ
        //##			  List<string> disablePaths … 無効となるディレクトリ
        //##	Output		: bool              … true( OK ) / false( NG )
        //##	REMARKS	: 
        //################################################################################
        public static bool IsFolderCanBeSet( string folder, List<string> disablePaths )
        {
            // Starts as accepted; every later check can only switch it to false, never back.
            bool result = true;

            // memo :: null/空の文字列はNG
            if ( string.IsNullOrEmpty( folder ) )
            {
                return false;
            }

            // memo :: .NETの制限長のため落ちるので制限長チェック
            if ( folder.Length >= 224 )
            {
                // Rejects paths of 224 characters or more before any file system or shell call
                // sees them.
                return false;
            }

            // フォルダ属性チェック
            if ( result && !string.IsNullOrEmpty( folder ) )
            {
                // memo :: フォルダ権限の調査
                try
                {
                    // Any exception while reading access rights, such as for a folder that does
                    // not exist, counts as a rejection.
                    UserFileAccessRights ufar = new UserFileAccessRights( folder );

                    //保存先フォルダ指定には、読み込み権限と書き込み権限が必要
                    if ( !ufar.canReadData() || !ufar.canWriteData() )
                    {
                        // memo :: 未設定にしたくないが、まあいいや
                        result = false;
                    }
                }
                catch
                {
                    result = false;
                }

                // memo :: フォルダ属性が隠しフォルダであるか
                try
                {
                    DirectoryInfo di = new DirectoryInfo( folder );

                    // A drive root is exempt from the hidden test because its Name equals
                    // Root.Name; for example, C:\ has C:\ for both.
                    if ( string.Compare( di.Root.Name, di.Name ) != 0 && ( di.Attributes & FileAttributes.Hidden ) != 0 )
                    {
                        result = false;
                    }

                    // memo ::. マイドキュメントのカレントフォルダや親フォルダの指定無効
                    IntPtr pIDL = Marshal.AllocHGlobal( 512 );
                    // Looks up the current user's Documents folder. This block sits under an empty
                    // catch, so a failure here, or a null Parent for a drive root, leaves result
                    // unchanged instead of rejecting.
                    Win32API.Shell32.SHGetSpecialFolderLocation( IntPtr.Zero, Win32API.Shell32.SpecialFolder.CSIDL_PERSONAL, out pIDL );

                    // The buffer holds up to MAX_PATH (260) characters for the Documents path.
                    StringBuilder sb = new StringBuilder( MAX_PATH );

                    if ( Win32API.Shell32.SHGetPathFromIDList( pIDL, sb ) != 0 )
                    {
                        // Rejects only a folder whose immediate parent is exactly the Documents
                        // path; the comparison is case-sensitive, so a path differing only in case
                        // is not matched.
                        if ( di.Parent.FullName.CompareTo( sb.ToString() ) == 0 )
                        {
                            result = false;
                        }
                    }
                }
                catch
                {
                }
            }

            // memo :: DriveInfoを使ってドライブに対して設定できるかどうかチェック
            if ( result )
            {
                try
                {
                    // DriveInfo takes the drive from the folder path; a path it cannot resolve to
                    // a drive throws, and the catch below rejects it.
                    DriveInfo di = new DriveInfo( folder );

                    // Fixed, network and RAM drives match no case and keep their current result.
                    switch ( di.DriveType )
                    {
                        case DriveType.Unknown:
                            // memo :: ドライブが不明の場合はフォルダを設定しないとみなす
                            result = false;
                            break;
                        case DriveType.NoRootDirectory:
                        case DriveType.CDRom:
                            result = false;
                            break;
                        case DriveType.Removable:
                            // 自分の本体のCFカードが抜かれても取れてしまうため
                            if ( !di.IsReady )
                            {
                                // A removable drive whose medium is not ready is refused.
                                result = false;
                            }
                            // switchカード問題
                            else
                            {
                                try
                                {
                                    Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO();
                                    // Asks the shell for the folder's icon index; indexes 5 and 6
                                    // lead to rejection, while a failing call is ignored and
                                    // leaves result as it was.
                                    Shell32.SHGetFileInfo(folder, 0, out shfi, (uint)Marshal.SizeOf(shfi), 0x1000);
                                    if (shfi.iIcon == 5 || shfi.iIcon == 6) // 5:CloseFolder,6:OpenFolder
                                        result = false;
                                }
                                catch
                                { }

                                // switchカードに書かれたシステムに触れるメソッド
                                try
                                {
                                    // Writes the current volume label straight back to the volume;
                                    // if the volume refuses the write, the exception rejects the
                                    // folder.
                                    string type = di.VolumeLabel;
                                    di.VolumeLabel = type;
                                }
                                catch
                                {
                                    result = false;     // switchカード
                                }
                            }
                            
                            break;
                    }
                }
                catch
                {
                    result = false;
                }
            }

            //memo:: 無効となるパスが指定されてないかチェック
            if ( result && disablePaths != null )
            {
                // The loop stops at the first matching entry, since one match is enough to refuse
                // the folder.
                foreach ( string disablePath in disablePaths )
                {
                    string target = folder;
                    string master = disablePath;

                    //==master::================================
                    // 　　注! :: このディレクトリ以下は無効
                    //============================================
                    // * C:\WINDOWS\*       -> C:\WINDOWS
                    // * C:\WINDOWS\System* -> C:\WINDOWS
                    //============================================  
                    int indexOf = master.IndexOf( '*' );
                    // With a '*', only the text before it is kept, and the folder is cut at the
                    // first backslash at or after that position. Example with C:\WINDOWS*: the
                    // index is 10 and master becomes C:\WINDOWS. C:\WINDOWS\System32 has a
                    // backslash at 10, is cut to C:\WINDOWS and matches. C:\WINDOWSX\a is cut to
                    // C:\WINDOWSX and does not match.
                    if ( indexOf != -1 )
                    {
                        master = master.Remove( indexOf );

                        if ( target.Length > indexOf )
                        {
                            int nextIndex = target.IndexOf( '\\', indexOf );

                            if ( nextIndex != -1 )
                            {
                                target = target.Remove( nextIndex );
                            }
                        }
                    }

                    // Entries without '*' need an exact, case-insensitive match of the whole
                    // folder path.
                    if ( string.Equals( target, master, StringComparison.OrdinalIgnoreCase ) )
                    {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }

        //################################################################################
        //##	Function	: DefaultDisablePaths
        //##	Outline	: 無効となるパス取得
        //##	Input		:
        //##	Output		: List<string>  … 無効となるパス一覧
        //##	Memo		: 以下が無効パスに設定されてる
        //##                  環境変数 "windir" … "C:\WINDOWS*"
        //##                  環境変数 "SystemDirectory" … "C:\WINDOWS\system32*"
        //##                  特別フォルダ Program Files … "C:\PROGRA~1*
        //################################################################################
        public static List<string> DefaultDisablePaths
        {
            // Builds a fresh list on every read, so a caller may change it without affecting other
            // callers. The trailing '*' on each entry makes IsFolderCanBeSet refuse that folder
            // itself and anything beneath it.
            get
            {
                // memo :: 無効となるパスを取得
                List<string> disables = new List<string>();

                // windir :: 値がまちまち
                disables.Add( Environment.GetEnvironmentVariable( "windir" ) + "*" );
                // System Directory
                disables.Add( Environment.SystemDirectory + "*" );
                // Program Files
                disables.Add( Environment.GetFolderPath( Environment.SpecialFolder.ProgramFiles ) + "*" );

                return disables;
            }
        }
    }
}
