/*
 * Drives a camera's strobo and wireless-flash settings through a phased handshake. Each request
 * loads a settings blob into a CustomFileParser of type STB for the camera's model and sends it
 * through cameraController.actionPerformed("setproperty"), tagged with an enter, set or exit
 * status. Replies arrive in propertyChanged, which checks the status held in the camera's blob,
 * caches that blob when appropriate and hands off to ExecuteNextPhase. ExecuteNextPhase picks the
 * next request from the current operation and CurrentStroboSettingPhase, so each operation becomes
 * a chain of enter, optional set and exit steps that normally finishes with UIUnlock.
 * UpdateStroboSetting and UpdateStroboWirelessSetting unpack the cached blobs into individual
 * value and descriptor fields, and the Set methods pack those fields back.
 */
using System;

using EDSDKLib;
using EDSDKLib.Internal;

using EDSDK = EDSDKLib.EDSDK;

namespace EOSUtility
{
    /// <summary>
    /// Implements the strobo steps that the StroboController base lets it override, and sequences
    /// them per operation in ExecuteNextPhase.
    /// </summary>
    public class StroboControllerV1 : StroboController
    {
        /// <summary>
        /// Marks the second strobo pass of a load-from-file operation: it is set when the wireless
        /// exit reply arrives, makes STROBO_ENTER write every cached strobo value at once, and
        /// makes STROBO_EXIT unlock the UI instead of moving on to the wireless settings; it is
        /// cleared at that unlock.
        /// </summary>
        private bool bInZoomSettingUpdate;

        // ストロボ優先順位
        protected UInt32[] stroboPriorityIDs = new uint[]
        {
            (uint) EDSDK.PropertyID.StroboFiring,
			(uint) EDSDK.PropertyID.FlashMode,
			(uint) EDSDK.PropertyID.FlashOutput,
			(uint) EDSDK.PropertyID.FlashFrequency,
			(uint) EDSDK.PropertyID.WirelessFunc
		};

        /// <summary>
        /// Order in which SetStroboWirelessSettingWithPriority sends wireless properties, one per
        /// request, during a load from file; after its three entries a full wireless set is sent.
        /// </summary>
        private UInt32[] wirelessPriorityIDs = new uint[]
        {
            (uint) EDSDK.PropertyID.WirelessFunc,
			(uint) EDSDK.PropertyID.MasterFiring,
			(uint) EDSDK.PropertyID.GroupSetting
		};

        // コンストラクタ
        public StroboControllerV1()
        {
            // Starts every descriptor empty so each one holds a value before UpdateStroboSetting
            // or UpdateStroboWirelessSetting passes it by ref.
            this.stroboFiringDesc = new EDSDK.EdsPropertyDesc();
            this.flashModeDesc = new EDSDK.EdsPropertyDesc();
            this.ettl2Desc = new EDSDK.EdsPropertyDesc();
            this.febDesc = new EDSDK.EdsPropertyDesc();
            this.flashCompDesc = new EDSDK.EdsPropertyDesc();
            this.syncroTimingDesc = new EDSDK.EdsPropertyDesc();
            this.zoomValueDesc = new EDSDK.EdsPropertyDesc();
            this.flashOutputDesc = new EDSDK.EdsPropertyDesc();
            this.flashCountDesc = new EDSDK.EdsPropertyDesc();
            this.flashFrequencyDesc = new EDSDK.EdsPropertyDesc();
            this.wirelessFuncDesc = new EDSDK.EdsPropertyDesc();
            this.masterFiringDesc = new EDSDK.EdsPropertyDesc();
            this.channelDesc = new EDSDK.EdsPropertyDesc();
            this.firingGroupDesc = new EDSDK.EdsPropertyDesc();
            this.groupCFlashCompDesc = new EDSDK.EdsPropertyDesc();
            this.abRateDesc = new EDSDK.EdsPropertyDesc();
            this.groupAOutputDesc = new EDSDK.EdsPropertyDesc();
            this.groupBOutputDesc = new EDSDK.EdsPropertyDesc();
            this.groupCOutputDesc = new EDSDK.EdsPropertyDesc();
        }

