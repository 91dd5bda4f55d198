/*
 * Carries the details of a drive-connection event. The constructor wraps the given drive name in a
 * DriveInfo and stores the supplied drive type, and subscribers can only read both values.
 */
using System;
using System.IO;

namespace EOSUtility
{
    /// <summary>
    /// 表示ドライブ接続に関するイベント引数
    /// </summary>
    public class VolumeInfoChangedEventArgs : EventArgs
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="driveName">論理ドライブ文字(C:など)</param>
        /// <param name="driveType">ドライブタイプ</param>
        public VolumeInfoChangedEventArgs(string driveName, PInvokes.DriveType driveType)
        {
            // DriveInfo's constructor throws when the name cannot be read as a drive, so the event
            // arguments are never built.
            this.Drive = new DriveInfo(driveName);
            this.DriveType = driveType;
        }
        #endregion

        #region プロパティ
        /// <summary>ドライブ</summary>
        public DriveInfo Drive { get; private set; }

        /// <summary>ドライブタイプ</summary>
        public PInvokes.DriveType DriveType { get; private set; }
        #endregion
    }
}
