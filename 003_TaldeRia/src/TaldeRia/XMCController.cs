using System;
using System.Reflection;
using System.Text;
using System.IO;
using Microsoft.VisualBasic.ApplicationServices;
using MELRITOR;

namespace TaldeRia
{

    #region CLASS

    /// <summary>
    /// ODSDK methods packing class
    /// </summary>
    class XMCController
    {



        /// <summary>
        /// Function Name	XMCController
        /// Input		None
        /// Output       None
        /// Description : The constructor of XMCController class.
        /// </summary>
        public XMCController()
        {
            // Every slot starts as an empty string, and the view builders test for "" to tell a
            // filled slot from an unused one. So nothing in these arrays is left null.
            m_xmcAttribute = 0;
            m_userCount = 0;
            m_userAttribute = new uint[MAX_REGIST_USER];
            m_userName = new String[MAX_REGIST_USER];
            m_cameraCount = 0;
            m_cameraModelID = new String[MAX_REGIST_CAMERA];
            m_cameraModelName = new String[MAX_REGIST_CAMERA];
            m_cameraBodyID = new String[MAX_REGIST_CAMERA];
            m_cameraDescription = new String[MAX_REGIST_CAMERA];
            m_userData = new String[USER_ELEMENTS];
            m_cameraData = new String[CAMERA_ELEMENTS];
            // Ten user slots and ten camera slots are set up here, and GetUserAllData and
            // GetCameraAllData write into them by index. A card that reports more than ten entries
            // would index past the end.
            for (Int32 i = 0; i < MAX_REGIST_USER; i++)
            {
                // An unused user slot carries the not-registered attribute. MakeUserView then sets
                // no attribute text for it.
                m_userAttribute[i] = (uint)XmcAttribute.kXMCAttribute_XmcNoRegist;
                m_userName[i] = "";
            }
            for (Int32 i = 0; i < MAX_REGIST_CAMERA; i++)
            {
                m_cameraModelID[i] = "";
                m_cameraModelName[i] = "";
                m_cameraBodyID[i] = "";
                m_cameraDescription[i] = "";
            }
            for (Int32 i = 0; i < USER_ELEMENTS; i++)
            {
                m_userData[i] = "";
            }
            for (Int32 i = 0; i < CAMERA_ELEMENTS; i++)
            {
                m_cameraData[i] = "";
            }

            //Applet information
            m_appletData = new String[m_appletElement];
            for (Int32 i = 0; i < m_appletElement; i++)
            {
                m_appletData[i] = "";
            }

            // The delegate is kept in a field for the life of the controller. The native layer
            // holds only a function pointer, so a delegate created inline could be
            // garbage-collected while the card is still calling back into it.
            progressCallback = new EDSDKOriginal.EdsProgressCallback(ProgressFunc);
        }

        #region Properties

        /// <summary>
        /// Function Name	DeviceRef
        /// Input		None
        /// Output       IntPtr
        /// Description : The set method for deviceRef.
        /// </summary>
        public IntPtr DeviceRef
        {
            set { xmc_deviceRef = value; }
            get { return xmc_deviceRef; }
        }

        /// <summary>
        /// Function Name	AppletType
        /// Input		None
        /// Output       Applet type
        /// Description : The get method for appletType.
        /// </summary>
        public EDSDK.EdsSecAppletType AppletType
        {
            get { return xmc_appletType; }
        }

        /// <summary>
        /// Function Name	ValidConnection
        /// Input		None
        /// Output       true or false
        /// Description : The set method for valid connection with a device.
        /// </summary>
        public Boolean ValidConnection
        {
            // Clearing the connection flag also resets the applet type to Unknown. The AppletType
            // property never reports a type for a connection that is no longer valid.
            set
            {
                xmc_validConnection = value;
                if (xmc_validConnection == false)
                {
                    xmc_appletType = EDSDK.EdsSecAppletType.kEdsSecAppletType_Unknown;
                }
            }
            get { return xmc_validConnection; }

        }

        /// <summary>
        /// Function Name	FileName
        /// Input		None
        /// Output       None
        /// Description : The set method for file name.
        /// </summary>
        public String FileName
        {
            set { m_FileName = value; }
            get { return m_FileName; }
        }

        /// <summary>
        /// Function Name	Password
        /// Input		None
        /// Output       None
        /// Description : The set method for password.
        /// </summary>
        public String Password
        {
            set { m_Password = value; }
            get { return m_Password; }
        }

        /// <summary>
        /// Function Name	Error
        /// Input		None
        /// Output      None
        /// Description : The set method for error.
        /// </summary>
        public UInt32 Error
        {
            set { m_Error = value; }
            get { return m_Error; }
        }


        #endregion


        #region Setting data read method (used to read in the setting file)

