/*
 * Starts "EOS Utility.exe" from the launcher's own folder, then asks Windows to bring its main
 * window to the front; if that file is absent, it exits doing nothing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace EULauncher
{
    internal class Program
    {
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [STAThread]
        static void Main(string[] args)
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            // The path comes from the entry assembly's location, not the current working
            // directory, so a launch from elsewhere still finds the target.
            string launcherPath = entryAssembly.Location;
            string launcherDirectory = Path.GetDirectoryName(launcherPath);
            string appPath = Path.Combine(launcherDirectory, "EOS Utility.exe");

            if (File.Exists(appPath))
            {
                Process process = new Process();
                process.StartInfo.FileName = appPath;
                process.Start();

                // 새 프로세스를 앞으로 가져오기
                SetForegroundWindow(process.MainWindowHandle);
            }
        }
    }
}
