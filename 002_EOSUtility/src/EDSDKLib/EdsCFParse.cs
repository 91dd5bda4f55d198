/*
 * Declares the P/Invoke bindings to EdsCFParse.dll along with the file type codes, property IDs
 * and value enums used with them, plus managed helpers that turn the raw get-data call into typed
 * results. Each typed helper allocates an unmanaged buffer sized to its target type, calls the
 * IntPtr form of EdsCfpGetPropertyData, marshals the buffer into the out value and frees it. The
 * string helper first asks EdsCfpGetPropertySize for the byte count and sizes its buffer to that.
 * CustomFileParser holds the handle these calls take and runs the Initialize/Terminate pairing
 * around them.
 */
using System;
using System.Runtime.InteropServices;

namespace EDSDKLib
{
	public class EdsCFParse
	{

		/// <summary>
		/// Each code packs four ASCII characters into a uint, the first in the top byte: PSE is
		/// '.'=0x2E, 'P'=0x50, 'S'=0x53, 'E'=0x45, giving 0x2E505345.
		/// </summary>
		public enum TYPE : uint{
			PSE       =   (uint)'.' <<24 | (uint)'P' <<16 | (uint)'S' <<8 | (uint)'E',
			PF2       =   (uint)'.' <<24 | (uint)'P' <<16 | (uint)'F' <<8 | (uint)'2',
			TCD       =   (uint)'.' <<24 | (uint)'T' <<16 | (uint)'C' <<8 | (uint)'D',
			WBD       =   (uint)'.' <<24 | (uint)'W' <<16 | (uint)'B' <<8 | (uint)'D',
			PFD       =   (uint)'.' <<24 | (uint)'P' <<16 | (uint)'F' <<8 | (uint)'D',
			MRK       =   (uint)'.' <<24 | (uint)'M' <<16 | (uint)'R' <<8 | (uint)'K',
			LDT       =   (uint)'.' <<24 | (uint)'L' <<16 | (uint)'D' <<8 | (uint)'T',
			STB       =   (uint)'.' <<24 | (uint)'S' <<16 | (uint)'T' <<8 | (uint)'B',
		};

		//
		// Constant value definition
		//
		public const uint PropID_WorkData					= 0xA001;
		public const uint PropID_Copyright					= 0xA002;
		public const uint PropID_SelectObject				= 0xB001;
		public const uint PropID_LensCorrectData			= 0x1001;
		public const uint PropID_LensNumberOfEntry			= 0x1002;
		public const uint PropID_LensInfo					= 0x1003;
		public const uint PropID_LensMaximumOfEntry			= 0x1004;			
		public const uint PropID_LensRestDataCount			= 0x1005;
		/// <summary>
		/// A single bit, bit 30, far above the range of the other property IDs declared here.
		/// </summary>
		public const uint PropID_FromMasterDataFlag			= 0x40000000;
		/// <summary>
		/// Sets the fixed inline length of EdsCfpLensInfo.name below.
		/// </summary>
		public const int  kMAX_LENSNAME_LEN					= 64;

