/*
 * Reads a culture name from the SelectedCulture value under the given HKEY_LOCAL_MACHINE subkey
 * and, if one is set, applies it as the calling thread's UI culture; any exception leaves the
 * culture unchanged.
 */
using Microsoft.Win32;
using System.Threading;
using System.Globalization;

namespace EOSUtility
{
	/// <summary>
	/// カメラに設定されているカルチャ情報を所得するクラスです。
	/// </summary>
    class CurrentCulture
    {
		/// <summary>
		///  有効なカメラのカルチャ情報を所得します。　システム変数　 CurrentThead.CurrentUICulture に設定されます
		/// </summary>
		/// <param name="keyname">レジストリのキー名</param>
        public static void GetCurrentCulture(string keyname)
        {
            try
            {
                string selected = string.Empty;
                RegistryKey key = Registry.LocalMachine.OpenSubKey(keyname);
                if (key != null)
                {
                    selected = (string)key.GetValue("SelectedCulture");
                    key.Close();

                    // A missing or empty value keeps the current UI culture; an unknown culture
                    // name throws and is swallowed by the catch below.
                    if (!string.IsNullOrEmpty(selected))
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(selected, false);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