        /// <summary>
        /// Function Name	ReadSettingFile2
        /// Input		None		
        /// Output       true or false
        /// Description	Reads the setting file.(Changed from XMC initialization).
        ///</summary>
        public Boolean ReadSettingFile2()
        {
            // The ini file is found next to the executable by cutting the path at
            // "TaldeRia.exe". If the assembly is renamed, LastIndexOf returns -1 and
            // Substring throws.
            string appPath = Assembly.GetExecutingAssembly().Location;
            String iniPath = appPath.Substring(0, appPath.LastIndexOf("TaldeRia.exe"));
            iniPath = iniPath + "TaldeRia.ini";
            // The element count sets the size of the model tables. If it is zero or missing, this
            // returns false before any table is allocated, and the tables stay null.
            m_reference_modelIDElement = IniFileHandler.GetPrivateProfileInt("ModelInfo", "element", 0, iniPath);
            if (m_reference_modelIDElement == 0) return false;
            m_reference_modelID = new uint[m_reference_modelIDElement];
            m_reference_modelName = new String[m_reference_modelIDElement];
            // One 1024-character buffer is reused for every key, so a longer value comes back cut
            // short.
            StringBuilder stuff = new StringBuilder(1024);
            //Reads the data from the setting file for each model to be introduced.
            for (int i = 1; i <= m_reference_modelIDElement; i++)
            {
                IniFileHandler.GetPrivateProfileString("ModelName", "key" + i.ToString(),
                "", stuff, (uint)stuff.Capacity, iniPath);
                // An empty name or code stops the load at that entry. Any slots already filled
                // keep their values, but the method still returns false.
                if (stuff.ToString() == "") return false;
                m_reference_modelName[i - 1] = stuff.ToString();
                IniFileHandler.GetPrivateProfileString("ModelCode", "key" + i.ToString(),
                "", stuff, (uint)stuff.Capacity, iniPath);
                if (stuff.ToString() == "") return false;
                // Convert.ToUInt32 throws on text that is not a number or is out of range, and
                // this method does not catch it.
                m_reference_modelID[i - 1] = Convert.ToUInt32(stuff.ToString());
            }
            return true;
        }

        #endregion



        #region Common TModelMgmt method
        // Delegate for processing a file read delegate
        private delegate void ThreadDelegate(XMCController inContext);
        /// <summary>
        /// Function Name	ProgressFunc
        /// Input		None
        /// Output       None
        /// Description : The set method for progress.
        /// </summary>
        public uint ProgressFunc(UInt32 inPercent, IntPtr inContext, ref bool outCancel)
        {
            // This runs on the SDK's thread, not the UI thread. A GUI handler must marshal its
            // work back to the UI thread itself.
            if (ProgressEvent != null)
            {
                // Notifies to GUI layer that a callback was issued.
                //（Notifies the fact that indicated rate progress to GUI layer）
                ProgressEvent.Invoke(this, new CallBackArgs(inPercent));
            }

            // Returning 0 tells the SDK the callback succeeded. outCancel is never set, so a
            // running operation is not cancelled from here.
            return 0;
        }

        /// <summary>
        /// Event Name	ProgressFinish
        /// Input		None
        /// Output       None
        /// Description : The set method about the event which is generated when processing of Callback called.
        /// </summary>
        public uint ProgressFinish()
        {
            // This is raised from the background worker once the backup or restore finishes,
            // whatever the result. The caller should read Error to learn how it ended.
            if (ProgressFinishEvent != null)
            {
                // Notifies to GUI layer that a ThreadSaveProc ended.
                ProgressFinishEvent.Invoke(this, new EventArgs());
            }

            return 0;
        }

        /// <summary>
        /// Function Name	XMCDeleteFile
        /// Input		inAppPath : File stored in path
        /// Output       None
        /// Description	Deletes the file.
        ///</summary>
        public void XMCDeleteFile(string inAppPath)
        {
            File.Delete(inAppPath);
        }
        /// <summary>
        /// Function Name	XMCSaveFile
        /// Input		inFileName : Backup file name
        ///				inPassword : Password to be set
        /// Output       None
        /// Description	Backs up XMC.
        ///</summary>
        public uint XMCSaveFile(String inFileName, String inPassword)
        {
            uint error = EDSDKOriginal.EDS_ERR_OK;
            EDSDKOriginal.EdsProgressOption inOption = EDSDKOriginal.EdsProgressOption.Periodically;
            IntPtr inContext = System.IntPtr.Zero;

            // The callback is registered before the worker starts, so progress from the backup can
            // reach ProgressFunc. A registration failure is returned to the caller, but the backup
            // is started anyway.
            error = EDSDK.EdsSecSetProgressCallback(xmc_deviceRef, progressCallback, inOption, inContext);

            // The file name and password are passed to the worker through fields. Calling this
            // again before the worker reads them would overwrite them.
            m_FileName = inFileName;
            m_Password = inPassword;
            XMCController.ThreadDelegate thread_delegate = new XMCController.ThreadDelegate(ThreadSaveProc);
            // BeginInvoke runs the backup on a thread-pool thread and returns at once. The result
            // comes later through ProgressFinishEvent and Error, and EndInvoke is never called.
            thread_delegate.BeginInvoke(this, null, null);

            return error;
        }
        /// <summary>
        /// Function Name	ThreadSaveProc
        /// Input		inContext : XMCController
        /// Output       None
        /// Description	The proceduree for writing a data.
        ///</summary>
        static private void ThreadSaveProc(XMCController inContext)
        {
            XMCController my = (XMCController)inContext; ;
            IntPtr stream = System.IntPtr.Zero;
            // CreateAlways replaces any file already at this path. The error from creating the
            // stream is overwritten by the next call.
            uint error = EDSDKOriginal.EdsCreateFileStream(my.FileName, EDSDKOriginal.EdsFileCreateDisposition.CreateAlways, EDSDKOriginal.EdsAccess.Write, out stream);

            error = EDSDK.EdsSecBackupLogicalXMC(my.DeviceRef, 0, my.Password, stream);
            // Error holds only the backup result, and it is written before ProgressFinish so that
            // finish handlers see it.
            my.Error = error;

            // The stream is released before the finish notice, so the file is closed by the time
            // the GUI reacts.
            EDSDKOriginal.EdsRelease(stream);
            my.ProgressFinish();
        }