		/// <summary>
		/// These 0x20xx IDs are reused as values of EdsStroboSettingID below, so a setting item and
		/// its property ID are the same number.
		/// </summary>
		public const uint PropID_StroboSettingStatus		= 0x2001;
		public const uint PropID_StroboWirelessSettingStatus= 0x2002;	
		public const uint PropID_STRB_FlashMode				= 0x2003;	
		public const uint PropID_STRB_ZoomValue				= 0x2005;
		public const uint PropID_STRB_FEBValue				= 0x2006;
		public const uint PropID_STRB_FlashCompensation		= 0x2007;
		public const uint PropID_STRB_SyncroTiming			= 0x2008;
		public const uint PropID_STRB_ETTL2FlashExposureMode= 0x2009;
		public const uint PropID_STRB_FlashOutput			= 0x200A;
		public const uint PropID_STRB_FlashCount			= 0x200B;
		public const uint PropID_STRB_FlashFrequency		= 0x200C;
		public const uint PropID_STRB_ExtStroboFiring		= 0x200D;
		public const uint PropID_STRB_WirelessSetting		= 0x200E;
		public const uint PropID_STRB_WirelessMode			= 0x200F;
		public const uint PropID_STRB_WirelessFunction		= 0x2010;
		public const uint PropID_STRB_MasterFiring			= 0x2011;
		public const uint PropID_STRB_GroupSetting			= 0x2012;
		public const uint PropID_STRB_ChannelSetting		= 0x2013;
		public const uint PropID_STRB_FiringRatio			= 0x2014; 
		public const uint PropID_STRB_FlashCompensationGroupC =0x2015;
		public const uint PropID_STRB_FlashOutputGroupA		= 0x2016;
		public const uint PropID_STRB_FlashOutputGroupB		= 0x2017;
		public const uint PropID_STRB_FlashOutputGroupC		= 0x2018;
		public const uint PropID_STRB_FlashCompensationGroupAB= 0x2019; 
		public const uint PropID_STRB_BuiltInFlashCompensation= 0x201A; 
		public const uint PropID_STRB_ExternalFlashCompensation= 0x201B; 
		public const uint PropID_STRB_BuiltInExternalOutputRatio= 0x201C; 
		public const uint PropID_STRB_ExteranalFlashOutput	= 0x201D;
		public const uint PropID_STRB_TargetFlash			= 0x201E; 
		public const uint PropID_STRB_DataCaption			= 0x201F; 
		public const uint PropID_STRB_IsValidWirelessFunction= 0x2020; 
		public const uint PropID_STRB_ExpCompSettingStep    = 0x2022; 
		public const uint PropID_STRB_ExpCompSettingStepGroupC = 0x2023;

		/// <summary>
		/// Items of a strobe (.STB) data block. RESERVED is the whole block, as the camera sends
		/// and takes it; the others are the fields the parser reads from and writes into it.
		/// </summary>
		public enum EdsStroboSettingID : uint
		{
			STROBO_SETTING_RESERVED						= 0x01000115,
			/// <summary>
			/// Members other than RESERVED take their values from the PropID_ constants above, so
			/// they can be passed straight to the property calls as IDs.
			/// </summary>
			STROBO_SETTING_SETTING_STATUS				= PropID_StroboSettingStatus,
			STROBO_SETTING_FLASH_MODE					= PropID_STRB_FlashMode,
			STROBO_SETTING_ZOOM_VALUE					= PropID_STRB_ZoomValue,
			STROBO_SETTING_FEB							= PropID_STRB_FEBValue,
			STROBO_SETTING_FLASH_COMP					= PropID_STRB_FlashCompensation,
			STROBO_SETTING_SYNCRO_TIMING				= PropID_STRB_SyncroTiming,
			STROBO_SETTING_ETTL2						= PropID_STRB_ETTL2FlashExposureMode,
			STROBO_SETTING_FLASH_OUTPUT					= PropID_STRB_FlashOutput,
			STROBO_SETTING_FLASH_COUNT					= PropID_STRB_FlashCount,
			STROBO_SETTING_FLASH_FREQUENCY				= PropID_STRB_FlashFrequency,
			STROBO_SETTING_STROBO_FIRING				= PropID_STRB_ExtStroboFiring,
			STROBO_SETTING_WIRELESS_FUNCTION			= PropID_STRB_WirelessFunction,
			STROBO_SETTING_MASTER_FIRING				= PropID_STRB_MasterFiring,
			STROBO_SETTING_FIRING_GROUP					= PropID_STRB_GroupSetting,
			STROBO_SETTING_CHANNEL						= PropID_STRB_ChannelSetting,
			STROBO_SETTING_AB_RATE						= PropID_STRB_FiringRatio,
			STROBO_SETTING_GROUPC_FLASH_COMP			= PropID_STRB_FlashCompensationGroupC,
			STROBO_SETTING_GROUPA_OUTPUT				= PropID_STRB_FlashOutputGroupA,
			STROBO_SETTING_GROUPB_OUTPUT				= PropID_STRB_FlashOutputGroupB,
			STROBO_SETTING_GROUPC_OUTPUT				= PropID_STRB_FlashOutputGroupC,
			STROBO_SETTING_AB_FLASH_COMP				= PropID_STRB_FlashCompensationGroupAB,
			STROBO_SETTING_BUILTIN_FLASH_COMP			= PropID_STRB_BuiltInFlashCompensation,
			STROBO_SETTING_EXTERNAL_FLASH_COMP			= PropID_STRB_ExternalFlashCompensation,
			STROBO_SETTING_BUILTIN_EXTERNAL_OUTPUT_RATIO	= PropID_STRB_BuiltInExternalOutputRatio,
			STROBO_SETTING_EXTERNAL_OUTPUT				= PropID_STRB_ExteranalFlashOutput,
			STROBO_SETTING_TITLE						= PropID_STRB_DataCaption,
			STROBO_SETTING_EXTERNAL_CONTROL				= PropID_STRB_IsValidWirelessFunction,
		};

