using System;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;

using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// Controller class of Strobo
    /// </summary>
    public partial class StroboController
    {
        /// <summary>
        /// Caches a raw flash setting block and extracts its external-control byte into
        /// bValidWirelessFunction, using a throwaway parser that is loaded with the block under
        /// StroboSettingID; each parser step runs only if the previous one returned EDS_ERR_OK.
        /// </summary>
        protected virtual void UpdateLastStroboSetting(byte[] data)
        {
            // The block is cached before any parsing, so lastStroboSetting holds the new data even
            // when the parser rejects it.
            lastStroboSetting = data;

            // The using block disposes the parser on every exit path, including the early failures
            // below.
            using (CustomFileParser parser = new CustomFileParser())
            {
                UInt32 error = EDSDK.EDS_ERR_OK;
                UInt32 modelID = (UInt32)(cameraController.CameraModel.ModelID);

                // needs to check if the current model supports wireless function for flash
                error = parser.Create(EdsCFParse.TYPE.STB, (int)modelID);
                if(error == EDSDK.EDS_ERR_OK)
                {
                    error = parser.SetProperty(
                        StroboSettingID,
                        0, data);
                }
                // Reset before the read: if Create or SetProperty fails, the GetProperty call is
                // skipped and the flag stays 0 instead of keeping the value from an earlier block.
                bValidWirelessFunction = 0;
                if(error == EDSDK.EDS_ERR_OK)
                {
                    error = parser.GetProperty(
                        (UInt32)(EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_CONTROL),
                        0, out bValidWirelessFunction);
                }
            }
        }

        /// <summary>
        /// Only caches the wireless block; unlike UpdateLastStroboSetting, nothing is parsed or
        /// derived from it here.
        /// </summary>
        protected virtual void UpdateLastWirelessSetting(byte[] data)
        {
            lastWirelessSetting = data;
        }

        /// <summary>
        /// invoked when a property has been changed by a remote control
        /// </summary>
        protected virtual void propertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// show a warning message
        /// </summary>
        protected virtual void notifiedWarning(object sender, WarningEventArgs e)
        {
        }


        /// <summary>
        /// execute the next phase according to the current Phase
        /// </summary>
        protected virtual void ExecuteNextPhase(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// perform an operation relating to explicitly specified strobo or its wireless setting
        /// </summary>
        protected virtual void FireStoroboSettingAction(CustomFileParser parser,
                                                        UInt32 propID,
                                                        EdsCFParse.EdsStroboSettingStatus status,
                                                        Phase nextPhase,
                                                        System.AsyncCallback callback)
        {
            // Stored before the request goes out, so any handler reacting to the "setproperty"
            // result can read which phase should follow this action.
            this.nextStroboSettingPhase = nextPhase;

            int numElements = 0;
            EDSDK.EdsDataType eType;

            // numElements reported for the block property gives the size that is sent with the
            // request below.
            parser.GetPropertySize(propID, 0, out eType, out numElements);
            byte[] data = new byte[numElements];

            // The requested status is passed as the parser's second argument, where the other
            // reads in this file pass 0; the out parameter replaces the array allocated above with
            // the parser's own block.
            parser.GetProperty(propID, (int)status, out data);

            // Sends the block as a "setproperty" request with parameter 0 and the numElements
            // size; callback may be null, as SetStroboSettingWithPriority passes, in which case
            // nothing here is called back.
            cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(propID, 0, numElements, data), callback);
        }

        /// <summary>
        /// update the internal data about property description
        /// </summary>
        /// <param name="parser">CustomFileParser instance to synchronize the property</param>
        /// <param name="propID">identifier for the property updated</param>
        /// <param name="ioDesc">the property description instance updated</param>
        /// <returns>EDS_ERR_OK for normal operation, no-zero otherwise</returns>
        protected virtual UInt32 UpdatePropertyDesc(CustomFileParser parser,
                                                    UInt32 propID,
                                                    ref EDSDK.EdsPropertyDesc ioDesc)
        {
            // Reads the description for propID from the parser and, only on success, copies it
            // into ioDesc and notifies listeners; on failure ioDesc keeps the caller's value and
            // no event is raised.
            UInt32 error = EDSDK.EDS_ERR_OK;
            EDSDK.EdsPropertyDesc name;

            error = parser.GetPropertyDesc(propID, out name);
            if(error == EDSDK.EDS_ERR_OK)
            {
                ioDesc = name;

                // The event field is null when nothing has subscribed, so it is checked before it
                // is raised.
                if(StroboPropertyDescChanged != null)
                {
                    // Listeners receive only the property ID and have to fetch the new description
                    // themselves, for example through GetPropertyDesc.
                    PropertyDescChangedEventArgs arg = new PropertyDescChangedEventArgs(propID);
                    StroboPropertyDescChanged(this, arg);
                }
            }
            return error;
        }

        /// <summary>
        /// update the internal data about specific property
        /// </summary>
        /// <param name="parser">CustomFileParser instance to synchronize the property</param>
        /// <param name="propID">identifier for the property updated</param>
        /// <param name="ioValue">the value of the property updated</param>
        /// <returns>EDS_ERR_OK for normal operation, no-zero otherwise</returns>
        protected virtual UInt32 UpdateProperty(CustomFileParser parser,
                                                UInt32 propID,
                                                int inParam,
                                                ref byte ioValue)
        {
            // Same pattern as UpdatePropertyDesc for a single byte: inParam is passed straight
            // through to the parser, and ioValue and the change notification are updated only when
            // the read succeeds.
            UInt32 error = EDSDK.EDS_ERR_OK;
            byte value;

            error = parser.GetProperty(propID, inParam, out value);
            if(error == EDSDK.EDS_ERR_OK)
            {
                ioValue = value;
                SendPropertyChangedEvent(propID);
            }
            return error;
        }

        /// <summary>
        /// Raises StroboPropertyChanged carrying only the ID; ActionForUnknownPhase also uses it
        /// with a dummy ID as a plain signal.
        /// </summary>
        protected virtual void SendPropertyChangedEvent(UInt32 propID)
        {
            if(StroboPropertyChanged != null)
            {
                PropertyChangedEventArgs arg = new PropertyChangedEventArgs(propID);
                // The payload is always the Int32 0, so listeners must rely on the ID and re-read
                // the value.
                arg.Data = (Int32)0;
                StroboPropertyChanged(this, arg);
            }
        }

        /// <summary>
        /// check the propID and update the flags, bNeedUploadStroboSetting and
        /// bNeedUploadStroboWirelessSetting
        /// </summary>
        /// <param name="propID">the ID for the last property that was updated
        /// since the previous performance of StoreSetting()</param>
        protected virtual void CheckNeedUploadSetting(uint propID)
        {
            // In this class both flags are cleared whatever propID is, so after SetProperty
            // neither upload branch in UploadStroboSetting is taken.
            bNeedUploadStroboSetting = false;
            bNeedUploadStroboWirelessSetting = false;
        }

        /// <summary>
        /// recover the state to default one
        /// </summary>
        protected virtual void InitOperationParameter(OPERATION op)
        {
            // The phase becomes UILOCK at once, which through the setter raises StroboSettingPhase
            // and marks the camera model busy before the lock request is even sent.
            CurrentStroboSettingPhase = Phase.UILOCK;
            // Both priority counters restart at 0, so SetStroboSettingWithPriority begins again
            // from the first ID of its list.
            stroboParamCurrentPriority = 0;
            wirelessParamCurrentPriority = 0;

            // operation is what UILockCallback later switches on to pick the Enter hook and its
            // next phase.
            operation = op;
            // Snapshot of targetFlash at the start of the run; ActivateStroboSetting sets
            // targetFlash just before calling here, so the snapshot is the external target in that
            // path.
            initialTargetFlash = targetFlash;
        }

        /// <summary>
        /// recover the state, when an unknown phase happened
        /// </summary>
        protected virtual void ActionForUnknownPhase()
        {
            // The lock is released only if this instance holds it and a phase is active; an idle
            // controller is left as it is.
            if(CurrentStroboSettingPhase != Phase.NONE)
            {
                if(bUILock)
                {
                    // UIUnlock sets the phase to UIUNLOCK and sends the request, and the next line
                    // then moves it straight to NONE, so listeners see both transitions before
                    // UIUnlockCallback runs.
                    UIUnlock();
                }
                this.CurrentStroboSettingPhase = Phase.NONE;
            }
            // Sent even when the phase was already NONE, so listeners always get the
            // TIMER_RECOVER_INDEFINITE notice.
            SendPropertyChangedEvent((uint)EdsCFParse.EdsCFDummyPropertyID.TIMER_RECOVER_INDEFINITE);
        }

        /// <summary>
        /// Cancel UI locking and Strobo setting
        /// </summary>
        protected virtual void UIUnlock()
        {
            // Both return values are discarded here; the calls serve only as hooks before
            // unlocking.
            UpdateStroboSetting();
            UpdateStroboWirelessSetting();

            // UIUNLOCK keeps IsBusy true until UIUnlockCallback confirms the unlock and sets NONE.
            CurrentStroboSettingPhase = Phase.UIUNLOCK;
            // The unlock result arrives in UIUnlockCallback, which calls this method again if the
            // camera refuses.
            cameraController.actionPerformed("UIUnLock", new UILockedEventArgs(), new AsyncCallback(UIUnlockCallback));
        }

        /// <summary>
        /// update the flags, bNeedUploadStroboSetting(for external flash-based setting) and
        /// bNeedUploadStroboWirelessSetting(for internal flash-based setting)
        /// </summary>
        protected virtual uint UpdateStroboSetting()
        {
            // Returns the fixed code 0x00000007 and leaves both upload flags untouched.
            return 0x00000007;
        }
        protected virtual uint UpdateStroboWirelessSetting()
        {
            return 0x00000007;
        }

        /// <summary>
        /// get the setting status to enables a user to modify settings
        /// </summary>
        protected virtual void EnterExternalStroboSetting(Phase nextPhase)
        {}
        /// <summary>
        /// set back modified settings to the camera
        /// </summary>
        protected virtual void SetStroboSetting(Phase nextPhase)
        {}
        /// <summary>
        /// activate and maintain the setting status
        /// </summary>
        protected virtual void ExitStroboSetting(Phase nextPhase)
        {}

        /// <summary>
        /// get the setting status to enables a user to modify settings
        /// </summary>
        protected virtual void EnterStroboWirelessSetting(Phase nextPhase)
        {}
        /// <summary>
        /// set back modified settings to the camera
        /// </summary>
        protected virtual void SetStroboWirelessSetting(Phase nextPhase)
        {}
        /// <summary>
        /// activate and maintain the setting status
        /// </summary>
        protected virtual void ExitStroboWirelessSetting(Phase nextPhase)
        {}

        /// <summary>
        /// obtain the setting status for the current external flash etc.
        /// </summary>
        protected virtual EdsCFParse.EdsStroboSettingStatus GetStroboStatus(byte[] data)
        {
            // Falls back to STATUS_NG unless the block can be loaded into a fresh parser; only
            // then is the status byte read from it.
            UInt32 error = EDSDK.EDS_ERR_OK;
            EdsCFParse.EdsStroboSettingStatus status =
                EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_NG;

            // The parser is created for the current camera model exactly as in
            // UpdateLastStroboSetting.
            using (CustomFileParser parser = new CustomFileParser())
            {
                UInt32 modelID = (UInt32)(cameraController.CameraModel.ModelID);

                // needs to check if the current model supports wireless function for flash
                error = parser.Create(EdsCFParse.TYPE.STB, (int)modelID);
                if(error == EDSDK.EDS_ERR_OK)
                {
                    error = parser.SetProperty(
                        StroboSettingID,
                        0, data);
                }
                if(error == EDSDK.EDS_ERR_OK)
                {
                    byte value;
                    parser.GetProperty(
                        (UInt32)(EdsCFParse.EdsStroboSettingID.STROBO_SETTING_SETTING_STATUS),
                        0, out value);

                    // The raw byte is cast directly to the enum, so a value outside its named
                    // members passes through as it is.
                    status = (EdsCFParse.EdsStroboSettingStatus)value;
                }
            }
            return status;
        }

        /// <summary>
        /// Modify specified settings and set them back to the camera
        /// </summary>
        /// <remarks>repeated operations are performed</remarks>
        protected virtual void SetStroboSettingWithPriority(Phase nextPhase,
                                                            uint [] stroboPriorityIDs,
                                                            ref uint targetPriority)
        {
            // Handles one ID per call: while the counter is inside the array, it sends the block
            // with that single field updated and advances the counter; once the counter reaches
            // the length, it hands off to SetStroboSetting and resets the counter. Example: with
            // three IDs, calls at 0, 1 and 2 each send one request, and the fourth call hands off
            // and leaves the counter at 0.
            if(targetPriority < stroboPriorityIDs.GetLength(0))
            {
                using (CustomFileParser parser = new CustomFileParser())
                {
                    UInt32 modelID = (UInt32)(cameraController.CameraModel.ModelID);

                    // specify current Strobo setting data
                    parser.Create(EdsCFParse.TYPE.STB, (int)modelID);
                    parser.SetProperty(StroboSettingID,
                        0, cameraController.CameraModel.StroboSetting);

                    byte inValue = 0;
                    // Reads this class's own field for the ID; an ID that GetProperty does not
                    // handle yields 0xFF, and that value is what gets written into the block.
                    GetProperty(stroboPriorityIDs[targetPriority], out inValue);
                    parser.SetProperty(stroboPriorityIDs[targetPriority], 0, (byte)inValue);

                    // The phase is set before the request so that IsBusy is already true while the
                    // camera handles it.
                    CurrentStroboSettingPhase = Phase.STROBO_SET;

                    // The block is read back with status SET and sent without a callback, so
                    // moving to the next ID depends on a later call to this method.
                    FireStoroboSettingAction(parser,
                        StroboSettingID,
                        (EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_SET),
                        Phase.STROBO_SET,
                        null );

                    // The counter is passed by ref, so the increment lands in the caller's field,
                    // such as stroboParamCurrentPriority, and persists between calls.
                    targetPriority++;
                }
            }
            else
            {
                // The counter resets only after the hand-off, so a later run starts again from the
                // first ID.
                SetStroboSetting(nextPhase);
                targetPriority = 0;
            }
        }


        /// <summary>
        /// Perform Strobo Operation logic states after UILock is accepted
        /// </summary>
        protected virtual void UILockCallback(IAsyncResult result)
        {
            // The camera's result code arrives in AsyncState and is converted to UInt32; only
            // EDS_ERR_OK counts as a granted lock.
            UInt32 retCode = Convert.ToUInt32(result.AsyncState);

            if(retCode == EDSDK.EDS_ERR_OK)
            {
                // Marked first so that UIUnlock, DeactivateStroboSetting and the bUILock guards
                // see the lock while the Enter hook runs.
                bUILock = true;
                // go to the next step, entering external strobo setting etc. process
                if((operation == OPERATION.OP_GET) || (operation == OPERATION.OP_ACTIVATE))
                {
                    EnterExternalStroboSetting(Phase.STROBO_EXIT);
                }
                else if(operation == OPERATION.OP_SET)
                {
                    EnterExternalStroboSetting(Phase.STROBO_SET);
                }
                else if((operation == OPERATION.OP_W_GET) ||
                        (operation == OPERATION.OP_W_ACTIVATE))
                {
                    EnterStroboWirelessSetting(Phase.WIRELESS_EXIT);
                }
                else if(operation == OPERATION.OP_W_SET)
                {
                    EnterStroboWirelessSetting(Phase.WIRELESS_SET);
                }
                else if(operation == OPERATION.OP_LOAD_FROM_FILE)
                {
                    // Loading from a file follows the same path as an upload: enter the external
                    // setting with STROBO_SET as the next phase.
                    EnterExternalStroboSetting(Phase.STROBO_SET);
                }
                else
                {
                    // Reached for OP_NONE, for example when UploadStroboSetting found neither
                    // upload flag set; the lock is released at once.
                    UIUnlock();
                }
            }
            else
            {
                // The lock was not granted, so no UIUnLock is sent; the error code depends on the
                // operation, with ACTIVATE_ERR only for activation and DEVICE_BUSY for every other
                // operation.
                if(operation == OPERATION.OP_ACTIVATE)
                {
                    stroboLastError = STROBO_ERR_ACTIVATE_ERR;
                }
                else
                {
                    stroboLastError = STROBO_ERR_DEVICE_BUSY;
                }
                operation = OPERATION.OP_NONE;

                this.bUILock = false;
                // NONE through the setter clears IsStroboBusy and tells listeners the run is over.
                this.CurrentStroboSettingPhase = Phase.NONE;
            }
        }

        /// <summary>
        /// Finish the strobo operation after UIUnlock is accepted
        /// </summary>
        protected virtual void UIUnlockCallback(IAsyncResult result)
        {
            // Success ends the run by clearing phase, operation and lock; any other code sends the
            // unlock again through UIUnlock, and this code sets no limit on how many times that
            // repeats.
            UInt32 retCode = Convert.ToUInt32(result.AsyncState);

            if(retCode == EDSDK.EDS_ERR_OK)
            {
                this.CurrentStroboSettingPhase = Phase.NONE;
                operation = OPERATION.OP_NONE;
                this.bUILock = false;
            }
            else
            {
                // should retry until the camera is unlocked
                UIUnlock();
            }
        }

        /// <summary>
        /// attach the camera to operate on
        /// </summary>
        public virtual void setCameraController(CameraController cameraController)
        {
            // The error is reset on every attach, including an attach with null.
            stroboLastError = STROBO_ERR_OK;
            this.cameraController = cameraController;
            // With null, no handlers are added, but the other methods here still dereference
            // cameraController.
            if(this.cameraController != null)
            {
                // Handlers are added on each call; nothing in this file removes them from a
                // previously attached controller.
                this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(propertyChanged);
                this.cameraController.CameraModel.Warning += new WarningEventHandler(notifiedWarning);
            }
        }

        /// <summary>
        /// send the modified settings to the camera
        /// </summary>
        public virtual uint UploadStroboSetting()
        {
            // Preset to DEVICE_BUSY so that, if this instance already holds the lock, the call
            // returns that code and does nothing else.
            stroboLastError = STROBO_ERR_DEVICE_BUSY;
            if(!bUILock)
            {
                // The strobo setting takes precedence over the wireless one when both flags are
                // set; with neither set, operation and phase are not reinitialised, so after a
                // finished run operation is OP_NONE and UILockCallback unlocks immediately.
                if(bNeedUploadStroboSetting)
                {
                    InitOperationParameter(OPERATION.OP_SET);
                }
                else if(bNeedUploadStroboWirelessSetting)
                {
                    InitOperationParameter(OPERATION.OP_W_SET);
                }
                // OK here only means the lock request was sent; the real outcome is written to
                // stroboLastError later by UILockCallback.
                stroboLastError = STROBO_ERR_OK;
                cameraController.actionPerformed("UILock", new UILockedEventArgs(), new AsyncCallback(UILockCallback));
            }
            return stroboLastError;
        }

        /// <summary>
        /// read the current settings from the camera
        /// </summary>
        public virtual uint DownloadStroboSetting()
        {
            // Same guard as UploadStroboSetting: DEVICE_BUSY is returned and nothing is sent while
            // this instance holds the lock.
            stroboLastError = STROBO_ERR_DEVICE_BUSY;
            if(!bUILock)
            {
                InitOperationParameter(OPERATION.OP_GET);
                // Marks that wireless data should be refreshed during this run as well;
                // LoadFromFile and ActivateStroboSetting set it too.
                bWirelessUpdate = true;
                stroboLastError = STROBO_ERR_OK;
                cameraController.actionPerformed("UILock", new UILockedEventArgs(), new AsyncCallback(UILockCallback));
            }
            return stroboLastError;
        }

        /// <summary>
        /// start the strobo setting mode
        /// </summary>
        public virtual void ActivateStroboSetting()
        {
            // Unlike Upload and Download, there is no bUILock check and no return code; a new
            // UILock request is always sent.
            targetFlash = EdsCFParse.EdsStroboTragetFlash.STROBO_TARGET_EXTERNAL;
            InitOperationParameter(OPERATION.OP_ACTIVATE);
            bWirelessUpdate = true;
            stroboLastError = STROBO_ERR_OK;
            cameraController.actionPerformed("UILock", new UILockedEventArgs(), new AsyncCallback(UILockCallback));
        }

        /// <summary>
        /// leave the strobo setting mode
        /// </summary>
        public virtual void DeactivateStroboSetting()
        {
            // Always reports OK; an unlock is requested only when this instance holds the lock,
            // and completion comes later through UIUnlockCallback.
            stroboLastError = STROBO_ERR_OK;
            if(bUILock)
            {
                UIUnlock();
            }
        }

        /// <summary>
        /// Writes one byte into the local field chosen by propID; nothing is sent to the camera
        /// until an upload or the phase hooks do so.
        /// </summary>
        public virtual UInt32 SetProperty(UInt32 propID, byte inValue)
        {
            UInt32 error = EDSDK.EDS_ERR_OK;

            switch(propID)
            {
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_STROBO_FIRING:
                    StroboFiring = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_MODE:
                    FlashMode = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_ETTL2:
                    ETTL2 = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FEB:
                    FEB = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_COMP:
                    FlashComp = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_SYNCRO_TIMING:
                    SyncroTiming = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_ZOOM_VALUE:
                    ZoomValue = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_OUTPUT:
                    FlashOutput = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_COUNT:
                    FlashCount = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_FREQUENCY:
                    FlashFrequency = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_WIRELESS_FUNCTION:
                    WirelessFunc = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_MASTER_FIRING:
                    MasterFiring = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_CHANNEL:
                    Channel = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FIRING_GROUP:
                    FiringGroup = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_AB_RATE:
                    ABRate = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPC_FLASH_COMP:
                    GroupCFlashComp = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPA_OUTPUT:
                    GroupAOutput = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPB_OUTPUT:
                    GroupBOutput = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPC_OUTPUT:
                    GroupCOutput = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_AB_FLASH_COMP:
                    ABFlashComp = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_BUILTIN_FLASH_COMP:
                    BuiltinFlashComp = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_FLASH_COMP:
                    ExternalFlashComp = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_BUILTIN_EXTERNAL_OUTPUT_RATIO:
                    BuiltInExternalOutputRatio = inValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_OUTPUT:
                    ExternalOutput = inValue;
                    break;
                default:
                    // The same fixed code, 0x000000F3, is returned by SetProperty, GetProperty and
                    // GetPropertyDesc for any ID they do not list.
                    error = 0x000000F3;
                    break;
            }
            if(error == EDSDK.EDS_ERR_OK)
            {
                // Called only for a recognised ID, so an unknown ID leaves the upload flags as
                // they were.
                CheckNeedUploadSetting(propID);
            }
            return error;
        }

        /// <summary>
        /// Only the title ID is accepted; no upload flag is checked here, so changing the title
        /// alone never triggers an upload.
        /// </summary>
        public virtual UInt32 SetProperty(UInt32 propID, string inString)
        {
            UInt32 error = EDSDK.EDS_ERR_OK;

            if(propID == (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_TITLE)
            {
                SettingTitle = inString;
            }
            else
            {
                error = 0x000000F3;
            }
            return error;
        }

        /// <summary>
        /// Returns the local field for propID; the camera is not queried.
        /// </summary>
        public virtual UInt32 GetProperty(UInt32 propID, out byte ioValue)
        {
            UInt32 error = EDSDK.EDS_ERR_OK;
            // 0xFF is what callers get for an unknown ID, alongside the 0x000000F3 return code.
            ioValue = 0xFF;

            switch(propID)
            {
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_STROBO_FIRING:
                    ioValue = StroboFiring;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_MODE:
                    ioValue = FlashMode;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_ETTL2:
                    ioValue = ETTL2;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FEB:
                    ioValue = FEB;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_COMP:
                    ioValue = FlashComp;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_SYNCRO_TIMING:
                    ioValue = SyncroTiming;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_ZOOM_VALUE:
                    ioValue = ZoomValue;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_OUTPUT:
                    ioValue = FlashOutput;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_COUNT:
                    ioValue = FlashCount;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_FREQUENCY:
                    ioValue = FlashFrequency;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_WIRELESS_FUNCTION:
                    ioValue = WirelessFunc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_MASTER_FIRING:
                    ioValue = MasterFiring;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_CHANNEL:
                    ioValue = Channel;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FIRING_GROUP:
                    ioValue = FiringGroup;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_AB_RATE:
                    ioValue = ABRate;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPC_FLASH_COMP:
                    ioValue = GroupCFlashComp;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPA_OUTPUT:
                    ioValue = GroupAOutput;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPB_OUTPUT:
                    ioValue = GroupBOutput;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPC_OUTPUT:
                    ioValue = GroupCOutput;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_AB_FLASH_COMP:
                    ioValue = ABFlashComp;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_BUILTIN_FLASH_COMP:
                    ioValue = BuiltinFlashComp;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_FLASH_COMP:
                    ioValue = ExternalFlashComp;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_BUILTIN_EXTERNAL_OUTPUT_RATIO:
                    ioValue = BuiltInExternalOutputRatio;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_OUTPUT:
                    ioValue = ExternalOutput;
                    break;
                default:
                    error = 0x000000F3;
                    break;
            }
            return error;
        }

        /// <summary>
        /// outString stays null for an unknown ID, and it is also null for the title ID while no
        /// title has been set.
        /// </summary>
        public virtual UInt32 GetProperty(UInt32 propID, out string outString)
        {
            UInt32 error = EDSDK.EDS_ERR_OK;
            outString = null;

            if(propID == (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_TITLE)
            {
                outString = SettingTitle;
            }
            else
            {
                error = 0x000000F3;
            }
            return error;
        }

        public virtual UInt32 GetPropertyDesc(UInt32 propID, out EDSDK.EdsPropertyDesc ioDesc)
        {
            UInt32 error = EDSDK.EDS_ERR_OK;
            // An unknown ID yields a default-constructed description together with the error code.
            ioDesc = new EDSDK.EdsPropertyDesc();

            switch(propID)
            {
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_STROBO_FIRING:
                    ioDesc = StroboFiringDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_MODE:
                    ioDesc = FlashModeDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_ETTL2:
                    ioDesc = ETTL2Desc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FEB:
                    ioDesc = FEBDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_COMP:
                    ioDesc = FlashCompDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_SYNCRO_TIMING:
                    ioDesc = SyncroTimingDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_ZOOM_VALUE:
                    ioDesc = ZoomValueDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_OUTPUT:
                    ioDesc = FlashOutputDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_COUNT:
                    ioDesc = FlashCountDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_FREQUENCY:
                    ioDesc = FlashFrequencyDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_WIRELESS_FUNCTION:
                    ioDesc = WirelessFuncDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_MASTER_FIRING:
                    ioDesc = MasterFiringDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_CHANNEL:
                    ioDesc = ChannelDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FIRING_GROUP:
                    ioDesc = FiringGroupDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_AB_RATE:
                    ioDesc = ABRateDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPC_FLASH_COMP:
                    ioDesc = GroupCFlashCompDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPA_OUTPUT:
                    ioDesc = GroupAOutputDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPB_OUTPUT:
                    ioDesc = GroupBOutputDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPC_OUTPUT:
                    ioDesc = GroupCOutputDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_AB_FLASH_COMP:
                    ioDesc = ABFlashCompDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_BUILTIN_FLASH_COMP:
                    ioDesc = BuiltinFlashCompDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_FLASH_COMP:
                    ioDesc = ExternalFlashCompDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_BUILTIN_EXTERNAL_OUTPUT_RATIO:
                    ioDesc = BuiltInExternalOutputRatioDesc;
                    break;
                case (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_OUTPUT:
                    ioDesc = ExternalOutputDesc;
                    break;
                default:
                    error = 0x000000F3;
                    break;
            }
            return error;
        }

        /// <summary>
        /// write the supported settings to a file
        /// </summary>
        public virtual UInt32 SaveToFile(string fileName)
        {
            // Returned unchanged when the file cannot be created; in that case stroboLastError
            // holds the Create result.
            UInt32 error = 0x00000007;

            using (CustomFileParser parser = new CustomFileParser())
            {
                UInt32 modelID = (UInt32)(cameraController.CameraModel.ModelID);

                // CreateAlways with write access replaces any existing file of that name.
                stroboLastError = parser.Create(fileName,
                    EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDK.EdsAccess.Write);
                if(stroboLastError == EDSDK.EDS_ERR_OK)
                {
                    // Reset once the file is open, so if no property qualifies the result is still
                    // EDS_ERR_OK.
                    error = EDSDK.EDS_ERR_OK;
                    // Each byte property is written only when its description has at least one
                    // element; later byte writes merge their codes with OR, so a failure shows as
                    // a nonzero result, for example 0x01 | 0x02 gives 0x03, which need not equal
                    // either code.
                    if(stroboFiringDesc.NumElements > 0)
                    {
                        error = parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_STROBO_FIRING, 0, stroboFiring);
                    }
                    if(flashModeDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_MODE, 0, flashMode);
                    }
                    if(ettl2Desc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_ETTL2, 0, ettl2);
                    }
                    if(febDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FEB, 0, feb);
                    }
                    if(flashCompDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_COMP, 0, flashComp);
                    }
                    if(syncroTimingDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_SYNCRO_TIMING, 0, syncroTiming);
                    }
                    if(zoomValueDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_ZOOM_VALUE, 0, zoomValue);
                    }
                    if(flashOutputDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_OUTPUT, 0, flashOutput);
                    }
                    if(flashCountDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_COUNT, 0, flashCount);
                    }
                    if(flashFrequencyDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_FREQUENCY, 0, flashFrequency);
                    }
                    if(wirelessFuncDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_WIRELESS_FUNCTION, 0, wirelessFunc);
                    }
                    if(masterFiringDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_MASTER_FIRING, 0, masterFiring);
                    }
                    if(channelDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_CHANNEL, 0, channel);
                    }
                    if(firingGroupDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FIRING_GROUP, 0, firingGroup);
                    }
                    if(abRateDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_AB_RATE, 0, abRate);
                    }
                    if(groupCFlashCompDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPC_FLASH_COMP, 0, groupCFlashComp);
                    }
                    if(groupAOutputDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPA_OUTPUT, 0, groupAOutput);
                    }
                    if(groupBOutputDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPB_OUTPUT, 0, groupBOutput);
                    }
                    if(groupCOutputDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPC_OUTPUT, 0, groupCOutput);
                    }
                    if(abFlashCompDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_AB_FLASH_COMP, 0, abFlashComp);
                    }
                    if(builtinFlashCompDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_BUILTIN_FLASH_COMP, 0, builtinFlashComp);
                    }
                    if(externalFlashCompDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_FLASH_COMP, 0, externalFlashComp);
                    }
                    if(builtInExternalOutputRatioDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_BUILTIN_EXTERNAL_OUTPUT_RATIO, 0, builtInExternalOutputRatio);
                    }
                    if(externalOutputDesc.NumElements > 0)
                    {
                        error |= parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_OUTPUT, 0, externalOutput);
                    }
                    // The title is written only when one has been set.
                    if(settingTitle != null)
                    {
                        error = parser.SetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_TITLE, 0, SettingTitle);
                    }
                    // ReflectProperty runs only when the final code is EDS_ERR_OK.
                    if(error == EDSDK.EDS_ERR_OK)
                    {
                        parser.ReflectProperty();
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// read settings from a file and send them to the camera
        /// </summary>
        public virtual UInt32 LoadFromFile(string fileName)
        {
            // Returned unchanged when this instance holds the lock or the file cannot be opened.
            UInt32 error = 0x00000007;

            if(!bUILock)
            {
                using (CustomFileParser parser = new CustomFileParser())
                {
                    UInt32 modelID = (UInt32)(cameraController.CameraModel.ModelID);

                    // OpenExisting with read access means a missing file ends the load here,
                    // before any field changes.
                    error = parser.Create(fileName,
                        EDSDK.EdsFileCreateDisposition.OpenExisting, EDSDK.EdsAccess.Read);
                    if(error == EDSDK.EDS_ERR_OK)
                    {
                        // Each read goes straight into its field through out, so the fields are
                        // overwritten as the reads proceed, even if a later read fails and no
                        // upload follows.
                        error = parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_STROBO_FIRING, 0, out stroboFiring);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_MODE, 0, out flashMode);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_ETTL2, 0, out ettl2);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FEB, 0, out feb);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_COMP, 0, out flashComp);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_SYNCRO_TIMING, 0, out syncroTiming);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_ZOOM_VALUE, 0, out zoomValue);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_OUTPUT, 0, out flashOutput);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_COUNT, 0, out flashCount);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_FREQUENCY, 0, out flashFrequency);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_WIRELESS_FUNCTION, 0, out wirelessFunc);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_MASTER_FIRING, 0, out masterFiring);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_CHANNEL, 0, out channel);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FIRING_GROUP, 0, out firingGroup);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_AB_RATE, 0, out abRate);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPC_FLASH_COMP, 0, out groupCFlashComp);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPA_OUTPUT, 0, out groupAOutput);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPB_OUTPUT, 0, out groupBOutput);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_GROUPC_OUTPUT, 0, out groupCOutput);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_AB_FLASH_COMP, 0, out abFlashComp);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_BUILTIN_FLASH_COMP, 0, out builtinFlashComp);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_FLASH_COMP, 0, out externalFlashComp);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_BUILTIN_EXTERNAL_OUTPUT_RATIO, 0, out builtInExternalOutputRatio);
                        error |= parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_OUTPUT, 0, out externalOutput);
                        // The title is read only when this instance already has a non-null title.
                        if(settingTitle != null)
                        {
                            error = parser.GetProperty((UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_TITLE, 0, out settingTitle);
                        }
                        // 0x00000053 is accepted alongside EDS_ERR_OK as a successful load.
                        if((error == EDSDK.EDS_ERR_OK) || (error == 0x00000053))
                        {
                            // Records OP_LOAD_FROM_FILE, so UILockCallback will enter the external
                            // setting with STROBO_SET as its next phase.
                            InitOperationParameter(OPERATION.OP_LOAD_FROM_FILE);
                            operation = OPERATION.OP_LOAD_FROM_FILE;
                            bWirelessUpdate = true;
                            // The loaded values reach the camera only through this lock, enter and
                            // set sequence, after this method has returned.
                            cameraController.actionPerformed("UILock", new UILockedEventArgs(), new AsyncCallback(UILockCallback));
                            // The caller sees OK whichever of the two accepted codes the reads
                            // produced.
                            error = EDSDK.EDS_ERR_OK;
                        }
                    }
                }
            }
            return error;
        }
    }
}
