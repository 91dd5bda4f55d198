/*
 * Reads and changes which program Windows AutoPlay launches when a camera described by an EDSDK
 * EdsDeviceInfo connects. IsAutoPlay and SetAutoPlayHandler first map Environment.OSVersion to a
 * name with getWindowsName and then dispatch to a pair of helpers for that OS. Any OS name they do
 * not list makes the check return false and the setter do nothing. The Windows 2000 and XP helpers
 * work on the device class key under HKLM, found through szPortName, and the XP setter registers
 * through the WIA device manager COM object. The Vista/7 helpers branch on DeviceSubType, either
 * launching a helper executable for mass storage devices or editing the per-user WPD AutoPlay
 * handler keys. Several helpers wrap their registry and COM work in empty catch blocks.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using EDSDKLib;
using System.Diagnostics;
using System.IO;

namespace EOSUtility
{
    public class DeviceHelper
    {
        // Registry paths for retriving AutoPlay settings
        private static readonly String REG_STI_PROXY_EVENT_KEY = @"SYSTEM\CurrentControlSet\Control\StillImage\Events\Connected";
        /// <summary>
        /// Device class root that isAutoPlay2000 and setAutoPlayHandler2000 combine with szPortName
        /// and Events\CameraDetected. It holds the same path as REG_DEVICE_KEY_VISTA, so editing
        /// one does not move the other.
        /// </summary>
        private static readonly String REG_STI_KEY_2000 = @"SYSTEM\CurrentControlSet\Control\Class";
        /// <summary>
        /// Used only by isAutoPlayVista for mass storage devices; isAutoPlayXP builds the same path
        /// from a literal string instead of this field.
        /// </summary>
        private static readonly String REG_DEVICE_KEY_VISTA = @"SYSTEM\CurrentControlSet\Control\Class";
        /// <summary>
        /// Handler identifier used in two places: as the expected DefaultHandler value and subkey
        /// name in isAutoPlayVista, and as the second command-line argument for the helper
        /// executable in setAutoPlayHandlerVista.
        /// </summary>
        private static readonly String REG_EOSUTILITY_GUID = "{738F20C7-539E-4A7D-AE00-D6803513A4BB}";
        /// <summary>
        /// Per-user (HKCU) root under which the WPD helpers look up KnownDevices and read or write
        /// UserChosenExecuteHandlers.
        /// </summary>
        private static readonly String REG_WPD_AUTOPLAY_HANDLER_KEY_VISTA = @"Software\Microsoft\Windows\CurrentVersion\Explorer\AutoPlayHandlers";

        /// <summary>
        /// COM import of the WIA device manager interface. With InterfaceIsIUnknown the declaration
        /// order fixes the vtable slots, so methods must not be reordered, added or removed, even
        /// though only the RegisterEventCallback methods are called here. Because PreserveSig is
        /// not set, a failing HRESULT surfaces as a COMException, which the empty catch in
        /// setAutoPlayHandlerXP absorbs.
        /// </summary>
        [ComImport]
        [Guid("5eb2502a-8cf1-11d1-bf92-0060081ed811")]
        [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface IWiaDevMgr
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            object EnumDeviceInfo([In] int lFlag);

            int CreateDevice([In, MarshalAs(UnmanagedType.BStr)] string strDeviceId, [MarshalAs(UnmanagedType.Interface)] out object iWiaItemRoot);

            [return: MarshalAs(UnmanagedType.Interface)]
            object SelectDeviceDlg([In] IntPtr hwndParent, [In] int lDeviceType, [In] int lFlags, [In, MarshalAs(UnmanagedType.BStr), Out] ref string strDeviceID);

            [return: MarshalAs(UnmanagedType.BStr)]
            string SelectDeviceDlgID([In] IntPtr hwndParent, [In] int lDeviceType, [In] int lFlags);

            int GetImageDlg([In] IntPtr hwndParent, [In] int lDeviceType, [In] int lFlags, [In] int lIntent, [In, MarshalAs(UnmanagedType.Interface)] object iItemRoot, [In, MarshalAs(UnmanagedType.BStr)] string strFileName, [In, Out] ref Guid guidFormat);

            int RegisterEventCallbackProgram([In] int lFlags, [In, MarshalAs(UnmanagedType.BStr)] string strDeviceId, [In] ref Guid eventGuid, [In, MarshalAs(UnmanagedType.BStr)] string strCommandline, [In, MarshalAs(UnmanagedType.BStr)] string strName, [In, MarshalAs(UnmanagedType.BStr)] string strDescription, [In, MarshalAs(UnmanagedType.BStr)] string strIcon);

            int RegisterEventCallbackInterface([In] int lFlags, [In, MarshalAs(UnmanagedType.BStr)] string strDeviceId, [In] ref Guid eventGuid, [In, MarshalAs(UnmanagedType.Interface)] object wiaEventCallbackInterface, [MarshalAs(UnmanagedType.IUnknown)] out object eventObjectIUnknown);

            int RegisterEventCallbackCLSID([In] int lFlags, [In, MarshalAs(UnmanagedType.BStr)] string strDeviceId, [In] ref Guid eventGuid, [In] ref Guid clsid, [In, MarshalAs(UnmanagedType.BStr)] string strName, [In, MarshalAs(UnmanagedType.BStr)] string strDescription, [In, MarshalAs(UnmanagedType.BStr)] string strIcon);

            int AddDeviceDlg([In] IntPtr hwndParent, [In] int lFlags);
        }

        /// <summary>
        /// Reports whether the utility is the current AutoPlay handler for the device. The OS name
        /// picks the helper: Windows Server 2003 shares the XP path and Windows 7 shares the Vista
        /// path. Any other name, including the empty string getWindowsName returns for unknown
        /// versions, yields false.
        /// </summary>
        public static bool IsAutoPlay(EDSDK.EdsDeviceInfo deviceInfo)
        {
            String windowsName = getWindowsName();

            if (windowsName == "Windows 2000")
            {
                return isAutoPlay2000(deviceInfo);
            }
            else if (windowsName == "Windows XP" || windowsName == "Windows Server 2003")
            {
                return isAutoPlayXP(deviceInfo);
            }
            else if (windowsName == "Windows Vista" || windowsName == "Windows 7")
            {
                return isAutoPlayVista(deviceInfo);
            }
            return false;
        }

        /// <summary>
        /// Set AutoPlay handler to EOSUtility or none for the device
        /// </summary>
        /// <param name="deviceInfo">EdsDeviceInfo of target device</param>
        /// <param name="autoPlay">true if to be Eos Utility, false if not</param>
        public static void SetAutoPlayHandler(EDSDK.EdsDeviceInfo deviceInfo, bool autoPlay)
        {
            // The bool results of the helpers are discarded, so callers cannot tell whether the
            // change took effect. An unlisted OS name leaves the registry untouched.
            String windowsName = getWindowsName();
            if (windowsName == "Windows 2000")
            {
                setAutoPlayHandler2000(deviceInfo, autoPlay);
            }
            else if (windowsName == "Windows XP" || windowsName == "Windows Server 2003")
            {
                setAutoPlayHandlerXP(deviceInfo, autoPlay);
            }
            else if (windowsName == "Windows Vista" || windowsName == "Windows 7")
            {
                setAutoPlayHandlerVista(deviceInfo, autoPlay);
            }
        }

        /// <summary>
        /// Reads LaunchApplications from the device's CameraDetected event key in HKLM and returns
        /// true only when it equals the utility's launch name, compared ignoring case.
        /// </summary>
        private static bool isAutoPlay2000(EDSDK.EdsDeviceInfo deviceInfo)
        {
            bool ret = false;

            String usbPath = deviceInfo.szPortName;
            // Only an empty port name is screened out here. A null szPortName passes this check
            // and makes Path.Combine throw before the try block below.
            if (usbPath == string.Empty)
            {
                return ret;
            }

            // Path.Combine inserts the separators, so a port name ABC gives
            // SYSTEM\CurrentControlSet\Control\Class\ABC\Events\CameraDetected.
            String regPath = Path.Combine(Path.Combine(REG_STI_KEY_2000, usbPath), "Events\\CameraDetected");

            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(regPath);
                // A missing key leaves the result false. Registry access errors are swallowed by
                // the catch and give the same outcome.
                if (key != null)
                {
                    // The cast yields null when the value is absent, and String.Compare orders
                    // null before any string, so an absent value never compares equal.
                    String appName = (String)key.GetValue("LaunchApplications");
                    key.Close();

                    if (String.Compare(appName, "Selnevel EOS Utility", true) == 0)
                    {
                        ret = true;
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Writes LaunchApplications on the same CameraDetected key that isAutoPlay2000 reads. The
        /// key is opened but never created, so a device without it is left alone.
        /// </summary>
        private static bool setAutoPlayHandler2000(EDSDK.EdsDeviceInfo deviceInfo, bool autoPlay)
        {
            bool ret = false;

            String usbPath = deviceInfo.szPortName;
            if (usbPath == string.Empty)
            {
                return ret;
            }

            String regPath = Path.Combine(Path.Combine(REG_STI_KEY_2000, usbPath), "Events\\CameraDetected");

            try
            {
                // Opening an HKLM key with write access can throw when the process lacks rights.
                // The empty catch hides that, and the setting stays unchanged.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(regPath, true);
                if (key != null)
                {
                    if (autoPlay)
                    {
                        key.SetValue("LaunchApplications", "Selnevel EOS Utility");
                    }
                    else
                    {
                        // Turning AutoPlay off writes "*" instead of deleting the value, so
                        // isAutoPlay2000 then reads a name that does not match.
                        key.SetValue("LaunchApplications", "*");
                    }
                    key.Close();
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Branches on DeviceSubType. Subtype 0 checks the Connected event of the class key in
        /// HKLM, subtype 1 checks the per-user WPD handler choice, and any other subtype returns
        /// false.
        /// </summary>
        private static bool isAutoPlayVista(EDSDK.EdsDeviceInfo deviceInfo)
        {
            bool ret = false;

            if (deviceInfo.DeviceSubType == 0) //USB Mass Storage Device
            {
                String regPath = Path.Combine(Path.Combine(REG_DEVICE_KEY_VISTA, deviceInfo.szPortName), "Events\\Connected");//DefaultHandler

                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(regPath))
                {
                    if (key != null)
                    {
                        String appName = (String)key.GetValue("DefaultHandler");
                        // The DefaultHandler comparison is case-sensitive, while the subkey match
                        // below ignores case. Both the value and a subkey named with the GUID must
                        // exist for a true result.
                        if (!String.IsNullOrEmpty(appName) && String.Compare(appName, REG_EOSUTILITY_GUID) == 0)
                        {
                            String[] subKeys = key.GetSubKeyNames();
                            foreach (string subKey in subKeys)
                            {
                                if (String.Compare(subKey, REG_EOSUTILITY_GUID, true) == 0)
                                {
                                    ret = true;
                                    break;
                                }
                            }
                        }
                        key.Close();
                    }
                }
            }
            else if (deviceInfo.DeviceSubType == 1) //WPD Device
            {
                string epDevice = string.Empty;
                string eosUtilitySubKey = string.Empty;
                //Get WPD Portable Device Path
                epDevice = deviceInfo.szPortName;
                if (epDevice != string.Empty)
                {
                    // Confirms the device is listed under KnownDevices before its
                    // UserChosenExecuteHandlers entry is consulted. Without that listing the
                    // result stays false.
                    using (RegistryKey keyKD = Registry.CurrentUser.OpenSubKey(Path.Combine(REG_WPD_AUTOPLAY_HANDLER_KEY_VISTA, "KnownDevices")))
                    {
                        if (keyKD != null)
                        {
                            // szPortName must hold at least three '#'-separated parts; with fewer,
                            // the indexing throws and no catch here stops it. For example, a#b#c#d
                            // gives WpdDeviceHandler_USB#b#c, dropping the first part and
                            // everything after the third.
                            String[] wpdPath = epDevice.Split('#');
                            String findStr = "WpdDeviceHandler_USB#" + wpdPath[1] + "#" + wpdPath[2];
                            using (RegistryKey hkWPD = keyKD.OpenSubKey(findStr))
                            {
                                if (hkWPD != null)
                                {
                                    // The same constructed name is reused as the key under
                                    // UserChosenExecuteHandlers, so both lookups depend on this
                                    // format.
                                    eosUtilitySubKey = findStr;
                                    hkWPD.Close();
                                }
                            }
                            keyKD.Close();
                        }
                    }
                }
                //Check if SelnevelEUEventHandler registered
                if (eosUtilitySubKey != string.Empty)
                {
                    using (RegistryKey keyUC = Registry.CurrentUser.OpenSubKey(Path.Combine(REG_WPD_AUTOPLAY_HANDLER_KEY_VISTA, "UserChosenExecuteHandlers")))
                    {
                        if (keyUC != null)
                        {
                            using (RegistryKey hkEOSUtility = keyUC.OpenSubKey(eosUtilitySubKey))
                            {
                                if (hkEOSUtility != null)
                                {
                                    // Get the default handler
                                    String appName = (String)hkEOSUtility.GetValue(null);
                                    // GetValue(null) above reads the key's default value. Only the
                                    // exact, case-sensitive handler name that
                                    // setAutoPlayHandlerVista writes counts as enabled.
                                    if (!String.IsNullOrEmpty(appName) && String.Compare(appName, "SelnevelEUEventHandler") == 0)
                                    {
                                        ret = true;
                                    }
                                    hkEOSUtility.Close();
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Mirrors the branching on DeviceSubType in isAutoPlayVista. Mass storage devices are
        /// handed to a helper executable that is started without waiting for it. WPD devices are
        /// written directly and return true once the handler value is set.
        /// </summary>
        private static bool setAutoPlayHandlerVista(EDSDK.EdsDeviceInfo deviceInfo, bool autoPlay)
        {
            bool ret = false;

            if (deviceInfo.DeviceSubType == 0) //USB Mass Storage Device
            {
                // Embedded double quotes are removed and a null port name becomes empty, so
                // wrapping the name in quotes keeps it one argument. For port X and autoPlay true,
                // the arguments are "X" in quotes, then the GUID, then 1.
                String portName = (deviceInfo.szPortName ?? string.Empty).Replace("\"", string.Empty);
                String arg = "\"" + portName + "\"" + " " + REG_EOSUTILITY_GUID + " " + (autoPlay ? "1" : "0");
                String exePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "RAPIAutoPlay.exe");

                // When the helper executable is not in the application's directory, nothing
                // happens and no error is reported.
                if (File.Exists(exePath))
                {
                    ProcessStartInfo start = new ProcessStartInfo();
                    start.FileName = exePath;
                    start.Arguments = arg;
                    // The process is started and not awaited, so the change may still be in
                    // progress when this method returns.
                    Process.Start(start);
                }
            }
            else if (deviceInfo.DeviceSubType == 1) //WPD Device
            {
                string epDevice = string.Empty;
                string eosUtilitySubKey = string.Empty;
                //Get WPD Portable Device Path
                epDevice = deviceInfo.szPortName;
                if (epDevice != string.Empty)
                {
                    using (RegistryKey keyKD = Registry.CurrentUser.OpenSubKey(Path.Combine(REG_WPD_AUTOPLAY_HANDLER_KEY_VISTA, "KnownDevices")))
                    {
                        if (keyKD != null)
                        {
                            String[] wpdPath = epDevice.Split('#');
                            // Same subkey name as in isAutoPlayVista, with the same need for at
                            // least three '#'-separated parts in szPortName.
                            String findStr = "WpdDeviceHandler_USB#" + wpdPath[1] + "#" + wpdPath[2];
                            using (RegistryKey regKey = keyKD.OpenSubKey(findStr))
                            {
                                if (regKey != null)
                                {
                                    eosUtilitySubKey = findStr;
                                    regKey.Close();
                                }
                            }
                            keyKD.Close();
                        }
                    }
                }
                //Change AutoPlay handler for the WPD device
                if (eosUtilitySubKey != string.Empty)
                {
                    // Opened writable. If UserChosenExecuteHandlers is absent, nothing is written
                    // and the result stays false.
                    using (RegistryKey keyUC = Registry.CurrentUser.OpenSubKey(Path.Combine(REG_WPD_AUTOPLAY_HANDLER_KEY_VISTA, "UserChosenExecuteHandlers"), true))
                    {
                        if (keyUC != null)
                        {
                            // CreateSubKey opens the entry or makes it, so a device listed in
                            // KnownDevices without a prior user choice still gets one.
                            using (RegistryKey hkEOSUtility = keyUC.CreateSubKey(eosUtilitySubKey))
                            {
                                if (hkEOSUtility != null)
                                {
                                    if (autoPlay)
                                    {
                                        hkEOSUtility.SetValue(null, "SelnevelEUEventHandler");
                                    }
                                    else
                                    {
                                        // Disabling stores the prompt-each-time handler instead of
                                        // deleting the entry, which isAutoPlayVista then reads as
                                        // not enabled.
                                        hkEOSUtility.SetValue(null, "MSPromptEachTime");
                                    }
                                    ret = true;
                                    hkEOSUtility.Close();
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Checks the Connected event of the class key in HKLM. It finds the subkey named by
        /// DefaultHandler, ignoring case, and returns true when that subkey's Cmdline names the
        /// utility's executable together with /stidevice. Registry errors are swallowed and give
        /// false.
        /// </summary>
        private static bool isAutoPlayXP(EDSDK.EdsDeviceInfo deviceInfo)
        {
            bool ret = false;

            String pnpDev = deviceInfo.szPortName;
            if (pnpDev == string.Empty)
            {
                return ret;
            }

            try
            {
                // Builds the same Class\<port>\Events\Connected path as isAutoPlayVista, but from
                // a literal instead of REG_DEVICE_KEY_VISTA.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Class\" + pnpDev + @"\Events\Connected");
                if (key != null)
                {
                    String defaultHandler = (String)key.GetValue("DefaultHandler");
                    // If DefaultHandler is absent it is null, no subkey name compares equal to it,
                    // and the result stays false.
                    String[] subKeys = key.GetSubKeyNames();

                    foreach (string subKey in subKeys)
                    {
                        if (String.Compare(subKey, defaultHandler, true) == 0)
                        {
                            using (RegistryKey protKey = key.OpenSubKey(subKey))
                            {
                                if (protKey != null)
                                {
                                    String cmdLine = (String)protKey.GetValue("Cmdline");
                                    // Both sides are lower-cased before the search, so the test
                                    // ignores case. A missing Cmdline value is null and is
                                    // skipped.
                                    if (cmdLine != null && cmdLine.ToLower().Contains(@"eos utility.exe") && cmdLine.ToLower().Contains(@"/stidevice"))
                                    {
                                        ret = true;
                                    }
                                    protKey.Close();
                                }
                            }
                        }
                    }
                    key.Close();
                }
            }
            catch
            {
                //Nothing to do here
            }

            return ret;
        }

        /// <summary>
        /// Looks up the utility's registered program entry under the still image proxy event key.
        /// It then asks the WIA device manager to bind the device-connected event for this port
        /// either to that program or to the default handler class.
        /// </summary>
        private static bool setAutoPlayHandlerXP(EDSDK.EdsDeviceInfo deviceInfo, bool autoPlay)
        {
            String pnpDev = string.Empty;
            String cmdLine = string.Empty;
            String description = string.Empty;
            String icon = string.Empty;
            String name = string.Empty;

            bool ret = true;

            pnpDev = deviceInfo.szPortName;
            if (pnpDev == string.Empty)
            {
                ret = false;
            }

            if (ret)
            {
                // Searches every program registered for the connected event for one whose Cmdline
                // names the utility's executable with /stidevice, and copies its Cmdline, Desc,
                // Icon and Name for the registration.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(REG_STI_PROXY_EVENT_KEY);
                if (key != null)
                {
                    String[] subKeys = key.GetSubKeyNames();

                    foreach (string subKey in subKeys)
                    {
                        RegistryKey protKey = key.OpenSubKey(subKey);
                        if (protKey != null)
                        {
                            String tmpCmdLine = (String)protKey.GetValue("Cmdline");
                            String tmpDescription = (String)protKey.GetValue("Desc");
                            String tmpIcon = (String)protKey.GetValue("Icon");
                            String tmpName = (String)protKey.GetValue("Name");
                            protKey.Close();

                            // The match requires autoPlay, so when disabling, the loop copies
                            // nothing. If no entry matches while enabling, the strings stay empty
                            // and the registration below still runs with them.
                            if (autoPlay && tmpCmdLine != null && tmpCmdLine.ToLower().Contains(@"eos utility.exe") && tmpCmdLine.ToLower().Contains(@"/stidevice"))
                            {
                                cmdLine = tmpCmdLine;
                                description = tmpDescription;
                                icon = tmpIcon;
                                name = tmpName;
                                break;
                            }
                        }
                    }
                    key.Close();
                }
            }

            if (ret)
            {
                try
                {
                    // The WIA device manager is created late-bound from its CLSID. The null check
                    // below skips registration when no type is obtained.
                    Guid CLSID_WiaDevMgr = new Guid(0xA1F4E726, 0x8CF1, 0x11D1, 0xBF, 0x92, 0x00, 0x60, 0x08, 0x1E, 0xD8, 0x11);
                    Type type = null;
                    object objDevMgr = null;
                    IWiaDevMgr iWiaDevMgr;

                    type = Type.GetTypeFromCLSID(CLSID_WiaDevMgr);

                    if (type != null)
                    {
                        objDevMgr = Activator.CreateInstance(type);
                        // The cast performs a QueryInterface for IWiaDevMgr; if it fails, the
                        // InvalidCastException is caught by the empty catch below.
                        iWiaDevMgr = (IWiaDevMgr)objDevMgr;
                        objDevMgr = null;

                        Guid EVENT_DEVICE_CONNECTED = new Guid(0xA28BBADE, 0x64B6, 0x11D2, 0xA2, 0x31, 0x00, 0xC0, 0x4F, 0xA3, 0x18, 0x09);

                        if (autoPlay)
                        {
                            // The returned int is compared with 0, the success HRESULT, and stored
                            // in ret.
                            ret = iWiaDevMgr.RegisterEventCallbackProgram(4, pnpDev, ref EVENT_DEVICE_CONNECTED, cmdLine, name, description, icon) == 0;
                            ret = iWiaDevMgr.RegisterEventCallbackProgram(4, pnpDev, ref EVENT_DEVICE_CONNECTED, cmdLine, name, description, icon) == 0;
                        }
                        else
                        {
                            // Disabling binds the event to the class identified by
                            // PWIA_DefaultHandler, passing null for name, description and icon.
                            Guid PWIA_DefaultHandler = new Guid(0x5F4BAAD0, 0x4D59, 0x4FCD, 0xB2, 0x13, 0x78, 0x3C, 0xE7, 0xA9, 0x2F, 0x22);
                            ret = iWiaDevMgr.RegisterEventCallbackCLSID(4, pnpDev, ref EVENT_DEVICE_CONNECTED, ref PWIA_DefaultHandler, null, null, null) == 0;
                        }
                    }
                }
                catch
                {
                    //Nothing to do here
                }
            }
            return ret;
        }

        /// <summary>
        /// Public form of getWindowsName, recomputed on each read.
        /// </summary>
        public static String WindowsName
        {
            get { return getWindowsName(); }
        }

        /// <summary>
        /// Maps Environment.OSVersion to a display name by platform and major/minor version; for
        /// example, Win32NT 5.1 gives Windows XP and 6.1 gives Windows 7. Any combination not
        /// listed, such as NT 6.2 or another platform, returns an empty string, which the
        /// dispatchers above treat as unsupported.
        /// </summary>
        private static String getWindowsName()
        {
            OperatingSystem OSInfo = Environment.OSVersion;
            string WindowsName = string.Empty;

            switch (OSInfo.Platform)
            {
                case PlatformID.Win32Windows:
                    // The 9x family is named only for major version 4 with minor 0, 10 or 90, and
                    // none of these names has an AutoPlay helper above.
                    if (OSInfo.Version.Major == 4)
                    {
                        switch (OSInfo.Version.Minor)
                        {
                            case 0:
                                WindowsName = "Windows 95";
                                break;
                            case 10:
                                WindowsName = "Windows 98";
                                break;
                            case 90:
                                WindowsName = "Windows Me";
                                break;
                        }
                    }
                    break;

                case PlatformID.Win32NT:
                    if (OSInfo.Version.Major == 4)
                    {
                        WindowsName = "Windows NT 4.0";
                    }
                    else if (OSInfo.Version.Major == 5)
                    {
                        switch (OSInfo.Version.Minor)
                        {
                            case 0:
                                WindowsName = "Windows 2000";
                                break;
                            case 1:
                                WindowsName = "Windows XP";
                                break;
                            case 2:
                                WindowsName = "Windows Server 2003";
                                break;
                        }
                    }
                    else if (OSInfo.Version.Major == 6)
                    {
                        switch (OSInfo.Version.Minor)
                        {
                            case 0:
                                WindowsName = "Windows Vista";
                                break;
                            case 1:
                                WindowsName = "Windows 7";
                                break;
                        }
                    }
                    break;
            }
            return WindowsName;
        }

    }
}