		/// <summary>
		/// IDs of notices the strobe screens send among themselves; no file or camera holds them.
		/// </summary>
		public enum EdsCFDummyPropertyID : uint
		{
			/// <summary>
			/// Placed at 0xFFFF0001, above every property ID declared in this class.
			/// </summary>
			TIMER_RECOVER_INDEFINITE			= 0xFFFF0001,
		};

		/// <summary>
		/// Lens category
		/// </summary>
		public enum EdsLensCategory : uint
		{
			/// <summary>
			/// Each category is its own bit, so categories can be ORed together: WIDE | ZOOM is
			/// 0x11. UNKNOWN is zero, with no bit set.
			/// </summary>
			UNKNOWN			= 0x00000000,
			WIDE			= 0x00000001,
			STANDARD		= 0x00000002,
			TELEPHOTO		= 0x00000004,
			MACRO			= 0x00000008,
			ZOOM			= 0x00000010,
			TILTSHIFT		= 0x00000020,
			EFS				= 0x00000040,
			/* for extender 0.7.8 */
			TYPE_L			= 0x08000000,
			/// <summary>
			/// The extender flags sit in high bits, clear of the category bits 0x01 to 0x40, so
			/// they can be combined with a category in one value.
			/// </summary>
			EXT14			= 0x04000000,
			EXT20			= 0x02000000,
		};

		//
		// Strobe flash mode
		//
		public enum EdsStroboFlashMode : uint{
			/// <summary>
			/// Like the other *_NUM members in these enums, STROBO_MODE_NUM counts the values
			/// before it (0 to 5 here) and is not itself a mode.
			/// </summary>
			STROBO_MODE_ETTL2			= 0,
			STROBO_MODE_MANUAL			= 1,
			STROBO_MODE_MULTI			= 2,
			STROBO_MODE_TTL				= 3,
			STROBO_MODE_AUTO_EXTERNAL_METERING = 4,
			STROBO_MODE_MANUAL_EXTERNAL_METERING = 5,
			STROBO_MODE_NUM				= 6,
		};
		//
		// Strobe Zoom value
		//
		public enum EdsStroboZoomValue : uint {
			/// <summary>
			/// Values run 0 to 8, so STROBO_ZOOM_NUM is 9.
			/// </summary>
			STROBO_ZOOM_WIDE					= 0,
			STROBO_ZOOM_24						= 1,
			STROBO_ZOOM_28						= 2,
			STROBO_ZOOM_35						= 3,
			STROBO_ZOOM_50						= 4,
			STROBO_ZOOM_70						= 5,
			STROBO_ZOOM_80						= 6,
			STROBO_ZOOM_105						= 7,
			STROBO_ZOOM_AUTO					= 8,
			STROBO_ZOOM_NUM						= 9,
		};
																		
		//
		// Strobe FEBValue
		//
		public enum EdsStroboFEBValue : uint{
			/// <summary>
			/// Values fit in one byte; each negative entry is 256 minus its positive partner: N100
			/// is 256 − 8 = 248, and N300 is 256 − 24 = 232.
			/// </summary>
			STROBO_FEB_P300						= 24,
			STROBO_FEB_P223						= 21,
			STROBO_FEB_P212						= 20,
			STROBO_FEB_P213						= 19,
			STROBO_FEB_P200						= 16,
			STROBO_FEB_P123						= 13,
			STROBO_FEB_P112						= 12,
			STROBO_FEB_P113						= 11,
			STROBO_FEB_P100						= 8,
			STROBO_FEB_P023						= 5,
			STROBO_FEB_P012						= 4,
			STROBO_FEB_P013						= 3,
			STROBO_FEB_P000						= 0,
			STROBO_FEB_N013						= 253,
			STROBO_FEB_N012						= 252,
			STROBO_FEB_N023						= 251,
			STROBO_FEB_N100						= 248,
			STROBO_FEB_N113						= 245,
			STROBO_FEB_N112						= 244,
			STROBO_FEB_N123						= 243,
			STROBO_FEB_N200						= 240,
			STROBO_FEB_N213						= 237,
			STROBO_FEB_N212						= 236,
			STROBO_FEB_N223						= 235,
			STROBO_FEB_N300						= 232,