        #endregion



        #region Saved method

        /// <summary>
        /// Function Name	XMCLoadFile
        /// Input		inFileName : File name during restoration
        ///				inPassword : Password to be set
        /// Output       None
        /// Description	Restores XMC.
        ///</summary>
        public uint XMCLoadFile(String inFileName, String inPassword)
        {
            uint error = EDSDKOriginal.EDS_ERR_OK;
            EDSDKOriginal.EdsProgressOption inOption = EDSDKOriginal.EdsProgressOption.Periodically;
            IntPtr inContext = System.IntPtr.Zero;

            // This follows the same order as XMCSaveFile: register progress, store the inputs,
            // then start the worker on the thread pool.
            error = EDSDK.EdsSecSetProgressCallback(xmc_deviceRef, progressCallback, inOption, inContext);

            m_FileName = inFileName;
            m_Password = inPassword;
            XMCController.ThreadDelegate thread_delegate = new XMCController.ThreadDelegate(ThreadLoadProc);
            thread_delegate.BeginInvoke(this, null, null);

            return error;
        }

        /// <summary>
        /// Function Name	ThreadLoadProc
        /// Input		inContext : XMCController
        /// Output       None
        /// Description	The proceduree for reading a data.
        ///</summary>
        static private void ThreadLoadProc(XMCController inContext)
        {
            XMCController my = (XMCController)inContext; ;
            IntPtr stream = System.IntPtr.Zero;
            // OpenExisting requires the backup file to exist already. That open error is
            // overwritten, so only the restore result ends up in Error.
            uint error = EDSDKOriginal.EdsCreateFileStream(my.FileName, EDSDKOriginal.EdsFileCreateDisposition.OpenExisting, EDSDKOriginal.EdsAccess.Read, out stream);

            error = EDSDK.EdsSecRestoreLogicalXMC(my.DeviceRef, 0, my.Password, stream);
            my.Error = error;

            EDSDKOriginal.EdsRelease(stream);
            my.ProgressFinish();
        }

        #endregion


