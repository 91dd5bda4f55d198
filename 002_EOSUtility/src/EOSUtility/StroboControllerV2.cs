/*
 * Drives a camera's flash settings as a phased exchange. Each step packs the flash-setting
 * property through a CustomFileParser for the camera model and sends it with a "setproperty"
 * action. The controller then reacts when the camera reports that property as changed.
 * propertyChanged checks the returned status and target flash, and ExecuteNextPhase picks the next
 * step from the current operation and phase: enter, set, exit, then UI unlock. UpdateStroboSetting
 * copies the last received setting into the value and descriptor fields, and SetStroboSetting
 * writes those fields back before sending. CurrentStroboSettingPhase, nextStroboSettingPhase,
 * targetFlash and operation are the state shared across these calls.
 */
using System;
using EDSDKLib;
using System.ComponentModel;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// Fills in the StroboController hooks with this class's flash property IDs and its phase
	/// handling.
	/// </summary>
	public class StroboControllerV2 : StroboController
	{
		/// <summary>
		/// Returned by UpdateStroboSetting when lastStroboSetting is null, before any parser is
		/// created.
		/// </summary>
		private const UInt32 ERR_NO_STROBO_SETTING = 7;
		/// <summary>
		/// ID of the whole packed flash setting. The IDs below name fields that the parser reads
		/// from, or writes into, a block after it has been loaded through this ID.
		/// </summary>
		private const UInt32 PropID_Stb_Setting = 16778517;
		private const UInt32 PropID_Stb_FlashMode = 8195;
		private const UInt32 PropID_Stb_ZoomValue = 8197;
		private const UInt32 PropID_Stb_FEB = 8198;
		private const UInt32 PropID_Stb_Comp = 8199;
		private const UInt32 PropID_Stb_SyncroTiming = 8200;
		private const UInt32 PropID_Stb_ETTL2 = 8201;
		private const UInt32 PropID_Stb_FlashOutput = 8202;
		private const UInt32 PropID_Stb_FlashCount = 8203;
		private const UInt32 PropID_Stb_FiringFrequency = 8204;
		private const UInt32 PropID_Stb_FiringEnable = 8205;
		private const UInt32 PropID_Stb_WirelessFunc = 8208;
		private const UInt32 PropID_Stb_MasterFiring = 8209;
		private const UInt32 PropID_Stb_FiringGroup = 8210;
		private const UInt32 PropID_Stb_Channel = 8211;
		private const UInt32 PropID_Stb_ABRate = 8212;
		private const UInt32 PropID_Stb_GroupCFlashComp = 8213;
		private const UInt32 PropID_Stb_GroupAOutput = 8214;
		private const UInt32 PropID_Stb_GroupBOutput = 8215;
		private const UInt32 PropID_Stb_GroupCOutput = 8216;
		private const UInt32 PropID_Stb_ABFlashComp = 8217;
		private const UInt32 PropID_Stb_BuiltFlashComp = 8218;
		private const UInt32 PropID_Stb_ExternalFlashComp = 8219;
		private const UInt32 PropID_Stb_BuiltInExternalOutputRatio = 8220;
		private const UInt32 PropID_Stb_ExternalOutput = 8221;
		private const UInt32 PropID_Stb_TargetFlash = 8222;

		// プロパティID優先順位（※Ｅ－ＴＴＬ－ＩＩ（０）用）
		protected UInt32[] stroboPriorityIDs = new UInt32[]{
															  PropID_Stb_FiringEnable,
															  PropID_Stb_FlashMode,
															  PropID_Stb_FlashOutput,
															  PropID_Stb_FiringFrequency,
															  PropID_Stb_WirelessFunc,
															  PropID_Stb_MasterFiring,
															  PropID_Stb_FiringGroup};
		/// <summary>
		/// Starts the descriptor fields listed here as empty EdsPropertyDesc values, so they hold a
		/// value before the first setting is unpacked into them by reference.
		/// </summary>
		public StroboControllerV2():base()
		{
			stroboFiringDesc = new EDSDK.EdsPropertyDesc();
			flashModeDesc = new EDSDK.EdsPropertyDesc();
			ettl2Desc = new EDSDK.EdsPropertyDesc();
			febDesc = new EDSDK.EdsPropertyDesc();
			flashCompDesc = new EDSDK.EdsPropertyDesc();
			syncroTimingDesc = new EDSDK.EdsPropertyDesc();
			zoomValueDesc = new EDSDK.EdsPropertyDesc();
			flashOutputDesc = new EDSDK.EdsPropertyDesc();
			flashCountDesc = new EDSDK.EdsPropertyDesc();
			flashFrequencyDesc = new EDSDK.EdsPropertyDesc();
			wirelessFuncDesc = new EDSDK.EdsPropertyDesc();
			masterFiringDesc = new EDSDK.EdsPropertyDesc();
			channelDesc = new EDSDK.EdsPropertyDesc();
			firingGroupDesc = new EDSDK.EdsPropertyDesc();
			groupCFlashCompDesc = new EDSDK.EdsPropertyDesc();
			abRateDesc = new EDSDK.EdsPropertyDesc();
			groupAOutputDesc = new EDSDK.EdsPropertyDesc();
			groupBOutputDesc = new EDSDK.EdsPropertyDesc();
			groupCOutputDesc = new EDSDK.EdsPropertyDesc();
			abFlashCompDesc = new EDSDK.EdsPropertyDesc();
		}
		/// <summary>
		/// Tells the base class which property ID carries the packed setting.
		/// </summary>
		public override UInt32 StroboSettingID { get { return PropID_Stb_Setting; } }
		/// <summary>
		/// Only the packed setting is handled here; every other property ID falls to the default
		/// case and is ignored.
		/// </summary>
		protected override void propertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// An empty notification has no setting to parse, so it is dropped before any phase
			// logic runs.
			if(e.Data == null || e.Size == 0){
				return;
			}
			switch(e.PropertyID)
			{
				case PropID_Stb_Setting:
					// A notification that arrives while the current phase has no bit in
					// Phase.STROBO_MASK goes to ActionForUnknownPhase instead of driving the
					// exchange.
					if((CurrentStroboSettingPhase & Phase.STROBO_MASK) != 0){
						stroboSettingStatus = GetStroboStatus(cameraController.CameraModel.StroboSetting);
						// A status other than notDefined leads into the target-flash check. The
						// exchange continues only if the target packed in the camera's setting
						// matches this controller's TargetFlash.
						if(stroboSettingStatus != EdsCFParse.EdsStroboSettingStatus.notDefined){
							if(TargetFlash == GetTargetStrobo(cameraController.CameraModel.StroboSetting) ){
								// On success the enter step is sent again with the same pending
								// phase, so the exchange repeats with the target that
								// ChangeTargetFlash chose. On an error it exits and unlocks the
								// UI.
								StroboLastError = ChangeTargetFlash();
								if(StroboLastError == EDSDK.EDS_ERR_OK){
									EnterExternalStroboSetting(nextStroboSettingPhase);
								} else {
									ExitStroboSetting(Phase.UIUNLOCK);
								}
							} else {
								ActionForUnknownPhase();
							}
						}else{
							// A notDefined status is treated as the camera's reply to the last
							// step. After enter or set, the setting is stored as the last setting
							// unless the pending step is a set; then the phase machine advances.
							if(CurrentStroboSettingPhase == Phase.STROBO_ENTER || CurrentStroboSettingPhase == Phase.STROBO_SET){
								if( nextStroboSettingPhase != Phase.STROBO_SET ){
									UpdateLastStroboSetting( cameraController.CameraModel.StroboSetting );
								}
							}
							ExecuteNextPhase(sender, e);
						}
					}else{
						ActionForUnknownPhase();
					}
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Maps the operation and the phase just answered to the next step. STROBO_EXIT leads to
		/// UIUnlock for all four operations. The Enter, Set and Exit methods here update
		/// CurrentStroboSettingPhase themselves before sending.
		/// </summary>
		protected override void ExecuteNextPhase(object sender, PropertyChangedEventArgs e)
		{
			switch (operation){
				// Activation exits right after enter, and a set phase needs no action.
				case OPERATION.OP_ACTIVATE:
					switch( CurrentStroboSettingPhase ){
						case Phase.STROBO_ENTER:
							ExitStroboSetting(Phase.UIUNLOCK);
							break;
						case Phase.STROBO_SET:
							break;
						case Phase.STROBO_EXIT:
							UIUnlock();
							break;
					}
					break;
				// Get runs enter, exit, then unlock, so nothing is written to the camera.
				case OPERATION.OP_GET:
					switch( CurrentStroboSettingPhase ){
						case Phase.STROBO_ENTER:
							ExitStroboSetting(Phase.STROBO_EXIT);
							break;
						case Phase.STROBO_SET:
							break;
						case Phase.STROBO_EXIT:
							UIUnlock();
							break;
					}
					break;
				// Set runs enter, then SetStroboSetting writes the fields, then exit, then unlock.
				case OPERATION.OP_SET:
					switch( CurrentStroboSettingPhase ){
						case Phase.STROBO_ENTER:
							SetStroboSetting(Phase.STROBO_EXIT);
							break;
						case Phase.STROBO_SET:
							ExitStroboSetting(Phase.UIUNLOCK);
							break;
						case Phase.STROBO_EXIT:
							UIUnlock();
							break;
					}
					break;
				// Load from file writes the settings in stroboPriorityIDs order, one call per
				// camera reply. In the set phase, a stroboParamCurrentPriority of 0 leads to exit.
				case OPERATION.OP_LOAD_FROM_FILE:
					switch( CurrentStroboSettingPhase ){
						case Phase.STROBO_ENTER:
							SetStroboSettingWithPriority(Phase.STROBO_EXIT,stroboPriorityIDs,ref stroboParamCurrentPriority);
							break;
						case Phase.STROBO_SET:
							if(stroboParamCurrentPriority == 0){
								ExitStroboSetting(Phase.UIUNLOCK);
							}else{
								SetStroboSettingWithPriority(Phase.STROBO_EXIT,stroboPriorityIDs,ref stroboParamCurrentPriority);
							}
							break;
						case Phase.STROBO_EXIT:
							UIUnlock();
							break;
					}
					break;
			}
		}
		/// <summary>
		/// Stamps the current targetFlash into the parser, then reads the bytes of propID for the
		/// given status and sends them as a setproperty action. nextPhase is stored first so that
		/// propertyChanged can pass it on when the reply arrives.
		/// </summary>
		protected override void FireStoroboSettingAction(CustomFileParser parser,UInt32 propID,EdsCFParse.EdsStroboSettingStatus status,Phase nextPhase,AsyncCallback callback)
		{
			nextStroboSettingPhase = nextPhase;
			// Written before the read, so the outgoing block carries the target this controller is
			// working with.
			parser.SetProperty(PropID_Stb_TargetFlash, 0, (byte)targetFlash);
			Int32 dataSize;
			EDSDK.EdsDataType dataType;
			parser.GetPropertySize(propID,0, out dataType, out dataSize);
			byte[] data = new byte[dataSize];
			// The status is passed as the parser's index argument, which selects the enter, set or
			// exit form of the same property.
			parser.GetProperty(propID, (int)status, out data);
			PropertyChangedEventArgs ee = new PropertyChangedEventArgs(propID, 0, dataSize, data);
			cameraController.actionPerformed("setproperty", ee, callback);
		}
		/// <summary>
		/// Only the packed-setting flag can become true here; the wireless flag is always left
		/// false. IDs that are not listed, such as PropID_Stb_Setting and PropID_Stb_TargetFlash,
		/// leave both flags false.
		/// </summary>
		protected override void CheckNeedUploadSetting(UInt32 propID)
		{
			bNeedUploadStroboSetting = false;
			bNeedUploadStroboWirelessSetting = false;
			switch(propID)
			{
				case PropID_Stb_FlashMode:
				case PropID_Stb_ZoomValue:
				case PropID_Stb_FEB:
				case PropID_Stb_Comp:
				case PropID_Stb_SyncroTiming:
				case PropID_Stb_ETTL2:
				case PropID_Stb_FiringFrequency:
				case PropID_Stb_FlashOutput:
				case PropID_Stb_FlashCount:
				case PropID_Stb_FiringEnable:
				case PropID_Stb_WirelessFunc:
				case PropID_Stb_MasterFiring:
				case PropID_Stb_Channel:
				case PropID_Stb_FiringGroup:
				case PropID_Stb_ABRate:
				case PropID_Stb_GroupAOutput:
				case PropID_Stb_GroupBOutput:
				case PropID_Stb_GroupCOutput:
				case PropID_Stb_GroupCFlashComp:
				case PropID_Stb_ABFlashComp:
				case PropID_Stb_BuiltFlashComp:
				case PropID_Stb_ExternalFlashComp:
				case PropID_Stb_BuiltInExternalOutputRatio:
				case PropID_Stb_ExternalOutput:
					bNeedUploadStroboSetting = true;
					break;
			}
		}
		/// <summary>
		/// Unpacks lastStroboSetting into each value field and its descriptor. Returns
		/// ERR_NO_STROBO_SETTING when no setting is stored, otherwise the parser's last error code.
		/// </summary>
		protected override uint UpdateStroboSetting()
		{
			byte target = 0;
			uint lastError = ERR_NO_STROBO_SETTING;

			if(lastStroboSetting == null){
				return lastError;
			}
			using (CustomFileParser parser = new CustomFileParser()) {
				UInt32 modelID = cameraController.CameraModel.ModelID;
				lastError = parser.Create(EdsCFParse.TYPE.STB, (int)modelID);
				if( lastError == EDSDK.EDS_ERR_OK ){
					lastError = parser.SetProperty(PropID_Stb_Setting, 0, lastStroboSetting);
				}
				// Reset even when parsing fails. After a failed parse, firing enable has an empty
				// descriptor while the other fields keep their previous descriptors.
				stroboFiringDesc = new EDSDK.EdsPropertyDesc();
				if( lastError == EDSDK.EDS_ERR_OK ){
					parser.GetProperty(PropID_Stb_TargetFlash, 0 , out target);
					// For each field the descriptor is read before the value, so the allowed
					// values and the current value come from the same block.
					UpdatePropertyDesc(parser,PropID_Stb_FiringEnable, ref stroboFiringDesc);
					UpdateProperty(parser,PropID_Stb_FiringEnable, 0, ref stroboFiring);
					UpdatePropertyDesc(parser,PropID_Stb_FlashMode, ref flashModeDesc);
					UpdateProperty(parser,PropID_Stb_FlashMode, 0, ref flashMode);
					UpdatePropertyDesc(parser,PropID_Stb_SyncroTiming, ref syncroTimingDesc);
					UpdateProperty(parser,PropID_Stb_SyncroTiming, 0, ref syncroTiming);
					UpdatePropertyDesc(parser,PropID_Stb_FEB, ref febDesc);
					UpdateProperty(parser,PropID_Stb_FEB, 0, ref feb);
					UpdatePropertyDesc(parser,PropID_Stb_Comp, ref flashCompDesc);
					UpdateProperty(parser,PropID_Stb_Comp, 0, ref flashComp);
					UpdatePropertyDesc(parser,PropID_Stb_ETTL2, ref ettl2Desc);
					UpdateProperty(parser,PropID_Stb_ETTL2, 0, ref ettl2);
					UpdatePropertyDesc(parser,PropID_Stb_ZoomValue, ref zoomValueDesc);
					UpdateProperty(parser,PropID_Stb_ZoomValue, 0, ref zoomValue);
					UpdatePropertyDesc(parser,PropID_Stb_FlashOutput, ref flashOutputDesc);
					UpdateProperty(parser,PropID_Stb_FlashOutput, 0, ref flashOutput);
					UpdatePropertyDesc(parser,PropID_Stb_FlashCount, ref flashCountDesc);
					UpdateProperty(parser,PropID_Stb_FlashCount, 0, ref flashCount);
					UpdatePropertyDesc(parser,PropID_Stb_FiringFrequency, ref flashFrequencyDesc);
					UpdateProperty(parser,PropID_Stb_FiringFrequency, 0, ref flashFrequency);
					UpdatePropertyDesc(parser,PropID_Stb_WirelessFunc, ref wirelessFuncDesc);
					UpdateProperty(parser,PropID_Stb_WirelessFunc, 0, ref wirelessFunc);
					UpdatePropertyDesc(parser,PropID_Stb_MasterFiring, ref masterFiringDesc);
					UpdateProperty(parser,PropID_Stb_MasterFiring, 0, ref masterFiring);
					UpdatePropertyDesc(parser,PropID_Stb_Channel, ref channelDesc);
					UpdateProperty(parser,PropID_Stb_Channel, 0, ref channel);
					UpdatePropertyDesc(parser,PropID_Stb_FiringGroup, ref firingGroupDesc);
					UpdateProperty(parser,PropID_Stb_FiringGroup, 0, ref firingGroup);
					UpdatePropertyDesc(parser,PropID_Stb_ABRate, ref abRateDesc);
					UpdateProperty(parser,PropID_Stb_ABRate, 0, ref abRate);
					UpdatePropertyDesc(parser,PropID_Stb_GroupCFlashComp, ref groupCFlashCompDesc);
					UpdateProperty(parser,PropID_Stb_GroupCFlashComp, 0, ref groupCFlashComp);
					UpdatePropertyDesc(parser,PropID_Stb_GroupAOutput, ref groupAOutputDesc);
					UpdateProperty(parser,PropID_Stb_GroupAOutput, 0, ref groupAOutput);
					UpdatePropertyDesc(parser,PropID_Stb_GroupBOutput, ref groupBOutputDesc);
					UpdateProperty(parser,PropID_Stb_GroupBOutput, 0, ref groupBOutput);
					UpdatePropertyDesc(parser,PropID_Stb_GroupCOutput, ref groupCOutputDesc);
					UpdateProperty(parser,PropID_Stb_GroupCOutput, 0, ref groupCOutput);
					UpdatePropertyDesc(parser,PropID_Stb_ABFlashComp, ref abFlashCompDesc);
					UpdateProperty(parser,PropID_Stb_ABFlashComp, 0, ref abFlashComp);
					UpdatePropertyDesc(parser,PropID_Stb_BuiltFlashComp, ref builtinFlashCompDesc);
					UpdateProperty(parser,PropID_Stb_BuiltFlashComp, 0, ref builtinFlashComp);
					UpdatePropertyDesc(parser,PropID_Stb_ExternalFlashComp, ref externalFlashCompDesc);
					UpdateProperty(parser,PropID_Stb_ExternalFlashComp, 0, ref externalFlashComp);
					UpdatePropertyDesc(parser,PropID_Stb_BuiltInExternalOutputRatio, ref builtInExternalOutputRatioDesc);
					UpdateProperty(parser,PropID_Stb_BuiltInExternalOutputRatio, 0, ref builtInExternalOutputRatio);
					UpdatePropertyDesc(parser,PropID_Stb_ExternalOutput, ref externalOutputDesc);
					UpdateProperty(parser,PropID_Stb_ExternalOutput, 0, ref externalOutput);
				}
			}
			return lastError;
		}
		/// <summary>
		/// Opens the exchange by sending the enter status. If the parser cannot be created for the
		/// model, nothing is sent and the phase stays as it was.
		/// </summary>
		protected override void EnterExternalStroboSetting(Phase nextPhase)
		{
			using (CustomFileParser parser = new CustomFileParser()) {
				UInt32 modelID = cameraController.CameraModel.ModelID;
				uint err = parser.Create(EdsCFParse.TYPE.STB, (int)modelID);
				if( err == EDSDK.EDS_ERR_OK ){
					CurrentStroboSettingPhase = Phase.STROBO_ENTER;
					FireStoroboSettingAction(parser,PropID_Stb_Setting,EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_ENTER,nextPhase,null);
				}
			}
		}
		/// <summary>
		/// Loads the camera's current setting into the parser, overwrites each listed field with
		/// this controller's value, and sends the result with the set status.
		/// </summary>
		protected override void SetStroboSetting(Phase nextPhase)
		{
			using (CustomFileParser parser = new CustomFileParser()) {
				UInt32 modelID = cameraController.CameraModel.ModelID;
				uint err = parser.Create(EdsCFParse.TYPE.STB, (int)modelID);
				err = parser.SetProperty(PropID_Stb_Setting, 0, cameraController.CameraModel.StroboSetting);
				byte mode;
				parser.GetProperty(PropID_Stb_FlashMode, 0 , out mode);
				if( err == EDSDK.EDS_ERR_OK ){
					err = parser.SetProperty(PropID_Stb_FiringEnable, 0, stroboFiring);
					err = parser.SetProperty(PropID_Stb_FlashMode, 0, flashMode);
					err = parser.SetProperty(PropID_Stb_ETTL2, 0, ettl2);
					err = parser.SetProperty(PropID_Stb_FEB, 0, feb);
					err = parser.SetProperty(PropID_Stb_Comp, 0, flashComp);
					err = parser.SetProperty(PropID_Stb_SyncroTiming, 0, syncroTiming);
					err = parser.SetProperty(PropID_Stb_ZoomValue, 0, zoomValue);
					err = parser.SetProperty(PropID_Stb_FlashOutput, 0, flashOutput);
					err = parser.SetProperty(PropID_Stb_FlashCount, 0, flashCount);
					err = parser.SetProperty(PropID_Stb_FiringFrequency, 0, flashFrequency);
					err = parser.SetProperty(PropID_Stb_WirelessFunc, 0, wirelessFunc);
					err = parser.SetProperty(PropID_Stb_MasterFiring, 0, masterFiring);
					err = parser.SetProperty(PropID_Stb_Channel, 0, channel);
					err = parser.SetProperty(PropID_Stb_FiringGroup, 0, firingGroup);
					err = parser.SetProperty(PropID_Stb_ABRate, 0, abRate);
					err = parser.SetProperty(PropID_Stb_GroupCFlashComp, 0, groupCFlashComp);
					err = parser.SetProperty(PropID_Stb_GroupAOutput, 0, groupAOutput);
					err = parser.SetProperty(PropID_Stb_GroupBOutput, 0, groupBOutput);
					err = parser.SetProperty(PropID_Stb_GroupCOutput, 0, groupCOutput);
					err = parser.SetProperty(PropID_Stb_ABFlashComp, 0, abFlashComp);
					err = parser.SetProperty(PropID_Stb_BuiltFlashComp, 0, builtinFlashComp);
					err = parser.SetProperty(PropID_Stb_ExternalFlashComp, 0, externalFlashComp);
					err = parser.SetProperty(PropID_Stb_BuiltInExternalOutputRatio, 0, builtInExternalOutputRatio);
					err = parser.SetProperty(PropID_Stb_ExternalOutput, 0, externalOutput);
					// The phase changes only after all fields are packed, just before sending.
					CurrentStroboSettingPhase = Phase.STROBO_SET;
					FireStoroboSettingAction(parser,PropID_Stb_Setting,EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_SET,nextPhase,null);
				}
			}
		}
		/// <summary>
		/// Sets the phase to STROBO_EXIT, and ExecuteNextPhase answers the camera's reply to that
		/// phase with UIUnlock.
		/// </summary>
		protected override void ExitStroboSetting(Phase nextPhase)
		{
			using (CustomFileParser parser = new CustomFileParser()) {
				UInt32 modelID = cameraController.CameraModel.ModelID;
				uint err = parser.Create(EdsCFParse.TYPE.STB, (int)modelID);
				if( err == EDSDK.EDS_ERR_OK ){
					CurrentStroboSettingPhase = Phase.STROBO_EXIT;
					FireStoroboSettingAction(parser,PropID_Stb_Setting,EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_EXIT,nextPhase,null);
				}
			}
		}
		/// <summary>
		///     Retrieves target strobo from given data.
		/// </summary>
		/// <param name="data">
		///     strobo setting information.
		/// </param>
		/// <returns>
		///     target flash information
		/// </returns>
		protected virtual EdsCFParse.EdsStroboTragetFlash GetTargetStrobo(byte[] data){
			uint lastError = ERR_NO_STROBO_SETTING;
			// If the parser cannot be created or rejects the data, the current TargetFlash is
			// returned. The comparison in propertyChanged then counts as a match.
			EdsCFParse.EdsStroboTragetFlash ret = this.TargetFlash;
			using (CustomFileParser parser = new CustomFileParser()) {
				UInt32 modelID = cameraController.CameraModel.ModelID;
				lastError = parser.Create(EdsCFParse.TYPE.STB, (int)modelID);
				if( lastError == EDSDK.EDS_ERR_OK ){
					lastError = parser.SetProperty(PropID_Stb_Setting, 0, data);
				}
				if( lastError == EDSDK.EDS_ERR_OK ){
					byte target = 0;
					parser.GetProperty(PropID_Stb_TargetFlash, 0 , out target);
					// The raw byte is cast straight to the enum, with no range check.
					ret = (EdsCFParse.EdsStroboTragetFlash)target;
				}
			}
			return ret;
		}
		/// <summary>
		///     Change target flash internal setting.
		/// </summary>
		/// <returns>
		///     error id
		/// </returns>
		protected virtual UInt32 ChangeTargetFlash(){
			// For activation, cycles NONE to EXTERNAL to BUILTIN to NONE. It reports
			// STROBO_ERR_NOT_CONNECTED once the cycle comes back to initialTargetFlash, which ends
			// the retry loop in propertyChanged. Example: with targetFlash and initialTargetFlash
			// both NONE, the first call gives EXTERNAL, the second BUILTIN, and the third NONE
			// plus the error.
			UInt32 error = EDSDK.EDS_ERR_OK;
			if(operation == OPERATION.OP_ACTIVATE){
				if(targetFlash == EdsCFParse.EdsStroboTragetFlash.STROBO_TARGET_NONE){
					targetFlash = EdsCFParse.EdsStroboTragetFlash.STROBO_TARGET_EXTERNAL;
				}else if (targetFlash == EdsCFParse.EdsStroboTragetFlash.STROBO_TARGET_EXTERNAL){
					targetFlash = EdsCFParse.EdsStroboTragetFlash.STROBO_TARGET_BUILTIN;
				}else if (targetFlash == EdsCFParse.EdsStroboTragetFlash.STROBO_TARGET_BUILTIN){
					targetFlash = EdsCFParse.EdsStroboTragetFlash.STROBO_TARGET_NONE;
				}
				if( targetFlash == initialTargetFlash ){
					error = STROBO_ERR_NOT_CONNECTED;
				}
			}else{
				// For other operations the target is left unchanged. NONE and EXTERNAL each return
				// an error code, while BUILTIN or any other value returns EDS_ERR_OK.
				if(targetFlash == EdsCFParse.EdsStroboTragetFlash.STROBO_TARGET_NONE){
					error = STROBO_ERR_CONNECT_EXTERNAL_FLASH;
				}else if (targetFlash == EdsCFParse.EdsStroboTragetFlash.STROBO_TARGET_EXTERNAL){
					error = STROBO_ERR_NOT_CONNECTED;
				}
			}
			return error;
		}
	}
}