			/// <summary>
			/// Counts the entries: 12 positive, zero and 12 negative make 25. It is not a step
			/// value.
			/// </summary>
			STROBO_FEB_MAX_NUM					= 25,
		} ;


		//
		// Strobe Flash Compensation
		//
		public enum EdsStroboFlashCompValue : uint{
			/// <summary>
			/// Uses the same one-byte encoding as the FEB values, over a wider span: +48 down to
			/// 208 (256 − 48). The literals 08, 05 and 00 are plain decimal in C#.
			/// </summary>
			STROBO_FLASH_COMP_P600				= 48,		///< +6.00	
			STROBO_FLASH_COMP_P523				= 45,		///< +5.23	
			STROBO_FLASH_COMP_P512				= 44,		///< +5.12	
			STROBO_FLASH_COMP_P513				= 43,		///< +5.13	
			STROBO_FLASH_COMP_P500				= 40,		///< +5.00	
			STROBO_FLASH_COMP_P423				= 37,		///< +4.23	
			STROBO_FLASH_COMP_P412				= 36,		///< +4.12	
			STROBO_FLASH_COMP_P413				= 35,		///< +4.13	
			STROBO_FLASH_COMP_P400				= 32,		///< +4.00	
			STROBO_FLASH_COMP_P323				= 29,		///< +3.23	
			STROBO_FLASH_COMP_P312				= 28,		///< +3.12	
			STROBO_FLASH_COMP_P313				= 27,		///< +3.13	
			STROBO_FLASH_COMP_P300				= 24,		///< +3.00	
			STROBO_FLASH_COMP_P223				= 21,		///< +2.23	
			STROBO_FLASH_COMP_P212				= 20,		///< +2.12	
			STROBO_FLASH_COMP_P213				= 19,		///< +2.13	
			STROBO_FLASH_COMP_P200				= 16,		///< +2.00	
			STROBO_FLASH_COMP_P123				= 13,		///< +1.23	
			STROBO_FLASH_COMP_P112				= 12,		///< +1.12	
			STROBO_FLASH_COMP_P113				= 11,		///< +1.13	
			STROBO_FLASH_COMP_P100				= 08,		///< +1.00	
			STROBO_FLASH_COMP_P023				= 05,		///< +0.23	
			STROBO_FLASH_COMP_P012				= 04,		///< +0.12	
			STROBO_FLASH_COMP_P013				= 03,		///< +0.13	
			STROBO_FLASH_COMP_P000				= 00,		///< +0.00	
			STROBO_FLASH_COMP_N013				= 253,		///< -0.13	
			STROBO_FLASH_COMP_N012				= 252,		///< -0.12	
			STROBO_FLASH_COMP_N023				= 251,		///< -0.23	
			STROBO_FLASH_COMP_N100				= 248,		///< -1.00	
			STROBO_FLASH_COMP_N113				= 245,		///< -1.13	
			STROBO_FLASH_COMP_N112				= 244,		///< -1.12	
			STROBO_FLASH_COMP_N123				= 243,		///< -1.23	
			STROBO_FLASH_COMP_N200				= 240,		///< -2.00	
			STROBO_FLASH_COMP_N213				= 237,		///< -2.13	
			STROBO_FLASH_COMP_N212				= 236,		///< -2.12	
			STROBO_FLASH_COMP_N223				= 235,		///< -2.23	
			STROBO_FLASH_COMP_N300				= 232,		///< -3.00	
			STROBO_FLASH_COMP_N313				= 229,		///< -3.13	
			STROBO_FLASH_COMP_N312				= 228,		///< -3.12	
			STROBO_FLASH_COMP_N323				= 227,		///< -3.23	
			STROBO_FLASH_COMP_N400				= 224,		///< -4.00	
			STROBO_FLASH_COMP_N413				= 221,		///< -4.13	
			STROBO_FLASH_COMP_N412				= 220,		///< -4.12	
			STROBO_FLASH_COMP_N423				= 219,		///< -4.23	
			STROBO_FLASH_COMP_N500				= 216,		///< -5.00	
			STROBO_FLASH_COMP_N513				= 213,		///< -5.13	
			STROBO_FLASH_COMP_N512				= 212,		///< -5.12	
			STROBO_FLASH_COMP_N523				= 211,		///< -5.23	
			STROBO_FLASH_COMP_N600				= 208,		///< -6.00	
			/// <summary>
			/// 24 positive entries, zero and 24 negative entries make 49.
			/// </summary>
			STROBO_FLASH_COMP_MAX_NUM			= 49,
		};