        #region method
        /// <summary>
        /// Function Name	ConnectApplet
        /// Input		verify_flag : Performs the DVK checkup when not 0
        /// Output       uint
        /// Description	Starts the acceptance from Applet for using and is provided when it checks whether it has been accepted (but sometimes 0x000000000 that the provided one is intentionally not done)
        ///				Obtains XMC information etc. from the device through ODSDK Module.
        ///</summary>
        public UInt32 ConnectApplet(UInt32 verify_flag)
        {
            //Skips the checkup if it is connected.
            if (xmc_validConnection == true)
            {
                return EDSDKOriginal.EDS_ERR_OK;
            }
            UInt32 error = EDSDKOriginal.EDS_ERR_OK;
            //The type for suitable type including establishing the default (OSK_APPLET)
            EDSDK.EdsSecAppletType temp_EdsSecAppletType = EDSDK.EdsSecAppletType.kEdsSecAppletType_OSKApplet;

            //Checks if the device is existing on the destination of connection.
            UInt32 deviceCount;
            // The device count is read only to check that the SDK call succeeds. The count itself
            // is not checked.
            error = EDSDK.EdsSecGetDeviceCount(out deviceCount);
            if (error != EDSDKOriginal.EDS_ERR_OK)
            {
                return error;
            }

            //If the handle of existing device is NULL, needs to obtain the handle of the device.
            if (xmc_deviceRef == System.IntPtr.Zero)
            {
                // The device handle is created only once, always for device number 0, and is
                // reused while it stays non-zero.
                const UInt32 SEC_DEVICE_NO = 0;
                error = EDSDK.EdsSecCreateDevice(SEC_DEVICE_NO, out xmc_deviceRef);
            }


            //Connects if it exist on the device connected to the handle obtained from there.
            if (error == EDSDKOriginal.EDS_ERR_OK)
            {
                error = EDSDK.EdsSecConnect(xmc_deviceRef);
            }

            //It mainly checks the symbol of Applet.
            EDSDK.EdsSecCardInfo secCardInfo;
            // Card info is requested even if creating or connecting failed, because this call
            // overwrites the earlier error. The serial number is padded with zeros to 10 digits,
            // so 12345 becomes "0000012345".
            error = EDSDK.EdsSecGetCardInfo(xmc_deviceRef, out secCardInfo);
            xmc_cardSerialNumber = String.Format("{0:D10}", secCardInfo.cardSerialNumber);
            if (error == EDSDKOriginal.EDS_ERR_OK)
            {
                // The OSK applet is tried first. Only if selecting it fails is the DVK
                // verification applet tried, and if that fails too its error is returned.
                error = EDSDK.EdsSecSelectApplet(xmc_deviceRef, EDSDK.EdsSecAppletType.kEdsSecAppletType_OSKApplet);
                if (error == EDSDKOriginal.EDS_ERR_OK)
                {
                    temp_EdsSecAppletType = EDSDK.EdsSecAppletType.kEdsSecAppletType_OSKApplet;
                }

                if (error != EDSDKOriginal.EDS_ERR_OK)
                {
                    error = EDSDK.EdsSecSelectApplet(xmc_deviceRef, EDSDK.EdsSecAppletType.kEdsSecAppletType_DVKVerification);
                    if (error == EDSDKOriginal.EDS_ERR_OK)
                    {
                        temp_EdsSecAppletType = EDSDK.EdsSecAppletType.kEdsSecAppletType_DVKVerification;
                    }
                    else
                    {

                        return (error);
                    }
                }
            }
            //If the applet could not be identified, returns the error.
            if (error != EDSDKOriginal.EDS_ERR_OK)
            {
                return error;
            }


            //Performs DVK received checkup through Applet if requested.
            if (verify_flag != 0)
            {

                //Device verification key (placeholder)
                byte[] secDVK = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                if (error == EDSDKOriginal.EDS_ERR_OK)
                {
                    error = EDSDK.EdsSecAuthentication(xmc_deviceRef, secDVK, 8);
                    if (error == EDSDKOriginal.EDS_ERR_OK)
                    {
                        // The connection counts as valid, and the applet type is published, only
                        // after authentication succeeds.
                        xmc_validConnection = true;
                        xmc_appletType = temp_EdsSecAppletType;
                    }
                }
            }

            return error;
        }

        /// <summary>
        /// Function Name	DisconnectApplet
        /// Input		none
        /// Output       uint
        /// Description	Releases the function of Applet, stops connection and completes ODSDK Module at last.
        ///</summary>
        public UInt32 DisconnectApplet()
        {
            UInt32 error = EDSDKOriginal.EDS_ERR_OK;

            // Disconnect is called even when the handle is zero. The handle is released and the
            // state reset only when a handle exists, so a second call makes no further release.
            EDSDK.EdsSecDisconnect(xmc_deviceRef);
            //Completes when the handle of the device already exists.
            if (xmc_deviceRef != System.IntPtr.Zero)
            {
                EDSDK.EdsSecReleaseDevice(xmc_deviceRef);
                //Confirmed the release of the entity by transferring NULL.
                xmc_deviceRef = System.IntPtr.Zero;
                xmc_validConnection = false;
            }

            return error;
        }

        /// <summary>
        /// Function Name	InitXMC
        /// Input		none
        /// Output       uint
        /// Description	Start Initialization of XMC (This is not an API function from XMC but an API function for temporary user name 「manual」）
        ///</summary>
        public uint InitXMC()
        {
            // Initialization always targets logical XMC 0, the same index used for backup,
            // restore, activation and info.
            uint error = EDSDK.EdsSecInitializeXMC(xmc_deviceRef, 0);

            return error;


        }

        /// <summary>
        /// Function Name	Connect
        /// Input		none
        /// Output       uint
        /// Description	Checks the existence of the applet by getting information about it.
        ///</summary>
        public uint Connect()
        {
            //The checkup of existence of applet is performed indirectly by getting information about applet.
            //If getting information about applet has been complete properly, it means that the applet exists.
            //When it is not completed -> It usually does not complete the connection by the way of causes which does not recognize the arrangement of user data but does not establish the information store region for applet.
            EDSDK.EdsSecAppletInfo pSecAppletInfo;

            uint error = EDSDK.EdsSecGetAppletInfo(xmc_deviceRef, out pSecAppletInfo);
            // An applet version of 0 is taken to mean no applet. The fixed code 0x85 is returned
            // instead of the SDK error.
            if (pSecAppletInfo.appletVersion == 0)
            {
                return 0x85;
            }
            else
            {
                return error;
            }
        }

        /// <summary>
        /// Function Name	GetXMCAppletInfo
        /// Input		none
        /// Output       uint
        /// Description	It gets Applet version and store it onto the local memory for preserving applet information such as the version etc.(used with MakeAppletView for sending it to GUI)
        ///</summary>
        public uint GetXMCAppletInfo()
        {
            xmc_appletVersion = "";
            xmc_appletID = "";
            EDSDK.EdsSecAppletInfo pSecAppletInfo;

            uint error = EDSDK.EdsSecGetAppletInfo(xmc_deviceRef, out pSecAppletInfo);

            //Stores the Applet version by switching a byte order.
            byte[] tmp_version = BitConverter.GetBytes(pSecAppletInfo.appletVersion);
            Array.Reverse(tmp_version);
            foreach (byte wk_b in tmp_version)
            {
                xmc_appletVersion += String.Format("{0:X2}", wk_b);
            }
            //Applet ID data is stored as it is.
            foreach (byte wk_b in pSecAppletInfo.appletID)
            {
                xmc_appletID += String.Format("{0:X2}", wk_b);
            }
            xmc_appletType2 = pSecAppletInfo.appletType;

            return error;
        }

