/*
 * Command-line tool that sets or removes a registry AutoPlay default handler for a device, and
 * reports the outcome as a numeric exit code. Main refuses to run unless getWindowsName reports
 * Vista or Windows 7, then checks the arguments and calls either setAutoPlayHandler or
 * deleteAutoPlayHandler. Both helpers build the same HKLM path, Class\<portName>\Events, and work
 * on its "Connected" subkey. A false result or any exception from the registry work maps to the
 * same write-error code.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace RAPIAutoPlay
{
    class Program
    {
        /// <summary>
        /// Base path under HKLM; Path.Combine joins with a backslash, so port name "X" gives
        /// SYSTEM\CurrentControlSet\Control\Class\X\Events.
        /// </summary>
        private static readonly string REG_DEVICE_KEY = @"SYSTEM\CurrentControlSet\Control\Class";
        private static readonly string REG_CONNECTED_GUID = "{A28BBADE-64B6-11d2-A231-00C04FA31809}";

        /// <summary>
        /// Exit codes returned by Main; 0 means success.
        /// </summary>
        public const int EDS_ERR_OK = 0;
        public const int EDS_ERR_NOT_SUPPORTED = 7;
        public const int EDS_ERR_INVALID_PARAMETER = 96;
        public const int EDS_ERR_FILE_WRITE_ERROR = 40;

        /// <summary>
        /// Expects three arguments: the port name (a subkey under Class), the application GUID, and
        /// an enable flag; extra arguments are ignored.
        /// </summary>
        static int Main(string[] args)
        {
            // Vista and Windows 7 
            if (string.Compare(getWindowsName(), "Windows Vista", true) != 0 &&
                string.Compare(getWindowsName(), "Windows 7", true) != 0)
            {
                return EDS_ERR_NOT_SUPPORTED;
            }

            // check the arg
            if (args.Length < 3)
            {
                return EDS_ERR_INVALID_PARAMETER;
            }

            string portName = args[0];
            string appGuid = args[1];
            // Only the string "1" enables; any other value, such as "true" or "0", takes the
            // delete path.
            bool enableAutoPlay = string.Compare(args[2], "1", true) == 0;

            // Registry calls can throw, for example when writing HKLM without enough rights; the
            // catch turns every exception into the same code as a false result.
            try
            {
                bool bResult = false;

                if (enableAutoPlay)
                {
                    // Set AutoPlay Handler
                    bResult = setAutoPlayHandler(portName, appGuid);
                }
                else
                {
                    // Delete AutoPlay Handler
                    bResult = deleteAutoPlayHandler(portName, appGuid);
                }

                if (!bResult)
                {
                    return EDS_ERR_FILE_WRITE_ERROR;
                }
            }
            catch
            {
                return EDS_ERR_FILE_WRITE_ERROR;
            }

            return EDS_ERR_OK;
        }

        /// <summary>
        /// Opens Events for writing and returns false if it does not exist, since it is never
        /// created here. Creates or opens Connected, writes its GUID and DefaultHandler values,
        /// then creates an empty subkey named after appGuid; the result is true only once that
        /// subkey exists.
        /// </summary>
        private static bool setAutoPlayHandler(string portName, string appGuid)
        {
            bool bResult = false;

            // Set AutoPlay Handler
            string path = Path.Combine(Path.Combine(REG_DEVICE_KEY, portName), "Events");
            using (RegistryKey subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, true))
            {
                if (subKey != null)
                {
                    // change the value of the DefaultHandler
                    using (RegistryKey connectedSubKey = subKey.CreateSubKey("Connected"))
                    {
                        if (connectedSubKey != null)
                        {
                            connectedSubKey.SetValue("GUID", REG_CONNECTED_GUID);
                            connectedSubKey.SetValue("DefaultHandler", appGuid);

                            // CreateSubKey opens the key if it already exists, so running the
                            // enable path twice still succeeds.
                            using (RegistryKey appGuidSubKey = connectedSubKey.CreateSubKey(appGuid))
                            {
                                if (appGuidSubKey != null)
                                {
                                    appGuidSubKey.Close();
                                    bResult = true;
                                }
                            }

                            connectedSubKey.Close();
                        }

                        subKey.Close();
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Events is opened read-only because only Connected, opened writable below, is changed.
        /// Returns false if either key is missing.
        /// </summary>
        private static bool deleteAutoPlayHandler(string portName, string appGuid)
        {
            bool bResult = false;

            // Delete AutoPlay Handler
            string path = Path.Combine(Path.Combine(REG_DEVICE_KEY, portName), "Events");
            using (RegistryKey subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path))
            {
                if (subKey != null)
                {
                    using (RegistryKey connectedSubKey = subKey.OpenSubKey("Connected", true))
                    {
                        if (connectedSubKey != null)
                        {
                            // Passing false means a missing appGuid subkey is not treated as an
                            // error.
                            connectedSubKey.DeleteSubKey(appGuid, false);

                            // change the value of the DefaultHandler
                            connectedSubKey.SetValue("DefaultHandler", "*");

                            connectedSubKey.Close();
                            bResult = true;
                        }
                    }

                    subKey.Close();
                }
            }

            return bResult;
        }

        /// <summary>
        /// Maps Environment.OSVersion to a display name and returns an empty string for any
        /// platform or version not listed. For example, version 6.2 yields "", so Main returns
        /// EDS_ERR_NOT_SUPPORTED.
        /// </summary>
        private static string getWindowsName()
        {
            System.OperatingSystem osInfo = System.Environment.OSVersion;
            string name = string.Empty;

            switch (osInfo.Platform)
            {
                case PlatformID.Win32Windows:
                    // Windows 9x versions are told apart by their minor number: 0, 10 or 90.
                    if (osInfo.Version.Major == 4)       // Microsoft Windows 95, Microsoft Windows 98, or Microsoft Windows Me
                    {
                        int minor = osInfo.Version.Minor;
                        switch (minor)
                        {
                            case 0:                   // Win95
                                name = "Windows 95";
                                break;
                            case 10:                  // Win98
                                name = "Windows 98";
                                break;
                            case 90:                  // WinME
                                name = "Windows Me";
                                break;
                        }
                    }
                    break;

                case PlatformID.Win32NT:
                    if (osInfo.Version.Major == 4)       // Microsoft Windows NT 4.0
                    {
                        name = "Windows NT 4.0";
                    }
                    else if (osInfo.Version.Major == 5)  // Microsoft Windows 2000, or Microsoft Windows XP, or Microsoft Windows Server 2003
                    {
                        int minor = osInfo.Version.Minor;
                        switch (minor)
                        {
                            case 0:                   // Win2000 (5.0)
                                name = "Windows 2000";
                                break;
                            case 1:                   // WinXP (5.1)
                                name = "Windows XP";
                                break;
                            case 2:                   // Win2003 (5.2)
                                name = "Windows Server 2003";
                                break;
                        }
                    }
                    else if (osInfo.Version.Major == 6)  // Microsoft Windows Vista or Microsoft Windows 7
                    {
                        int minor = osInfo.Version.Minor;
                        switch (minor)
                        {
                            case 0:                      // WinVista
                                name = "Windows Vista";
                                break;
                            case 1:                      // Windows7
                                name = "Windows 7";
                                break;
                        }
                    }
                    break;
            }

            return name;
        }
    }
}