		/// <summary>
		/// Sends one setting request. The size is queried with parameter 0, while the bytes are
		/// read with the status as parameter, which is how enter, set and exit requests differ for
		/// the same property ID. nextPhase is stored before sending because propertyChanged
		/// compares it when the reply is handled; the callback is handed to actionPerformed
		/// unchanged, and every caller in this class passes null.
		/// </summary>
		protected override void FireStoroboSettingAction(CustomFileParser parser, uint propID, EdsCFParse.EdsStroboSettingStatus status, Phase nextPhase, AsyncCallback callback)
		{
			nextStroboSettingPhase = nextPhase;

			int sizeOut;
			EDSDK.EdsDataType typeOut;
			parser.GetPropertySize(propID, 0, out typeOut, out sizeOut);
			byte[] bufOut = new byte[sizeOut];
			parser.GetProperty(propID, (int)status, out bufOut);
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(propID, 0, sizeOut, bufOut), callback);
		}

		/// <summary>
		/// Classifies a changed property ID: strobo IDs set bNeedUploadStroboSetting, wireless IDs
		/// set bNeedUploadStroboWirelessSetting, and any other ID leaves both false because both
		/// flags are cleared first. For example FlashCount sets only the first flag and
		/// GroupBOutput only the second.
		/// </summary>
		protected override void CheckNeedUploadSetting(uint propID)
		{
			bNeedUploadStroboSetting = false;
			bNeedUploadStroboWirelessSetting = false;

			switch (propID)
			{
				case (uint)EDSDK.PropertyID.Strobo_ExposureCompensation:
				case (uint)EDSDK.PropertyID.Strobo_AEBExposureCompensation:
				case (uint)EDSDK.PropertyID.StroboFiring:
				case (uint)EDSDK.PropertyID.Strobo_ZoomPosition:
				case (uint)EDSDK.PropertyID.Strobo_TTL2Setting:
				case (uint)EDSDK.PropertyID.SyncroTiming:
				case (uint)EDSDK.PropertyID.FlashMode:
				case (uint)EDSDK.PropertyID.FlashOutput:
				case (uint)EDSDK.PropertyID.FlashCount:
				case (uint)EDSDK.PropertyID.FlashFrequency:
					bNeedUploadStroboSetting = true;
					break;
				case (uint)EDSDK.PropertyID.WirelessFunc:
				case (uint)EDSDK.PropertyID.GroupAOutput:
				case (uint)EDSDK.PropertyID.GroupBOutput:
				case (uint)EDSDK.PropertyID.GroupCOutput:
				case (uint)EDSDK.PropertyID.ChannelSetting:
				case (uint)EDSDK.PropertyID.AbRatio:
				case (uint)EDSDK.PropertyID.FourGroupFEC:
				case (uint)EDSDK.PropertyID.MasterFiring:
				case (uint)EDSDK.PropertyID.GroupSetting:
					bNeedUploadStroboWirelessSetting = true;
					break;
				default:
					break; //IgnoreCases
			}
		}

		/// <summary>
		/// Unpacks lastStroboSetting into the strobo value and descriptor fields: the blob is
		/// loaded as the StroboSetting extended property of a model-specific STB parser, then each
		/// property is read back from it. Returns UNIMPLEMENTED when no blob is cached, the first
		/// error if creating or loading fails, and otherwise the result of reading
		/// ValidWirelessFunc.
		/// </summary>
		protected override UInt32 UpdateStroboSetting()
        {
            UInt32 err = (UInt32)EDSDK.EDS_ERR.UNIMPLEMENTED;

            if(lastStroboSetting == null)
            {
                return err;
            }
            using (CustomFileParser parser = new CustomFileParser())
            {
                UInt32 modelID = cameraController.CameraModel.ModelID;
                // Only the firing descriptor is reset here; the other descriptors keep their
                // previous contents if the load below fails.
                this.stroboFiringDesc = new EDSDK.EdsPropertyDesc();
                err = parser.Create(EdsCFParse.TYPE.STB, (int)modelID);
                if (err == (uint)EDSDK.EDS_ERR.OK)
                {
					err = parser.SetProperty((uint)EDSDK.ExtendedPropID.StroboSetting, 0, lastStroboSetting);
                }

                // Cleared before the load check, so a failed load leaves it at 0, and
                // propertyChanged then ends the wireless handshake whenever a wireless reply
                // reports a bad status.
                bValidWirelessFunction = 0;
                if (err == (uint)EDSDK.EDS_ERR.OK)
                {
                    // The descriptor and value reads do not change err, so after this block err
                    // reflects only the ValidWirelessFunc read.
                    UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.StroboFiring, ref this.stroboFiringDesc);
                    UpdateProperty(parser, (uint)EDSDK.PropertyID.StroboFiring, 0, ref this.stroboFiring);

                    UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.FlashMode, ref this.flashModeDesc);
                    UpdateProperty(parser, (uint)EDSDK.PropertyID.FlashMode, 0, ref this.flashMode);

                    UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.SyncroTiming, ref this.syncroTimingDesc);
                    UpdateProperty(parser, (uint)EDSDK.PropertyID.SyncroTiming, 0, ref this.syncroTiming);