        /// <summary>
        /// Function Name	MakeAppletView
        /// Input		none
        /// Output       String[]
        /// Description	It is read based on the import order required from various sections when establishing the information of the user
        ///				It is sent to the work memory for further input-output control.
        ///</summary>
        public String[] MakeAppletView()
        {
            //Applet IDIf is in there, it will show applet ID and version. 
            //If not, make an empty report view-like.
            if (xmc_appletID != "")
            {
                m_appletData[0] = xmc_appletID;
                m_appletData[1] = xmc_appletVersion;
            }
            else
            {
                m_appletData[0] = "";
                m_appletData[1] = "";
            }
            return m_appletData;
        }

        /// <summary>
        /// Function Name	ActivateXMC
        /// Input		l_user : Login user ID
        ///				l_pass : Login passward
        /// Output       uint
        /// Description	Logon to the device and activates XMC with your account information.
        ///</summary>
        public uint ActivateXMC(string l_user, string l_pass)
        {
            EDSDK.EdsSecUserInfo userinfo;
            userinfo.userName = l_user;
            // The activating account is always registered as Admin.
            userinfo.userAttribute = (UInt32)EDSDK.EdsSecUserAttributes.kEdsSecSecUserAttr_Administrator;

            UInt32 error = EDSDK.EdsSecActivateXMC(xmc_deviceRef, 0, userinfo, l_pass);

            return error;
        }


        /// <summary>
        /// Function Name	GetXMCID
        /// Input		None
        /// Output       uint
        /// Description	XMCID is obtained.
        ///</summary>
        public uint GetXMCID()
        {
            EDSDK.EdsSecXMCInfo xmcInfo;
            uint error = EDSDK.EdsSecGetXMCInfo(xmc_deviceRef, 0, out xmcInfo);

            m_xmcID = xmcInfo.XMCID;

            // An XMC ID of 0 is read as not active. If the call fails, the attribute is still set
            // from whatever ID came back.
            if (m_xmcID != 0)
            {
                m_xmcAttribute = (UInt32)XmcAttribute.kXMCAttribute_XmcIsActive;
            }
            else
            {
                m_xmcAttribute = (UInt32)XmcAttribute.kXMCAttribute_XmcNotActive;
            }
            return error;
        }


        /// <summary>
        /// Function Name	AuthUserData
        /// Input		l_userName : User name
        ///				l_userPass : User password
        /// Output       uint
        /// Description	User authorization
        ///</summary>
        public uint AuthUserData(String l_userName, String l_userPass)
        {
            UInt32 login_Attribute = 0;

            uint error = EDSDK.EdsSecUserLogin(xmc_deviceRef, l_userName, l_userPass, out login_Attribute);
            // The login attribute is stored even when login fails, so it must not be trusted
            // without checking the error.
            m_loginAttribute = login_Attribute;

            return error;
        }
        /// <summary>
        /// Function Name	Logout
        /// Input		None
        /// Output       uint
        /// Description	Exits device system.
        ///</summary>
        public uint Logout()
        {
            uint error = EDSDK.EdsSecUserLogout(xmc_deviceRef);
            return error;
        }
        /// <summary>
        /// Function Name	GetUserAllData
        /// Input		None
        /// Output       uint
        /// Description	All user name lists are obtained.
        ///</summary>
        public uint GetUserAllData()
        {
            EDSDK.EdsSecUserInfo userInfo;

            UInt32 userCount = 0;
            uint error = EDSDK.EdsSecGetRegisteredUserCount(xmc_deviceRef, out userCount);
            if (error != EDSDKOriginal.EDS_ERR_OK) return error;

            m_userCount = userCount;

            // Slots are filled from 0 up to the count. Slots past a smaller new count keep old
            // names until the controller is rebuilt. A count above 10 overruns the arrays.
            for (UInt32 index = 0; index < m_userCount; index++)
            {
                error = EDSDK.EdsSecGetRegisteredUserInfo(xmc_deviceRef, index, out userInfo);
                if (error != EDSDKOriginal.EDS_ERR_OK) return error;

                m_userName[index] = userInfo.userName;
                m_userAttribute[index] = userInfo.userAttribute;
            }

            return error;
        }

