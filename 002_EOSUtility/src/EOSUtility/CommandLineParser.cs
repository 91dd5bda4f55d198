/*
 * Reads the program's launch arguments to work out which caller started it and to collect the
 * values that caller passes. ParseCmdLine runs three independent checks, one each for the DPP, ZB
 * and STI-event argument shapes. Each check sets launchFrom when it matches, and the fields are
 * filled along the way and read back only through the properties. For an STI launch it also reads
 * the device's registry entry to set the Canon and EOS flags. Until ParseCmdLine is called, every
 * property keeps its default: Single, empty strings, a zero handle and false flags.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace EOSUtility
{
    public class CommandLineParser
    {
        public enum LaunchFrom
        {
            Single,
            STI,
            DPP,
            ZB
        }; 

        /// <summary>
        /// Stays Single when no check matches, for example when the argument array is empty.
        /// </summary>
        private LaunchFrom launchFrom = LaunchFrom.Single;
        private string portName = String.Empty;
        private string saveFolder = String.Empty;
        /// <summary>
        /// Zero unless a /DPPWND value is found; that value is parsed as hexadecimal.
        /// </summary>
        private IntPtr wndHandle = IntPtr.Zero;
        private bool isCanon = false;
        private bool isEOS = false;

        public LaunchFrom From
        {
            get { return launchFrom; }
        }
        public string SaveFolder
        {
            get { return saveFolder; }
        }
        public IntPtr WndHandle
        {
            get { return wndHandle; }
        }
        public string PortName
        {
            get { return portName; }
        }

        public bool IsCanon
        {
            get { return isCanon; }
        }
        public bool IsEOS
        {
            get { return isEOS; }
        }
        /// <summary>
        /// Both flags are set only by the registry check on an STI launch, so this is false for
        /// every other launch kind.
        /// </summary>
        public bool IsSupportCamera
        {
            get { return isCanon == true && isEOS == true; }
        }

        static readonly string REG_STI_CUR_KEY = @"SYSTEM\CurrentControlSet\Control\Class\{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}";

        /// <summary>
        /// The checks run in a fixed order and a later match overwrites an earlier one, so STI wins
        /// over ZB and ZB wins over DPP; for ["/Canon", "/PATH", "D:\x"] both the DPP and ZB checks
        /// match, and From ends up as ZB.
        /// </summary>
        public void ParseCmdLine(string[] cmdLine)
        {
            // Determine the event was from DPP
            if (true == LaunchFromDpp(cmdLine))
            {
                launchFrom = LaunchFrom.DPP;
            }
            // Determine the event was from ZB
            if (true == LaunchFromZb(cmdLine))
            {
                launchFrom = LaunchFrom.ZB;
            }
            // Determine the event was from STI device

            if (true == LaunchFromStiEvent(cmdLine))
            {
                launchFrom = LaunchFrom.STI;
                // Only STI launches get the vendor check, because it needs the device argument;
                // its result is read through IsCanon, IsEOS and IsSupportCamera.
                isSupport(cmdLine);
            }
        }


        // Determines whether the program was launched from DPP with a /PATH argument,
        // and reads the save folder and the /DPPWND window handle.
        private bool LaunchFromDpp(string[] cmdLine)
        {
            bool result = false;
            if (cmdLine.Length > 1)
            {
                // Determines whether the event was from DPP
                for (int i = 0; i < cmdLine.Length; i++)
                {
                    // The flag needs a following argument, so a trailing /PATH is ignored; a later
                    // /PATH overwrites the folder taken from an earlier one.
                    if (String.Compare(cmdLine[i], "/PATH", true) == 0 && cmdLine.Length > i + 1)
                    {
                        // A double quote inside the value marks where the folder ends; the text
                        // after it may carry further switches.
                        int index = cmdLine[i + 1].LastIndexOf('"');
                        if (index >= 0)
                        {
                            saveFolder = cmdLine[i + 1].Substring(0, index);

                            // Example: the value C:\Pics" /DPPWND 1F04 gives saveFolder C:\Pics
                            // and, after splitting on spaces, a handle of 0x1F04.
                            String[] array = cmdLine[i + 1].Split(' ');

                            for (int j = 0; j < array.Length; j++)
                            {
                                if (String.Compare(array[j], "/DPPWND", true) == 0 && array.Length > j + 1)
                                {
                                    // A value that is not valid hexadecimal makes Convert.ToInt64
                                    // throw FormatException, and nothing in this class catches it.
                                    Int64 handle = Convert.ToInt64(array[j + 1], 16);
                                    wndHandle = new IntPtr(handle);

                                    break;
                                }
                            }
                        }
                        else
                        {
                            saveFolder = cmdLine[i + 1];
                        }
                        result = true;
                    }

                    // /DPPWND is also accepted as an argument of its own, apart from /PATH, but on
                    // its own it does not make this a DPP launch.
                    if (String.Compare(cmdLine[i], "/DPPWND", true) == 0 && cmdLine.Length > i + 1)
                    {
                        Int64 handle = Convert.ToInt64(cmdLine[i + 1], 16);
                        wndHandle = new IntPtr(handle);
                    }
                }
            }

            return result;
        }

        private bool LaunchFromZb(string[] cmdLine)
        {
            // Only the first argument counts, and it is matched case-insensitively.
            if ((cmdLine.Length > 0) && (String.Compare(cmdLine[0], "/Canon", true) == 0))
                return true;

            return false;
        }

        // An STI event launches the program with the device and the event as the first two parameters.
        private bool LaunchFromStiEvent(string[] cmdLine)
        {
            if (cmdLine.Length > 1)
            {
                string portPrefix = "/StiDevice:";
                string stiEventPrefix = "/StiEvent:";

                // Both prefixes are matched case-insensitively; the device must be the first
                // argument and the event the second.
                if ((String.Compare(cmdLine[0], 0, portPrefix, 0, portPrefix.Length, true) == 0) &&
                    (String.Compare(cmdLine[1], 0, stiEventPrefix, 0, stiEventPrefix.Length, true) == 0))
                {
                    // Everything after the prefix is kept, so "/StiDevice:XYZ\0002" gives
                    // "XYZ\0002".
                    portName = cmdLine[0].Substring(portPrefix.Length);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The second backslash-separated part of the device argument names the device's subkey
        /// under REG_STI_CUR_KEY, and Vendor and DriverDesc are read from there; for
        /// "/StiDevice:XYZ\0002" that subkey is "0002".
        /// </summary>
        private bool isSupport(string[] cmdLine)
        {
            // Vendor Name or Driver Description starts with 'Canon'.
                string stiDevInfo = cmdLine[0];


                // Retrieve info from registry key using the port number.
                string[] parts = stiDevInfo.Split('\\');

                if (parts.Length < 2)
                    return false;

                string vendorName = getVendor(parts[1]);
                string driverDesc = getDriverDesc(parts[1]);

                // Without a driver description, both flags stay false.
                if (driverDesc == null)
                    return false;

                // Vendor Name or Driver description startswith 'Canon'
                if ((vendorName == null) || (!vendorName.StartsWith("CANON", true, null)))
                {
                    // When the vendor value is missing or is not Canon, the first five characters
                    // of the driver description take its place, so a description of "Canon XYZ"
                    // still sets isCanon.
                    int nLen = "Canon".Length;
                        vendorName = driverDesc.Length >= nLen ? driverDesc.Substring(0, nLen) : driverDesc;
                }

                if ((vendorName != null) && (vendorName.StartsWith("CANON", true, null)))
                {
                    isCanon = true;
                }

                //Only EOS/EOS-1D based cameras are supported
                if (driverDesc != null)
                {
                    // The match is made on the upper-cased description, so "Canon eos X" passes; a
                    // match sets isCanon too, even when the vendor check above failed.
                    if (driverDesc.ToUpper().Contains("EOS ") || driverDesc.ToUpper().Contains("EOS-"))
                    {
                        isCanon = true;
                        isEOS = true;
                    }
                }

                return isCanon && isEOS;
        }

        private string getVendor(string portNumber)
        {
            string vendor = null;
            // Both lookups return null when the subkey or the value is absent.
            string regPath = Path.Combine(REG_STI_CUR_KEY, portNumber);

            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(regPath))
            {

                if (regKey != null)
                {
                    vendor = (string)regKey.GetValue("Vendor");
                    regKey.Close();
                }
            }

            return vendor;
        }

        private string getDriverDesc(string portNumber)
        {
            string driverDesc = null;
            string regPath = REG_STI_CUR_KEY + "\\" + portNumber;

            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(regPath))
            {
                if (regKey != null)
                {
                    driverDesc = (string)regKey.GetValue("DriverDesc");
                    regKey.Close();
                }
            }

            return driverDesc;
        }

    }
}