		//
		// Strobe flash value
		//
		public enum EdsStroboFlashValue : uint{
			/// <summary>
			/// Per the comments, each halving of the output ratio adds 8: 1/1 is 0, 1/2 is 8, and
			/// so on up to 1/128 at 56. The two entries between each pair of halvings are 2 or 3
			/// apart.
			/// </summary>
			STROBO_FLASH_VALUE1100				= 0,		///< FlashCompValue:E	OutputRatio:1/1	output:1.00	
			STROBO_FLASH_VALUE1223				= 2,		///< FlashCompValue:-	OutputRatio:1/1.2	output:1.23	
			STROBO_FLASH_VALUE1213				= 5,		///< FlashCompValue:-	OutputRatio:1/1.3	output:1.33	
			STROBO_FLASH_VALUE1200				= 8,		///< FlashCompValue:-	OutputRatio:1/2	output:2.00	
			STROBO_FLASH_VALUE1423				= 10,		///< FlashCompValue:-	OutputRatio:1/2.4	output:2.46	
			STROBO_FLASH_VALUE1413				= 13,		///< FlashCompValue:-	OutputRatio:1/2.6	output:2.66	
			STROBO_FLASH_VALUE1400				= 16,		///< FlashCompValue:-	OutputRatio:1/4	output:4.00	
			STROBO_FLASH_VALUE1823				= 18,		///< FlashCompValue:-	OutputRatio:1/4.8	output:4.92	
			STROBO_FLASH_VALUE1813				= 21,		///< FlashCompValue:-	OutputRatio:1/5.2	output:5.23	
			STROBO_FLASH_VALUE1800				= 24,		///< FlashCompValue:-	OutputRatio:1/8	output:8.00	
			STROBO_FLASH_VALUE11623				= 26,		///< FlashCompValue:-	OutputRatio:1/9.7	output:9.95	
			STROBO_FLASH_VALUE11613				= 29,		///< FlashCompValue:-	OutputRatio:1/10.4	output:10.47	
			STROBO_FLASH_VALUE11600				= 32,		///< FlashCompValue:-	OutputRatio:1/16	output:16.00	
			STROBO_FLASH_VALUE13223				= 34,		///< FlashCompValue:-	OutputRatio:1/19.8	output:20.27	
			STROBO_FLASH_VALUE13213				= 37,		///< FlashCompValue:-	OutputRatio:1/20.8	output:21.29	
			STROBO_FLASH_VALUE13200				= 40,		///< FlashCompValue:-	OutputRatio:1/32	output:32.00	
			STROBO_FLASH_VALUE16423				= 42,		///< FlashCompValue:-	OutputRatio:1/39.7	output:40.49	
			STROBO_FLASH_VALUE16413				= 45,		///< FlashCompValue:-	OutputRatio:1/41.6	output:42.58	
			STROBO_FLASH_VALUE16400				= 48,		///< FlashCompValue:-	OutputRatio:1/64	output:64.00	
			STROBO_FLASH_VALUE112823				= 50,		///< FlashCompValue:-	OutputRatio:1/80.8	output:81.08	
			STROBO_FLASH_VALUE112813				= 53,		///< FlashCompValue:-	OutputRatio:1/83.2	output:85.17	
			STROBO_FLASH_VALUE112800				= 56,		///< FlashCompValue:-	OutputRatio:1/128	output:128.00	

			/// <summary>
			/// Counts the 22 entries from 0 to 56, not the largest value.
			/// </summary>
			STROBO_FLASH_VALUE_MAX_NUM = 22,
		} ;