        /// <summary>
        /// Function Name	SetUserData
        /// Input		l_userName : User name
        ///				l_userPass : User password
        ///				l_userAttribute : User attribute
        /// Output       uint
        /// Description	It registers user with the information given to the device.
        ///</summary>
        public uint SetUserData(String l_userName, String l_userPass, byte l_userAttribute)
        {
            EDSDK.EdsSecUserInfo userInfo;
            userInfo.userName = l_userName;
            userInfo.userAttribute = l_userAttribute;

            uint error = EDSDK.EdsSecRegisterUser(xmc_deviceRef, userInfo, l_userPass);
            if (error == EDSDKOriginal.EDS_ERR_OK)
            {
                // The local count is only bumped here and is not re-read. Deleting a user does not
                // lower it, so call GetUserAllData to bring it back in line with the card.
                m_userCount++;
            }

            return error;

        }
        /// <summary>
        /// Function Name	EditUserData
        /// Input		l_userIndex : User index
        ///				l_userPass : User password
        /// Output       uint
        /// Description	The password of a designated user is updated.
        ///</summary>
        public uint EditUserData(UInt32 l_userIndex, String l_userPass)
        {
            uint error = EDSDK.EdsSecChangeRegisteredUserPassWordWithIndex(xmc_deviceRef, l_userIndex, l_userPass);
            return error;
        }
        /// <summary>
        /// Function Name	DelUserData
        /// Input		l_userIndex : User index
        /// Output       uint
        /// Description	Deletes user data.
        ///</summary>
        public uint DelUserData(UInt32 l_userIndex)
        {
            uint error = EDSDK.EdsSecDeleteRegisteredUser(xmc_deviceRef, l_userIndex);
            return error;
        }

        /// <summary>
        /// Function Name	MakeUserView
        /// Input		l_index : Index for user collection
        /// Output      String[]
        /// Description	Creates User report view.
        ///</summary>
        public String[] MakeUserView(int l_index)
        {
            // An empty name gives blank columns. An attribute that is neither admin nor normal
            // user leaves the previous row's attribute text in place.
            if (m_userName[l_index] != "")
            {
                //Report view data for user
                m_userData[(uint)ElementIdentifier.kElementIdentifier_UserName] = m_userName[l_index];
                if (m_userAttribute[l_index] == (uint)XmcAttribute.kXMCAttribute_RegistAdmin)
                {
                    m_userData[(uint)ElementIdentifier.kElementIdentifier_UserAttribute] = StringTable.A30_DLG_LISTITEM_USER_ADMIN;
                }
                else if (m_userAttribute[l_index] == (uint)XmcAttribute.kXMCAttribute_RegistNormalUser)
                {
                    m_userData[(uint)ElementIdentifier.kElementIdentifier_UserAttribute] = StringTable.A30_DLG_LISTITEM_USER_GENERAL;
                }
            }
            else
            {
                m_userData[(uint)ElementIdentifier.kElementIdentifier_UserName] = "";
                m_userData[(uint)ElementIdentifier.kElementIdentifier_UserAttribute] = "";
            }

            // The same array is returned on every call, so copy each row before building the next
            // one.
            return m_userData;
        }
        /// <summary>
        /// Function Name	GetCameraAllData
        /// Input		None
        /// Output       uint
        /// Description	All camera identification information is obtained.
        ///</summary>
        public uint GetCameraAllData()
        {
            EDSDK.EdsSecCameraInfo cameraInfo;

            UInt32 cameraCount;
            uint error = EDSDK.EdsSecGetRegisteredCameraCount(xmc_deviceRef, out cameraCount);
            if (error != EDSDKOriginal.EDS_ERR_OK) return error;

            m_cameraCount = cameraCount;

            for (UInt32 index = 0; index < m_cameraCount; index++)
            {
                error = EDSDK.EdsSecGetRegisteredCameraInfo(xmc_deviceRef, index, out cameraInfo);
                if (error != EDSDKOriginal.EDS_ERR_OK) return error;

                // The model ID is shown as plain decimal. The body ID is padded with zeros to 10
                // digits.
                m_cameraModelID[index] = Convert.ToString(cameraInfo.modelID);
                m_cameraBodyID[index] = String.Format("{0:D10}", cameraInfo.bodyID); //10 digits of 0 preceeding and numerable
                m_cameraDescription[index] = cameraInfo.szDescription;
                m_cameraModelName[index] = ConvertModelID2Name(cameraInfo.modelID);
            }

            return error;
        }
        /// <summary>
        /// Function Name	SetCameraData
        /// Input		l_modelID : Model ID of camera
        ///				l_bodyID : Camera body ID
        ///				l_szDescription : Camera description
        /// Output       uint
        /// Description	Saves the camera information in the device.
        ///</summary>
        public uint SetCameraData(String l_modelID, String l_bodyID, String l_szDescription)
        {
            EDSDK.EdsSecCameraInfo cameraInfo;
            // Both IDs are parsed as UInt32, and this throws on text that is not a number or is
            // out of range.
            cameraInfo.modelID = Convert.ToUInt32(l_modelID);
            cameraInfo.bodyID = Convert.ToUInt32(l_bodyID);
            cameraInfo.szDescription = l_szDescription;

            uint error = EDSDK.EdsSecRegisterCamera(xmc_deviceRef, cameraInfo);
            if (error == EDSDKOriginal.EDS_ERR_OK)
            {
                // As with users, the local count is only bumped here and has to be refreshed with
                // GetCameraAllData.
                m_cameraCount++;
            }

            return error;
        }
        /// <summary>
        /// Function Name	EditCameraData
        /// Input		l_cameraIndex : Camera index
        ///				l_szDescription : Camera description
        /// Output       uint
        /// Description	Camera information is renewed.
        ///</summary>
        public uint EditCameraData(UInt32 l_cameraIndex, String l_szDescription)
        {
            uint error = EDSDK.EdsSecChangeRegisteredCameraDescription(xmc_deviceRef, l_cameraIndex, l_szDescription);
            return error;
        }
        /// <summary>
        /// Function Name	DelCameraData
        /// Input		l_cameraIndex : Camera index
        /// Output       uint
        /// Description	Deletes the camera information.
        ///</summary>
        public uint DelCameraData(UInt32 l_cameraIndex)
        {
            uint error = EDSDK.EdsSecDeleteRegisteredCamera(xmc_deviceRef, l_cameraIndex);
            return error;
        }

