/*
 * Reads a culture name from the SelectedCulture value under the given HKEY_LOCAL_MACHINE subkey
 * and, when it isn't empty, sets it as the calling thread's UI culture. A missing key, a missing
 * value, a non-string value or an invalid name leaves the culture unchanged, because every
 * exception is discarded.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EOSUtility {
    class CurrentCulture {
        public static void GetCurrentCulture(string keyname) {
            try {
                string cultureInfo = string.Empty;

                RegistryKey rKey = Registry.LocalMachine.OpenSubKey(keyname);
                if (rKey != null) {
                    cultureInfo = (string)rKey.GetValue("SelectedCulture");
                    rKey.Close();
                }

                if (!string.IsNullOrEmpty(cultureInfo)) {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureInfo, false);
                }
            } catch { }
        }
    }
}