		public enum EdsStroboFlashCompensation : uint {
			STROBO_COMP_EVALUATIVE				= 0,		///< Evaluative
			STROBO_COMP_AVERAGE					= 1,		///< Average
			STROBO_COMP_NUM						= 2,
		};

		//
		// Strobe synchro timing
		//
		public enum EdsStroboSyncroTiming : uint {
			STROBO_SYNCRO_TIMING_1ST_CURTAIN	= 0,
			STROBO_SYNCRO_TIMING_2ND_CURTAIN	= 1,
			STROBO_SYNCRO_TIMING_HISPEED		= 2,
			STROBO_SYNCRO_TIMING_NUM			= 3,
		};

		//
		// Strobe flash firing
		//
		public enum EdsStroboFlashFiring : uint {
			STROBO_FLASH_FIRING_DISABLE			= 0,
			STROBO_FLASH_FIRING_ENABLE			= 1,
			STROBO_FLASH_FIRING_NUM				= 2,
		};

		/// <summary>
		/// Unlike the enums around it, this one has no _NUM member.
		/// </summary>
		public enum EdsStroboType : uint {
			STROBO_TYPE_LEGACY					= 0,
			STROBO_TYPE_NEW						= 1,
		};
		//
		// Strobe wireless function
		//
		public enum EdsStroboWirelessFunction : uint {
			/// <summary>
			/// Values run 0 to 6, so STROBO_WIRELESS_FUNCTION_NUM is 7.
			/// </summary>
			STROBO_WIRELESS_FUNCTION_DISABLE	= 0,
			STROBO_WIRELESS_FUNCTION_ENABLE		= 1,
			STROBO_WIRELESS_FUNCTION_IN_EXT		= 2,
			STROBO_WIRELESS_FUNCTION_EXT		= 3,
			STROBO_WIRELESS_FUNCTION_ABC		= 4,
			STROBO_WIRELESS_FUNCTION_IN_AND_EXT = 5,
			STROBO_WIRELESS_FUNCTION_IN_ABC		= 6,
			STROBO_WIRELESS_FUNCTION_NUM		= 7,
		} ;

		//
		// Strobe wireless group
		//
		public enum EdsStroboWirelessGroup : uint {
			/// <summary>
			/// Values 3 to 5 repeat the groups of 0 to 2 with the built-in flash added; NUM is 6.
			/// </summary>
			STROBO_WIRELESS_GROUP_A				= 0,
			STROBO_WIRELESS_GROUP_AB			= 1,
			STROBO_WIRELESS_GROUP_ABC			= 2,
			STROBO_WIRELESS_GROUP_BUILTIN_A		= 3,
			STROBO_WIRELESS_GROUP_BUILTIN_AB	= 4,
			STROBO_WIRELESS_GROUP_BUILTIN_ABC	= 5,
			STROBO_WIRELESS_GROUP_NUM			= 6,
		} ;

		//
		// Strobe wireless flash ratio
		//
		public enum EdsStroboWirelessFlashRatio : uint{
			/// <summary>
			/// Indexes run 0 to 12 with 6 as the middle entry; STROBO_FLASH_RATIO_NUM is 13.
			/// </summary>
			STROBO_FLASH_RATIO8010				= 0,				///< 0:80
			STROBO_FLASH_RATIO5610				= 1,				///< 1:56
			STROBO_FLASH_RATIO4010				= 2,				///< 2:40
			STROBO_FLASH_RATIO2810				= 3,				///< 3:28
			STROBO_FLASH_RATIO2010				= 4,				///< 4:20
			STROBO_FLASH_RATIO1410				= 5,				///< 5:14
			STROBO_FLASH_RATIO1010				= 6,				///< 6:10
			STROBO_FLASH_RATIO1014				= 7,				///< 7:10
			STROBO_FLASH_RATIO1020				= 8,				///< 8:10
			STROBO_FLASH_RATIO1028				= 9,				///< 9:10
			STROBO_FLASH_RATIO1040				= 10,				///< 10:10
			STROBO_FLASH_RATIO1056				= 11,				///< 11:10
			STROBO_FLASH_RATIO1080				= 12,				///< 12:10
			STROBO_FLASH_RATIO_NUM				= 13
		};