        /// <summary>
        /// Function Name	MakeCameraView
        /// Input		l_Index : Index for camera collection
        /// Output      string[]
        /// Description	Makes the camera identification information view.
        ///</summary>
        public String[] MakeCameraView(int l_Index)
        {

            // A slot is shown only if both the model ID and the body ID are set. The first column
            // holds the model name, not the ID.
            if (m_cameraModelID[l_Index] != "" && m_cameraBodyID[l_Index] != "")
            {
                m_cameraData[(uint)ElementIdentifier.kElementIdentifier_CameraModelID] = m_cameraModelName[l_Index];
                m_cameraData[(uint)ElementIdentifier.kElementIdentifier_CameraBodyID] = m_cameraBodyID[l_Index];
                m_cameraData[(uint)ElementIdentifier.kElementIdentifier_CameraDescription] = m_cameraDescription[l_Index];
            }
            else
            {
                m_cameraData[(uint)ElementIdentifier.kElementIdentifier_CameraModelID] = "";
                m_cameraData[(uint)ElementIdentifier.kElementIdentifier_CameraBodyID] = "";
                m_cameraData[(uint)ElementIdentifier.kElementIdentifier_CameraDescription] = "";
            }

            return m_cameraData;
        }
        #endregion

        #region support method


        /// <summary>
        /// Function Name	ConvertModelID2Name
        /// Input		l_modelID : Model ID of camera
        /// Output       model name string
        /// Description	It exchanges (Convert) ModelIDs with Model names.
        ///</summary>
        public string ConvertModelID2Name(UInt32 l_modelID)
        {
            string tmp_str = "";
            // The result is "Unknown Camera" when no entry matches. It is an empty string when no
            // models were loaded.
            for (int i = 0; i < m_reference_modelIDElement; i++)
            {
                //If a match is found, the model name is returned; if there is no match, "Unknown Camera" is returned.
                if (l_modelID == m_reference_modelID[i])
                {
                    tmp_str = m_reference_modelName[i];
                    break;
                }
                else
                {
                    tmp_str = "Unknown Camera";
                }
            }
            return tmp_str;
        }
        /// <summary>
        /// Function Name	ConvertModelIndex2ID
        /// Input		l_index : Index of camera model
        /// Output       model code
        /// Description	Camera model index number is exchanged(Convert) for model code.
        ///</summary>
        public uint ConvertModelIndex2ID(UInt32 l_index)
        {
            // This throws if the index is at or past the loaded model count, or if the model
            // tables were never loaded.
            uint l_ModelCode = m_reference_modelID[l_index];

            return l_ModelCode;
        }
        #endregion
        #region FIELD

        //XMC main information and its preservation regions.
        /// <summary>
        /// How many XMC information entries?
        /// </summary>
        public uint m_reference_modelIDElement;
        /// <summary>
        /// 12. Copies from TaldeRia.ini
        /// </summary>
        public uint[] m_reference_modelID;//
        /// <summary>
        /// 12. Copies from TaldeRia.ini
        /// </summary>
        public String[] m_reference_modelName;//

