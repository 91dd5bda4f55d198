/*
 * Linked-application notifier: when a file is added, it starts the configured external program
 * with that file as its only argument, but only for extensions whose notify setting is on. The
 * other interface members do nothing or return true unconditionally.
 */
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace EOSUtility
{
    public class NotifyOtherApp : INotifyLinkedApp
    {
        #region INotifyLinkedApp メンバ

        public void FileAdded(string path)
        {
            string extension = Path.GetExtension(path);
            // Extensions are compared case-insensitively, so photo.cr2 matches .CR2;
            // Path.GetExtension keeps the leading dot, which the literals include.
            if ((AppSettings.Default.NotifyCR2 && string.Compare(extension, ".CR2", true) == 0) ||
                (AppSettings.Default.NotifyCRW && string.Compare(extension, ".CRW", true) == 0) ||
                (AppSettings.Default.NotifyCRW && string.Compare(extension, ".CRW", true) == 0) ||
                (AppSettings.Default.NotifyTIF && string.Compare(extension, ".TIF", true) == 0) ||
                (AppSettings.Default.NotifyJPG && string.Compare(extension, ".JPG", true) == 0)
                )
            {
                // The path is wrapped in quotes so a path containing spaces arrives as one
                // argument. If the configured program file is missing, the settings are switched
                // from the other-app choice to the not-available one and a message is shown.
                // Exceptions from starting the process are swallowed by the empty catch.
                try
                {
                    if (File.Exists(AppSettings.Default.LinkedApp))
                    {
                        ProcessStartInfo p = new ProcessStartInfo();
                        p.FileName = AppSettings.Default.LinkedApp;
                        //パスにスペースが含まれている場合はダブルクォートで囲む
                        p.Arguments = "\"" + path + "\"";
                        Process.Start(p);
                    }
                    else
                    {
                        AppSettings.Default.IsLinkedAppOther = false;
                        AppSettings.Default.IsLinkedAppNA = true;
                        MessageBox.Show(Form.ActiveForm, StringTable.MSG_START_PROCESS, "EOS Utility");
                    }
                }
                catch{}
            }
        }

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

        public bool IsInstall()
        {
            return true;
        }

        public void DownloadSource(DownloadEventArgs.DownloadSource source) { }

        public void Close() { }

        #endregion
    }
}