		//
		// Strobe wireless function availability
		//
		public enum EdsStroboWirelessFunctionAvailable : uint {
			/// <summary>
			/// Zero means available here, the reverse of EdsStroboFlashFiring, where 1 enables.
			/// </summary>
			STROBO_WIRELESS_AVAILABLE			= 0,
			STROBO_WIRELESS_UNAVAILABLE			= 1,
		};

		//
		// Strobe setting status
		//
		public enum EdsStroboSettingStatus : uint {
			STROBO_SETTING_STATUS_OK			= 0,
			STROBO_SETTING_STATUS_NG			= 1,
			STROBO_SETTING_STATUS_ENTER			= 2,
			STROBO_SETTING_STATUS_SET			= 3,
			STROBO_SETTING_STATUS_EXIT			= 4,
			/// <summary>
			/// 0xFF lies outside the 0 to 4 status range and marks a status that is not set.
			/// </summary>
			notDefined							= 0xFF,
		} ;



		//
		// Strobe target flash
		//
		public enum EdsStroboTragetFlash : uint{
			STROBO_TARGET_BUILTIN				= 0,
			STROBO_TARGET_EXTERNAL				= 1,
			STROBO_TARGET_NUM					= 2,
			/// <summary>
			/// NONE is 0xFF and is left out of STROBO_TARGET_NUM, which counts only BUILTIN and
			/// EXTERNAL.
			/// </summary>
			STROBO_TARGET_NONE					= 0xFF,
		} ;


		/// <summary>
		/// CustomFileParser calls this once, when its first instance is constructed, and calls
		/// EdsCfpTerminate when the last is finalized.
		/// </summary>
		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpInitialize")]
		public extern static uint EdsCfpInitialize();

		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpTerminate")]
		public extern static uint EdsCfpTerminate();

		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpRetain")]
		public extern static uint EdsCfpRetain(IntPtr inRef);

		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpRelease")]
		public extern static uint EdsCfpRelease(IntPtr inRef);

		/// <summary>
		/// Reports the data type and the byte size of a property; the string and byte-array getters
		/// use the size to allocate their buffer.
		/// </summary>
		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpGetPropertySize")]
		public extern static uint EdsCfpGetPropertySize(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsDataType outDataType, out int outSize);

		/// <summary>
		/// Raw form: the caller owns a buffer of inPropertySize bytes and frees it afterwards.
		/// Every typed getter in this document ends up here.
		/// </summary>
		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpGetPropertyData")]
		public extern static uint EdsCfpGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, IntPtr outPropertyData);