        public const uint EDS_ERR_OK = EDSDKOriginal.EDS_ERR_OK;
        /// <summary>
        /// GetXMCID and InitXMC get this from a card in its initial (not activated) state.
        /// </summary>
        public const uint ODS_ERR_XMC_ALREADY_INITIALIZED = EDSDK.EDS_ERR_XMC_NOT_ACTIVATED;
        /// <summary>
        /// AuthUserData gets this for a wrong user name or password.
        /// </summary>
        public const uint ODS_ERR_XMC_NOT_AUTHORIZED = EDSDK.EDS_ERR_USER_LOGIN;
        /// <summary>
        /// Passed to ConnectApplet as its verify_flag, so the connection is authenticated.
        /// </summary>
        public const uint XMC_SlotNumber1 = 1;
        // Values of m_xmcAttribute, set by GetXMCID.
        public const uint XMCATTRIBUTE_INIT_MODE = (uint)XmcAttribute.kXMCAttribute_XmcNotActive;
        public const uint XMCATTRIBUTE_AUTH_MODE = (uint)XmcAttribute.kXMCAttribute_XmcIsActive;
        // Values of m_loginAttribute: the card reports the attribute of the user who logged on.
        // The administrator may use this program; a general user's logon needs an administrator.
        public const uint XMCLOGINATTRIBUTE_USER_LOGON = (uint)EDSDK.EdsSecUserAttributes.kEdsSecSecUserAttr_Administrator;
        public const uint XMCLOGINATTRIBUTE_ADMIN_LOGON = (uint)EDSDK.EdsSecUserAttributes.kEdsSecSecUserAttr_User;
        // Checks made by AppController.CheckUserInfo: a new user (NORMAL), the wizard's general
        // user (LIMIT), a new password only (PASSWORD_ONLY).
        public const uint USER_DIALOG_FLAG_NORMAL = 0;
        public const uint USER_DIALOG_FLAG_LIMIT = 1;
        public const uint USER_DIALOG_FLAG_PASSWORD_ONLY = 2;
        // Checks made by AppController.CheckCameraInfo: a new camera from the menu (NORMAL) or the
        // wizard (LIMIT), a new description only (PASSWORD_ONLY).
        public const uint CAMERA_DIALOG_FLAG_NORMAL = 0;
        public const uint CAMERA_DIALOG_FLAG_LIMIT = 1;
        public const uint CAMERA_DIALOG_FLAG_PASSWORD_ONLY = 2;

        private const UInt32 MAX_REGIST_USER = 10;
        private const UInt32 MAX_REGIST_CAMERA = 10;
        private const UInt32 USER_ELEMENTS = 2;
        private const UInt32 CAMERA_ELEMENTS = 3;

        public UInt32 m_xmcAttribute;
        public UInt32 m_xmcID;
        public UInt32 m_loginAttribute;

        public UInt32 m_userCount;
        public UInt32[] m_userAttribute;
        public String[] m_userName;

        public UInt32 m_cameraCount;
        public String[] m_cameraModelID;
        public String[] m_cameraModelName;
        public String[] m_cameraBodyID;
        public String[] m_cameraDescription;

        //User information and its preservation region.
        private String[] m_userData;
        //Camera information and its preservation region.
        private String[] m_cameraData;

        //This flag indicates whether hand was shaken with the device or not.
        private Boolean xmc_validConnection = false;
        //The symbol of device is found during Provided Service
        private EDSDK.EdsSecAppletType xmc_appletType = EDSDK.EdsSecAppletType.kEdsSecAppletType_Unknown;

        //Device handle has been issued by the device itself
        private IntPtr xmc_deviceRef = System.IntPtr.Zero;
        //This is the memory region for the card serial number.
        public String xmc_cardSerialNumber;

        //Applet information and its memory region.
        public String xmc_appletID; //ID
        public String xmc_appletVersion; //Version
        public EDSDK.EdsSecAppletType xmc_appletType2; // Provided type
        private String[] m_appletData; //Memory region to save
        /// <summary>
        /// This must stay at 2 or more, because MakeAppletView writes to indexes 0 and 1.
        /// </summary>
        private UInt32 m_appletElement = 2;

        //Instance of delegate method procedure for variable filing data
        public CallBackHandler ProgressEvent;
        /// <summary>
        /// This field keeps the native progress delegate alive. See the constructor.
        /// </summary>
        private EDSDKOriginal.EdsProgressCallback progressCallback;
        //Post event about Thread filing done / Delegation entity
        public EventHandler ProgressFinishEvent;

        private String m_FileName;
        private String m_Password;
        private UInt32 m_Error;

        #endregion

    }

    #endregion



    #region ENUM

    /// <summary>
    /// Attributes of a user slot (the card's own user attributes) and of the card itself.
    /// </summary>
    enum XmcAttribute : uint
    {
        kXMCAttribute_XmcNoRegist = 0,
        kXMCAttribute_RegistAdmin = (uint)EDSDK.EdsSecUserAttributes.kEdsSecSecUserAttr_Administrator,
        kXMCAttribute_RegistNormalUser = (uint)EDSDK.EdsSecUserAttributes.kEdsSecSecUserAttr_User,
        kXMCAttribute_XmcNotActive = 3,
        kXMCAttribute_XmcIsActive = 4
    }

    /// <summary>
    /// Column of each value in the rows that MakeUserView and MakeCameraView build.
    /// </summary>
    enum ElementIdentifier : uint
    {
        kElementIdentifier_UserName = 0,
        kElementIdentifier_UserAttribute = 1,
        kElementIdentifier_CameraModelID = 0,
        kElementIdentifier_CameraBodyID = 1,
        kElementIdentifier_CameraDescription = 2
    }

    #endregion

    #region DELEGATE

    /// <summary>
    /// Carries progress percentages from the SDK callback to the GUI.
    /// </summary>
    public delegate void CallBackHandler(object sender, CallBackArgs e);


    public delegate void StartupNextInstanceEventHandler(object sender, StartupNextInstanceEventArgs e);
    #endregion
}