                    UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.Strobo_AEBExposureCompensation, ref this.febDesc);
                    UpdateProperty(parser, (uint)EDSDK.PropertyID.Strobo_AEBExposureCompensation, 0, ref this.feb);

                    UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.Strobo_ExposureCompensation, ref this.flashCompDesc);
                    UpdateProperty(parser, (uint)EDSDK.PropertyID.Strobo_ExposureCompensation, 0, ref this.flashComp);

                    UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.Strobo_TTL2Setting, ref this.ettl2Desc);
                    UpdateProperty(parser, (uint)EDSDK.PropertyID.Strobo_TTL2Setting, 0, ref this.ettl2);

                    UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.Strobo_ZoomPosition, ref this.zoomValueDesc);
                    UpdateProperty(parser, (uint)EDSDK.PropertyID.Strobo_ZoomPosition, 0, ref this.zoomValue);

                    UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.FlashOutput, ref this.flashOutputDesc);
                    UpdateProperty(parser, (uint)EDSDK.PropertyID.FlashOutput, 0, ref this.flashOutput);

                    UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.FlashCount, ref this.flashCountDesc);
                    UpdateProperty(parser, (uint)EDSDK.PropertyID.FlashCount, 0, ref this.flashCount);

                    UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.FlashFrequency, ref this.flashFrequencyDesc);
                    UpdateProperty(parser, (uint)EDSDK.PropertyID.FlashFrequency, 0, ref this.flashFrequency);

                    err = parser.GetProperty((uint)EDSDK.ExtendedPropID.ValidWirelessFunc, 0, out bValidWirelessFunction);
                }
            }

            return err;
        }


        /// <summary>
        /// Opens the strobo handshake by sending StroboSetting with the ENTER status. If the parser
        /// cannot be created, nothing is sent and the phase is left unchanged.
        /// </summary>
        protected override void EnterExternalStroboSetting(Phase nextPhase)
		{
			using (CustomFileParser parser = new CustomFileParser())
			{
				UInt32 err = parser.Create(EdsCFParse.TYPE.STB, (int)cameraController.CameraModel.ModelID);
				if (err == (uint)EDSDK.EDS_ERR.OK)
				{
					// The phase is set before sending because propertyChanged and ExecuteNextPhase
					// dispatch on CurrentStroboSettingPhase when the reply is handled.
					CurrentStroboSettingPhase = Phase.STROBO_ENTER;
					FireStoroboSettingAction(parser, (uint)ExtendedPropID.StroboSetting, EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_ENTER, nextPhase, null);
				}
			}
		}

        /// <summary>
        /// Builds the SET request by loading lastStroboSetting into the parser and overwriting each
        /// strobo property with its cached field value, so the field values are what the camera
        /// receives. The Create result is replaced by the load result, and only a successful load
        /// leads to the request being sent.
        /// </summary>
        protected override void SetStroboSetting(Phase nextPhase)
		{
			using (CustomFileParser parser = new CustomFileParser())
			{
				UInt32 err = parser.Create(EdsCFParse.TYPE.STB, (int)cameraController.CameraModel.ModelID);
				err = parser.SetProperty((uint)EDSDK.ExtendedPropID.StroboSetting, 0, lastStroboSetting);
				if (err == (uint)EDSDK.EDS_ERR.OK)
				{
					err = parser.SetProperty((uint)EDSDK.PropertyID.StroboFiring, 0, stroboFiring);
					err = parser.SetProperty((uint)EDSDK.PropertyID.FlashMode, 0, flashMode);
					err = parser.SetProperty((uint)EDSDK.PropertyID.Strobo_TTL2Setting, 0, ettl2);
					err = parser.SetProperty((uint)EDSDK.PropertyID.Strobo_AEBExposureCompensation, 0, feb);
					err = parser.SetProperty((uint)EDSDK.PropertyID.Strobo_ExposureCompensation, 0, flashComp);
					err = parser.SetProperty((uint)EDSDK.PropertyID.SyncroTiming, 0, syncroTiming);
					err = parser.SetProperty((uint)EDSDK.PropertyID.Strobo_ZoomPosition, 0, zoomValue);
					err = parser.SetProperty((uint)EDSDK.PropertyID.FlashOutput, 0, flashOutput);
					err = parser.SetProperty((uint)EDSDK.PropertyID.FlashCount, 0, flashCount);
					err = parser.SetProperty((uint)EDSDK.PropertyID.FlashFrequency, 0, flashFrequency);
					CurrentStroboSettingPhase = Phase.STROBO_SET;
					FireStoroboSettingAction(parser, (uint)ExtendedPropID.StroboSetting, EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_SET, nextPhase, null);
				}
			}
		}

        /// <summary>
        /// Closes the strobo handshake with the EXIT status; what follows the STROBO_EXIT reply is
        /// decided by ExecuteNextPhase from the operation.
        /// </summary>
        protected override void ExitStroboSetting(Phase nextPhase)
		{
			using (CustomFileParser parser = new CustomFileParser())
			{
				UInt32 err = parser.Create(EdsCFParse.TYPE.STB, (int)cameraController.CameraModel.ModelID);
				if (err == (uint)EDSDK.EDS_ERR.OK)
				{
					CurrentStroboSettingPhase = Phase.STROBO_EXIT;
					FireStoroboSettingAction(parser, (uint)ExtendedPropID.StroboSetting, EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_EXIT, nextPhase, null);
				}
			}
		}

        /// <summary>
        /// Wireless counterpart of UpdateStroboSetting: loads lastWirelessSetting as the
        /// StroboWirelessSetting property and reads the wireless function, master firing, channel,
        /// group setting, ratio, FourGroupFEC (stored in groupCFlashComp) and group A to C outputs
        /// into their fields. Returns UNIMPLEMENTED with no cached blob, and otherwise the create
        /// or load result, since the individual reads do not change err.
        /// </summary>
        protected override UInt32 UpdateStroboWirelessSetting()
		{
			UInt32 err = (UInt32)EDSDK.EDS_ERR.UNIMPLEMENTED;

			if (lastWirelessSetting == null)
			{
				return err;
			}
			using (CustomFileParser parser = new CustomFileParser())
			{
				UInt32 modelID = cameraController.CameraModel.ModelID;

				err = parser.Create(EdsCFParse.TYPE.STB, (int)modelID);
				if (err == (uint)EDSDK.EDS_ERR.OK)
				{
					err = parser.SetProperty((uint)EDSDK.ExtendedPropID.StroboWirelessSetting, 0, lastWirelessSetting);
				}

				if (err == (uint)EDSDK.EDS_ERR.OK)
				{
					UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.WirelessFunc, ref this.wirelessFuncDesc);
					UpdateProperty(parser, (uint)EDSDK.PropertyID.WirelessFunc, 0, ref this.wirelessFunc);

					UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.MasterFiring, ref this.masterFiringDesc);
					UpdateProperty(parser, (uint)EDSDK.PropertyID.MasterFiring, 0, ref this.masterFiring);

					UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.ChannelSetting, ref this.channelDesc);
					UpdateProperty(parser, (uint)EDSDK.PropertyID.ChannelSetting, 0, ref this.channel);

					UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.GroupSetting, ref this.firingGroupDesc);
					UpdateProperty(parser, (uint)EDSDK.PropertyID.GroupSetting, 0, ref this.firingGroup);

					UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.AbRatio, ref this.abRateDesc);
					UpdateProperty(parser, (uint)EDSDK.PropertyID.AbRatio, 0, ref this.abRate);

					UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.FourGroupFEC, ref this.groupCFlashCompDesc);
					UpdateProperty(parser, (uint)EDSDK.PropertyID.FourGroupFEC, 0, ref this.groupCFlashComp);

					UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.GroupAOutput, ref this.groupAOutputDesc);
					UpdateProperty(parser, (uint)EDSDK.PropertyID.GroupAOutput, 0, ref this.groupAOutput);

					UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.GroupBOutput, ref this.groupBOutputDesc);
					UpdateProperty(parser, (uint)EDSDK.PropertyID.GroupBOutput, 0, ref this.groupBOutput);

					UpdatePropertyDesc(parser, (uint)EDSDK.PropertyID.GroupCOutput, ref this.groupCOutputDesc);
					UpdateProperty(parser, (uint)EDSDK.PropertyID.GroupCOutput, 0, ref this.groupCOutput);
				}
			}

			return err;

		}

		/// <summary>
		/// Opens the wireless handshake with phase WIRELESS_ENTER and the ENTER status on
		/// StroboWirelessSetting.
		/// </summary>
		protected override void EnterStroboWirelessSetting(Phase nextPhase)
		{
			using (CustomFileParser parser = new CustomFileParser())
			{
				UInt32 err = parser.Create(EdsCFParse.TYPE.STB, (int)cameraController.CameraModel.ModelID);
				if (err == (uint)EDSDK.EDS_ERR.OK)
				{
					CurrentStroboSettingPhase = Phase.WIRELESS_ENTER;
					FireStoroboSettingAction(parser, (uint)ExtendedPropID.StroboWirelessSetting, EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_ENTER, nextPhase, null);
				}
			}
		}

		/// <summary>
		/// Unlike SetStroboSetting, the base blob here is the model's current StroboWirelessSetting
		/// rather than lastWirelessSetting; each cached wireless field then overrides its property
		/// before the SET request is sent.
		/// </summary>
		protected override void SetStroboWirelessSetting(Phase nextPhase)
		{
			using (CustomFileParser parser = new CustomFileParser())
			{
				UInt32 err = parser.Create(EdsCFParse.TYPE.STB, (int)cameraController.CameraModel.ModelID);
				err = parser.SetProperty((uint)EDSDK.ExtendedPropID.StroboWirelessSetting, 0, cameraController.CameraModel.StroboWirelessSetting);
				if (err == (uint)EDSDK.EDS_ERR.OK)
				{

					err = parser.SetProperty((uint)EDSDK.PropertyID.WirelessFunc, 0, wirelessFunc);
					err = parser.SetProperty((uint)EDSDK.PropertyID.MasterFiring, 0, masterFiring);
					err = parser.SetProperty((uint)EDSDK.PropertyID.ChannelSetting, 0, channel);
					err = parser.SetProperty((uint)EDSDK.PropertyID.GroupSetting, 0, firingGroup);
					err = parser.SetProperty((uint)EDSDK.PropertyID.AbRatio, 0, abRate);
					err = parser.SetProperty((uint)EDSDK.PropertyID.FourGroupFEC, 0, groupCFlashComp);
					err = parser.SetProperty((uint)EDSDK.PropertyID.GroupAOutput, 0, groupAOutput);
					err = parser.SetProperty((uint)EDSDK.PropertyID.GroupBOutput, 0, groupBOutput);
					err = parser.SetProperty((uint)EDSDK.PropertyID.GroupCOutput, 0, groupCOutput);
					CurrentStroboSettingPhase = Phase.WIRELESS_SET;
					FireStoroboSettingAction(parser, (uint)ExtendedPropID.StroboWirelessSetting, EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_SET, nextPhase, null);

				}
			}
		}

		/// <summary>
		/// Sends the wireless properties one per request during a load from file.
		/// wirelessParamCurrentPriority indexes wirelessPriorityIDs: at 0 it sends WirelessFunc and
		/// becomes 1, then MasterFiring (2), then GroupSetting (3). The call at 3 sends the full
		/// wireless set and resets the index to 0, so the next WIRELESS_SET reply takes the exit
		/// branch in ExecuteNextPhase.
		/// </summary>
		protected virtual void SetStroboWirelessSettingWithPriority(Phase nextPhase)
		{
			if (wirelessParamCurrentPriority < wirelessPriorityIDs.GetLength(0))
			{
				using (CustomFileParser parser = new CustomFileParser())
				{
					parser.Create(EdsCFParse.TYPE.STB, (int)cameraController.CameraModel.ModelID);
					// Each single-property request starts from the model's current wireless blob,
					// and only the one property fetched by GetProperty is replaced in it.
					parser.SetProperty((uint)EDSDK.ExtendedPropID.StroboWirelessSetting, 0, cameraController.CameraModel.StroboWirelessSetting);
					byte prop = new byte();
					GetProperty(wirelessPriorityIDs[wirelessParamCurrentPriority], out prop);
					parser.SetProperty(wirelessPriorityIDs[wirelessParamCurrentPriority], 0, prop);
					CurrentStroboSettingPhase = Phase.WIRELESS_SET;
					// Every step records WIRELESS_SET as the next phase, which keeps
					// propertyChanged from caching the reply as lastWirelessSetting.
					FireStoroboSettingAction(parser, (uint)ExtendedPropID.StroboWirelessSetting, EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_SET, Phase.WIRELESS_SET, null);
					wirelessParamCurrentPriority++;
				}
			}
			else
			{
				// The index is reset only after the full set has been sent.
				SetStroboWirelessSetting(nextPhase);
				wirelessParamCurrentPriority = 0;
			}
		}

		/// <summary>
		/// Closes the wireless handshake with the EXIT status and phase WIRELESS_EXIT.
		/// </summary>
		protected override void ExitStroboWirelessSetting(Phase nextPhase)
		{
			using (CustomFileParser parser = new CustomFileParser())
			{
				UInt32 err = parser.Create(EdsCFParse.TYPE.STB, (int)cameraController.CameraModel.ModelID);
				if (err == (uint)EDSDK.EDS_ERR.OK)
				{
					CurrentStroboSettingPhase = Phase.WIRELESS_EXIT;
					FireStoroboSettingAction(parser, (uint)ExtendedPropID.StroboWirelessSetting, EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_EXIT, nextPhase, null);
				}
			}
		}

        /// <summary>
        /// Reads the StroboStatus byte from a wireless blob by loading the blob into a fresh STB
        /// parser, then casts it to the status enum. Returns STROBO_SETTING_STATUS_NG if the parser
        /// cannot be created or the blob cannot be loaded.
        /// </summary>
        protected virtual EdsCFParse.EdsStroboSettingStatus GetWirelessStatus(byte[] data)
        {
            UInt32 err = (UInt32)EDSDK.EDS_ERR.UNIMPLEMENTED;
            EdsCFParse.EdsStroboSettingStatus ret = EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_NG;

            using (CustomFileParser parser = new CustomFileParser())
            {
                UInt32 modelID = cameraController.CameraModel.ModelID;

                err = parser.Create(EdsCFParse.TYPE.STB, (int)modelID);
                if (err == (uint)EDSDK.EDS_ERR.OK)
                {
                    err = parser.SetProperty((uint)EDSDK.ExtendedPropID.StroboWirelessSetting, 0, data);
                }
                if (err == (uint)EDSDK.EDS_ERR.OK)
                {
                    byte status;
                    parser.GetProperty((uint)EDSDK.PropertyID.StroboStatus, 0,out status);
                    ret = (EdsCFParse.EdsStroboSettingStatus)status;
                }
            }
            return ret;
        }

        /// <summary>
        /// Handles a camera reply for the two setting properties; replies with null data or size 0
        /// are dropped, and any other property ID is ignored.
        /// </summary>
        protected override void propertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.Data == null || e.Size == 0)
            {
                return;
            }

            switch (e.PropertyID)
            {
                case (uint)ExtendedPropID.StroboSetting:
                    // A StroboSetting reply is acted on only while the current phase is one of the
                    // strobo phases; otherwise ActionForUnknownPhase handles it.
                    if ((CurrentStroboSettingPhase & Phase.STROBO_MASK) != 0)
                    {
                        // The status comes from the model's StroboSetting blob, not from e.Data.
                        // When it does not equal OK's numeric value, the strobo handshake is
                        // exited with UIUNLOCK, stroboLastError is set to not connected, and
                        // ExecuteNextPhase is skipped for this reply.
                        this.stroboSettingStatus = GetStroboStatus(cameraController.CameraModel.StroboSetting);

                        if ((uint)stroboSettingStatus != (uint)EDSDK.EDS_ERR.OK)
                        {
                            this.ExitStroboSetting(Phase.UIUNLOCK);
                            stroboLastError = STROBO_ERR_NOT_CONNECTED;
                            break;
                        }

                        // After an ENTER or SET reply, the camera's blob becomes the cached strobo
                        // setting unless the recorded next phase is STROBO_SET; in that case a set
                        // built on lastStroboSetting is about to follow, and the cached blob is
                        // kept as its base.
                        if(CurrentStroboSettingPhase == Phase.STROBO_ENTER || CurrentStroboSettingPhase == Phase.STROBO_SET)
                        {
                            if(nextStroboSettingPhase != Phase.STROBO_SET)
                            {
                                UpdateLastStroboSetting(cameraController.CameraModel.StroboSetting);
                            }
                        }

                        ExecuteNextPhase(sender, e);
                    }
                    else
                    {
                        ActionForUnknownPhase();
                    }
                    break;
                case (uint)ExtendedPropID.StroboWirelessSetting:
                    if ((CurrentStroboSettingPhase & Phase.WIRELESS_MASK) != 0)
                    {
                        this.stroboWirelessSettingStatus = GetWirelessStatus(cameraController.CameraModel.StroboWirelessSetting);
                        // A bad wireless status ends the handshake only when
                        // bValidWirelessFunction is not 1; when it is 1, the reply proceeds as if
                        // the status were OK.
                        if ((uint)stroboWirelessSettingStatus != (uint)EDSDK.EDS_ERR.OK && bValidWirelessFunction != 1)
                        {
                            this.ExitStroboWirelessSetting(Phase.UIUNLOCK);
                            stroboLastError = STROBO_ERR_NOT_CONNECTED;
                            break;
                        }

                        // Same caching rule as the strobo branch, with WIRELESS_SET as the next
                        // phase that suppresses it.
                        if (CurrentStroboSettingPhase == Phase.WIRELESS_ENTER || CurrentStroboSettingPhase == Phase.WIRELESS_SET)
                        {
                            if (nextStroboSettingPhase != Phase.WIRELESS_SET)
                            {
                                UpdateLastWirelessSetting(cameraController.CameraModel.StroboWirelessSetting);
                            }
                        }

                        ExecuteNextPhase(sender, e);
                    }
                    else
                    {
                        ActionForUnknownPhase();
                    }
                    break;
                default:
                    break; //IgnoreCases
            }
        }

        /// <summary>
        /// Advances the active operation after a reply. The branch is chosen by operation and the
        /// case by CurrentStroboSettingPhase, the phase of the step that was just answered; in this
        /// class the nextPhase arguments are only recorded for propertyChanged's caching check.
        /// Phases not listed in a branch do nothing, so the chain stops there.
        /// </summary>
        protected override void ExecuteNextPhase(object sender, PropertyChangedEventArgs e)
        {
            // Activation walks strobo enter, strobo exit, wireless enter, wireless exit and then
            // UIUnlock; SET phases do nothing in this branch.
            if (operation == OPERATION.OP_ACTIVATE || operation == OPERATION.OP_W_ACTIVATE)
            {
                switch (CurrentStroboSettingPhase)
                {
                    case Phase.STROBO_SET:
                    case Phase.WIRELESS_SET:
                        break;
                    case Phase.STROBO_ENTER:
                        this.ExitStroboSetting(Phase.UIUNLOCK);
                        break;
                    case Phase.STROBO_EXIT:
                        // Switching to OP_W_ACTIVATE keeps dispatch in this branch for the
                        // wireless half.
                        operation = OPERATION.OP_W_ACTIVATE;
                        this.EnterStroboWirelessSetting(Phase.WIRELESS_EXIT);
                        break;
                    case Phase.WIRELESS_ENTER:
                        this.ExitStroboWirelessSetting(Phase.UIUNLOCK);
                        break;
                    case Phase.WIRELESS_EXIT:
                        this.UIUnlock();
                        break;
                }
            }
            else if (operation == OPERATION.OP_GET || operation == OPERATION.OP_W_GET)
            {
                // Reading runs strobo enter then exit; at STROBO_EXIT the wireless pair follows
                // only if bWirelessUpdate is set, and otherwise the UI is unlocked.
                switch (CurrentStroboSettingPhase)
                {
                    case Phase.STROBO_SET:
                    case Phase.WIRELESS_SET:
                        break;
                    case Phase.STROBO_ENTER:
                        this.ExitStroboSetting(Phase.STROBO_EXIT);
                        break;
                    case Phase.STROBO_EXIT:
                        if (bWirelessUpdate)
                        {
                            operation = OPERATION.OP_W_GET;
                            this.EnterStroboWirelessSetting(Phase.WIRELESS_EXIT);
						}
						else
						{
							this.UIUnlock();
						}
                        break;
                    case Phase.WIRELESS_ENTER:
                        this.ExitStroboWirelessSetting(Phase.UIUNLOCK);
                        break;
                    case Phase.WIRELESS_EXIT:
                        this.UIUnlock();
                        break;
                }
            }
            else if (operation == OPERATION.OP_SET || operation == OPERATION.OP_W_SET)
            {
                // Writing: STROBO_ENTER sends SetStroboSetting and its reply exits; at STROBO_EXIT
                // the operation becomes OP_W_GET, so the wireless enter and exit replies are then
                // handled by the reading branch and end in UIUnlock. A write that starts with the
                // wireless handshake runs WIRELESS_ENTER, WIRELESS_SET and WIRELESS_EXIT here and
                // then rereads the strobo side.
                switch (CurrentStroboSettingPhase)
                {
                    case Phase.STROBO_ENTER:
                        this.SetStroboSetting(Phase.STROBO_EXIT);
                        break;
                    case Phase.STROBO_SET:
                        this.ExitStroboSetting(Phase.UIUNLOCK);
                        break;
                    case Phase.STROBO_EXIT:
                        operation = OPERATION.OP_W_GET;
                        this.EnterStroboWirelessSetting(Phase.WIRELESS_EXIT);
                        break;
                    case Phase.WIRELESS_ENTER:
                        this.SetStroboWirelessSetting(Phase.WIRELESS_EXIT);
                        break;
                    case Phase.WIRELESS_SET:
                        this.ExitStroboWirelessSetting(Phase.UIUNLOCK);
                        break;
                    case Phase.WIRELESS_EXIT:
                        // Clearing bWirelessUpdate and switching to OP_GET makes the follow-up
                        // strobo read end at STROBO_EXIT with UIUnlock instead of reading the
                        // wireless side again.
                        bWirelessUpdate = false;
                        operation = OPERATION.OP_GET;
                        this.EnterExternalStroboSetting(Phase.STROBO_EXIT);
                        break;
                }
            }
            else if (operation == OPERATION.OP_LOAD_FROM_FILE)
            {
                // Load from file runs two strobo passes around one wireless pass: first the strobo
                // properties are sent in stroboPriorityIDs order, then the wireless ones through
                // SetStroboWirelessSettingWithPriority, then, with bInZoomSettingUpdate set, all
                // cached strobo values go out in one SetStroboSetting before the UI is unlocked.
                switch (CurrentStroboSettingPhase)
                {
                    case Phase.STROBO_ENTER:
                        if (bInZoomSettingUpdate)
                        {
                            this.SetStroboSetting(Phase.STROBO_EXIT);
                        }
                        else
                        {
                            this.SetStroboSettingWithPriority(Phase.STROBO_EXIT, stroboPriorityIDs, ref stroboParamCurrentPriority);
                        }
                        break;
                    case Phase.STROBO_SET:
                        // A value of 0 ends the strobo sequence with an exit; any other value
                        // sends the next priority step.
                        if (stroboParamCurrentPriority == 0)
                        {
                            this.ExitStroboSetting(Phase.UIUNLOCK);
                        }
                        else
                        {
                            this.SetStroboSettingWithPriority(Phase.STROBO_EXIT, stroboPriorityIDs, ref stroboParamCurrentPriority);
                        }
                        break;
                    case Phase.WIRELESS_ENTER:
                        this.SetStroboWirelessSettingWithPriority(Phase.WIRELESS_EXIT);
                        break;
                    case Phase.STROBO_EXIT:
                        if (bInZoomSettingUpdate)
                        {
                            bInZoomSettingUpdate = false;
                            this.UIUnlock();
                        }
                        else
                        {
                            // Recording WIRELESS_SET as the next phase keeps the wireless ENTER
                            // reply from being cached as lastWirelessSetting before the
                            // prioritized writes begin.
                            this.EnterStroboWirelessSetting(Phase.WIRELESS_SET);
                        }
                        break;
                    case Phase.WIRELESS_SET:
                        if (wirelessParamCurrentPriority == 0)
                        {
                            this.ExitStroboWirelessSetting(Phase.UIUNLOCK);
                        }
                        else
                        {
                            this.SetStroboWirelessSettingWithPriority(Phase.WIRELESS_EXIT);
                        }
                        break;
                    case Phase.WIRELESS_EXIT:
                        // Setting the flag here makes the next STROBO_ENTER write all strobo
                        // fields at once and the following STROBO_EXIT unlock the UI; passing
                        // STROBO_SET as the next phase keeps the ENTER reply from replacing
                        // lastStroboSetting, which that write loads first.
                        bInZoomSettingUpdate = true;
                        this.EnterExternalStroboSetting(Phase.STROBO_SET);
                        break;
                }
            }
        }
    }
}