		/// <summary>
		/// AsAny passes strings and formatted structs to native code as a raw buffer; arrays take the
		/// overloads below, as Mono refuses them through AsAny.
		/// inPropertySize must be the marshalled byte count, not an element count.
		/// </summary>
		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpSetPropertyData")]
		public extern static uint EdsCfpSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize,[In, MarshalAs(UnmanagedType.AsAny)]object inPropertyData);
		/// <summary>
		/// Overload resolution picks this form only when the argument's static type is byte[]; an
		/// array typed as object still goes to the AsAny form.
		/// </summary>
		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpSetPropertyData")]
		public extern static uint EdsCfpSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, byte[] inPropertyData);
		/// <summary>
		/// Same rule as the byte[] form: an argument typed int[] lands here, and inPropertySize
		/// must be element count × 4.
		/// </summary>
		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpSetPropertyData")]
		public extern static uint EdsCfpSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, int[] inPropertyData);

		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpGetPropertyDesc")]
		public extern static uint EdsCfpGetPropertyDesc(IntPtr inRef, uint inPropertyID, out EDSDK.EdsPropertyDesc outPropertyDesc);
	
		/// <summary>
		/// With no CharSet given, the file name is marshalled as an ANSI string.
		/// </summary>
		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpCreateRef")]
		public extern static uint EdsCfpCreateRef(string inFileName, EDSDK.EdsFileCreateDisposition inCreateDisposition, EDSDK.EdsAccess inDesiredAccess, out IntPtr outRef);
		
		/// <summary>
		/// type picks the kind of empty parser from the TYPE codes above; outRef receives the new
		/// handle.
		/// </summary>
		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpCreateEmptyRef")]
		public extern static uint EdsCfpCreateEmptyRef(EdsCFParse.TYPE type, int param, out IntPtr outRef);

		[DllImport("EdsCFParse.dll", EntryPoint = "EdsCfpReflectProperty")]
		public extern static uint EdsCfpReflectProperty(IntPtr inRef);


		/// <summary>
		/// With no StructLayout attribute, a C# struct is laid out sequentially, so it marshals as
		/// uint, uint, a 64-character ANSI inline buffer, then uint: 4 + 4 + 64 + 4 = 76 bytes.
		/// </summary>
		public struct EdsCfpLensInfo
		{
			public uint category;
			public uint consumption;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = kMAX_LENSNAME_LEN)]
			public string name;
			public uint extenderVersion;
		}

		public static uint EdsCfpGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out uint outPropertyData)
		{
			// A uint is 4 bytes, so exactly 4 bytes are requested and read back.
			int size = Marshal.SizeOf(typeof(uint));
			IntPtr ptr = Marshal.AllocHGlobal(size);
			uint err = EdsCfpGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
			outPropertyData = (uint)Marshal.PtrToStructure(ptr, typeof(uint));
			Marshal.FreeHGlobal(ptr);
			return err;
		}

		public static uint EdsCfpGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out byte outPropertyData)
		{
			// A 1-byte buffer; the boxed value from PtrToStructure is unboxed back to byte.
			int size = Marshal.SizeOf(typeof(byte));
			IntPtr ptr = Marshal.AllocHGlobal(size);
			uint err = EdsCfpGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
			outPropertyData = (byte)Marshal.PtrToStructure(ptr, typeof(byte));
			Marshal.FreeHGlobal(ptr);
			return err;
		}

		/// <summary>
		/// Same pattern as the uint helper, with the buffer sized to the marshalled EdsTime struct.
		/// </summary>
		public static uint EdsCfpGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsTime outPropertyData)
		{
			int size = Marshal.SizeOf(typeof(EDSDK.EdsTime));
			IntPtr ptr = Marshal.AllocHGlobal(size);
			uint err = EdsCfpGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
			outPropertyData = (EDSDK.EdsTime)Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsTime));
			Marshal.FreeHGlobal(ptr);
			return err;
		}
		
		public static uint EdsCfpGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out string outPropertyData)
		{
			// Starts as an empty string, so a failed size or data call leaves an empty string
			// rather than null.
			outPropertyData = String.Empty;

			// Before data acquisition, acquire the data size.
			EDSDK.EdsDataType type;
			int size;

			uint err = EdsCfpGetPropertySize(inRef, inPropertyID, inParam, out type, out size);
			if (err == EDSDK.EDS_ERR_OK)
			{
				IntPtr ptr = Marshal.AllocHGlobal(size);
				err = EdsCfpGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
				if (err == EDSDK.EDS_ERR_OK)
				{
					// Reads ANSI characters up to the first NUL, so any bytes after it within size
					// are ignored.
					outPropertyData = Marshal.PtrToStringAnsi(ptr);
				}

				// Freed on both paths, whether or not the data call succeeded.
				Marshal.FreeHGlobal(ptr);
			}
			return err;
		}


		/// <summary>
		/// Same fixed-size pattern, sized to EdsPoint.
		/// </summary>
		public static uint EdsCfpGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsPoint outPropertyData)
		{
			int size = Marshal.SizeOf(typeof(EDSDK.EdsPoint));
			IntPtr ptr = Marshal.AllocHGlobal(size);
			uint err = EdsCfpGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
			outPropertyData = (EDSDK.EdsPoint)Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsPoint));
			Marshal.FreeHGlobal(ptr);
			return err;
		}
		/// <summary>
		/// The buffer is 76 bytes, following EdsCfpLensInfo's marshalled layout, and name comes
		/// back as a string cut at the first NUL within its 64 characters.
		/// </summary>
		public static uint EdsCfpGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsCfpLensInfo outPropertyData)
		{
			int size = Marshal.SizeOf(typeof(EdsCfpLensInfo));
			IntPtr ptr = Marshal.AllocHGlobal(size);
			uint err = EdsCFParse.EdsCfpGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
			outPropertyData = (EdsCfpLensInfo)Marshal.PtrToStructure(ptr, typeof(EdsCfpLensInfo));
			Marshal.FreeHGlobal(ptr);
			return err;
		}

	}
}
