/*
 * Describes one camera model to the rest of the program: fixed capability flags, sizes and limits,
 * plus a table of custom function rows kept in the cfn array. Reads and writes of property ID 9
 * are treated as custom functions and served from that table instead of the base model. Data
 * downloaded from the camera is copied into the matching row, and rows that carry an access name
 * raise a special property change. Special property names map to PropID_CFn parameter codes for
 * download and upload through EDSDK, while two button queries are answered from cached custom
 * controls values.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using EDSDKLib;

namespace EOSUtility
{
	class CameraModelK250 : CameraModel
	{
		// 通知用の特別プロパティを受け入れるテーブルのスキーマ
		struct CustomFunction
		{
			/// <summary>
			/// Each cfn row has three parts. id is matched against the requested custom function,
			/// and access is the special property name announced when the row changes (empty for
			/// none). value holds the raw ints copied from the camera and stays null until the
			/// first download.
			/// </summary>
			public CFnEx id;
			public string access;
			public int[] value;

			public CustomFunction(CFnEx id)
			{
				this.id = id;
				this.access = "";
				this.value = null;
			}

			public CustomFunction(CFnEx id, string access)
			{
				this.id = id;
				this.access = access;
				this.value = null;
			}
		}

		// 組み込みプロパティを管理するテーブル
		CustomFunction[] cfn = 
		{
			// 一般プロパティ
			new CustomFunction(CFnEx.EXPOSURE_LEVEL_INCREMENTS),
			new CustomFunction(CFnEx.ISOSPEED_SETTING_INCREMENTS),
			new CustomFunction(CFnEx.SET_ISO_SPEED_RANGE),
			new CustomFunction(CFnEx.BRACKETING_AUTO_CANCEL),
			new CustomFunction(CFnEx.BRACKETING_SEQUENCE),
			new CustomFunction(CFnEx.SAFETY_SHIFT),
			new CustomFunction(CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE),
			new CustomFunction(CFnEx.LONG_EXP_NOISE_REDUCTION),
			new CustomFunction(CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION),
			new CustomFunction(CFnEx.HIGHLIGHT_TONE_PRIORITY, "highlight tone priority"),
			new CustomFunction(CFnEx.AI_SERVO_TRACKING_SENSITIVITY),
			new CustomFunction(CFnEx.AI_SERVO_1ST_2ND_IMG_PRIORITY),
			new CustomFunction(CFnEx.AI_SERVO_AF_TRACKING_METHOD),
			new CustomFunction(CFnEx.LENS_DRIVE_WHEN_AF_IMPOSSIBLE),
			new CustomFunction(CFnEx.AF_MICROADJUSTMENT),
			new CustomFunction(CFnEx.SELECT_AF_AREA_SELEC_MODE, "select af area selec mode"),
			new CustomFunction(CFnEx.MANUAL_AF_PT_SELECT_PATTERN),
			new CustomFunction(CFnEx.DISPLAY_SUPERIMPOSE),
			new CustomFunction(CFnEx.DISPLAY_AF_POINTS_POSITION),
			new CustomFunction(CFnEx.AF_ASSIST_BEAM_FIRING),
			new CustomFunction(CFnEx.ORIENTATION_LINKED_AF_POINT),
			new CustomFunction(CFnEx.MIRROR_LOCKUP, "mirrorup"),
			new CustomFunction(CFnEx.CUSTOM_CONTROLS),
			new CustomFunction(CFnEx.DIAL_DIRECTION_DURING_TV_AV),
			new CustomFunction(CFnEx.ADD_ORIGINAL_DECISION_DATA),
			new CustomFunction(CFnEx.ADD_ASPECT_RATIO_INFORMATION, "aspect"),

		};

		#region プロパティ

		/// <summary>
		/// True only when the mirror lockup value is non-zero and EvfOutputDevice is 0, so any live
		/// view output makes the mirror report as not up.
		/// </summary>
		public override bool IsMirrorUp
		{
			get
			{
				return (((int)getCastomFuctionValue(CFnEx.MIRROR_LOCKUP) != 0)
						&& (this.EvfOutputDevice == 0));
			}
		}
		public override bool IsSupportStroboSetting
		{
			get { return true; }
		}

		public override bool IsSupportStroboWirelessSetting
		{
			get { return false; }
		}

		public override bool IsSupportStroboPopup
		{
			get { return true; }
		}

		public override bool IsSupportPictureStyleDescDef
		{
			get { return true; }
		}

		public override Point FocusCenterPoint
		{
			get { return new Point(-1, -1); }
		}

		public override int TypeOfWFT { get { return 5; } }
		public override int TypeOfRelease { get { return 2; } }
		public override int TypeOfMovieControl { get { return 2; } }
		public override int TypeOfMovieParam { get { return 1; } }
		public override int TypeOfViewTypeSelect { get { return 1; } }
		public override int EvfZoomStepX { get { return 68; } }
		public override int EvfZoomStepY { get { return 70; } }

		public override bool IsSupportDirectTransder { get { return false; } }
		public override bool IsSupportMovie { get { return true; } }
		public override bool IsSupportVirtualMovieCtrl { get { return true; } }
		public override bool IsSupportAspect { get { return true; } }
		public override bool IsSupportBulb { get { return true; } }
		public override bool IsSupportEU1 { get { return false; } }
		public override bool IsSupportImageModeLvAutoOff { get { return false; } }
		public override int TypeOfCopyright { get { return 2; } }
		public override bool IsSupportMeteringTvAv { get { return true; } }
		public override bool IsExposureComp2Step { get { return false; } }
		public override bool IsSupportMyMenu { get { return true; } }
		public override bool IsSupportDevelopParam { get { return false; } }
		public override bool IsSupportPictureStyle { get { return true; } }
		public override bool IsSupportCustomWB { get { return false; } }
		public override bool IsSupportColorMatrix { get { return false; } }
		public override bool IsSupportJpegQuality { get { return false; } }
		public override bool IsSupportWhiteBalanceShift { get { return true; } }
		public override bool IsSupportManualWhiteBalance { get { return true; } }
		public override bool IsDriveModeLowIcon { get { return false; } }
		public override int selfTimerIconIndex { get { return 3; } }
		public override bool IsSupportOwnerName { get { return true; } }
		public override bool IsSupportDateTime { get { return true; } }
		public override bool IsSupportFormatCard { get { return false; } }
		public override bool IsSupportPersonalFunction { get { return false; } }
		public override bool IsSupportLiveView { get { return true; } }
		public override bool IsSupportLensAdjust { get { return true; } }
		public override bool IsSupportFirmwareVersion { get { return true; } }
		public override bool IsSupportTransferCaption { get { return true; } }
		public override bool IsSupportAEB { get { return true; } }
		public override bool IsSupportAfExecuteMode { get { return true; } }
		public override bool IsSupportMirrorUpSetting { get { return true; } }
		public override bool IsSupportImageModeLvSetting { get { return true; } }
		public override bool IsSupportPartialDownloadEx { get { return true; } }
		public override bool IsSupportPCHDDCapacityAutoUILock { get { return true; } }
		public override bool IsSupportSyncEndLiveView { get { return true; } }

		public override uint MaxBracketValue { get { return 3; } }
		public override DateTime MaxDate { get { return new DateTime(2050, 12, 31, 23, 59, 59); } }
		public override DateTime MinDate { get { return new DateTime(2009, 1, 1, 0, 0, 0); } }
		public override int BatterySegment { get { return 4; } }
		public override Size LargeJpegSize { get { return new Size(5184, 3456); } }
		public override Size MiddleJpegSize { get { return new Size(3456, 2304); } }
		public override Size Middle1JpegSize { get { return new Size(0, 0); } }
		public override Size Middle2JpegSize { get { return new Size(0, 0); } }
		public override Size SmallJpegSize { get { return new Size(2592, 1728); } }

		public override Size RawSize { get { return new Size(5184, 3456); } }
		public override Size MiddleRawSize { get { return new Size(3888, 2592); } }
		public override Size SmallRawSize { get { return new Size(2592, 1728); } }

		public override uint IsoValueL { get { return 0; } }
		public override uint IsoValueH { get { return 128; } }
		public override uint IsoValueH1 { get { return 0; } }
		public override uint IsoValueH2 { get { return 0; } }

		/// <summary>
		/// Names tied to cfn rows return the cached custom function value. "Live view exposure
		/// simulation" returns 1 when EvfViewType is 1 and 0 otherwise, and any other name is left
		/// to the base model.
		/// </summary>
		public override object SpecialProperty(string specialProperty)
		{

			switch (specialProperty)
			{
				case "aspect":
					return getCastomFuctionValue(CFnEx.ADD_ASPECT_RATIO_INFORMATION);
				case "highlight tone priority":
					return getCastomFuctionValue(CFnEx.HIGHLIGHT_TONE_PRIORITY);
				case "Live view exposure simulation":
					return ((EvfViewType == 1) == true) ? 1 : 0;
				case "select af area selec mode":
					return getCastomFuctionValue(CFnEx.SELECT_AF_AREA_SELEC_MODE);
				default:
					return base.SpecialProperty(specialProperty);

			}
		}

		// クイックメニュー用プロパティ
		public int CFn_MirrorLockup
		{
			// A row that has not been downloaded reads as 0 here.
			get { return (int)getCastomFuctionValue(CFnEx.MIRROR_LOCKUP); }
		}

		public int CFn_HighIsoSpeedNoiseReduction
		{
			get { return (int)getCastomFuctionValue(CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION); }
		}

		#endregion

		/// <summary>
		/// Linear scan for the first row with this id and a non-null value. One element comes back
		/// as a boxed int, more than one as the whole array, and no match or an unset row as boxed
		/// 0. Example: value {1} gives 1, while a value of eight ints gives the int[8] itself.
		/// </summary>
		private object getCastomFuctionValue(CFnEx id)
		{
			for (int i = 0; i < cfn.Length; i++)
			{
				if ((cfn[i].id == id)
					&& (cfn[i].value != null))
				{
					if (cfn[i].value.Length == 1)
					{
						return cfn[i].value[0];
					}
					else
					{
						return cfn[i].value;
					}
				}
			}
			return (int)0;
		}
		/// <summary>
		/// 6Dのみの組み込み関数取得処理
		/// </summary>
		/// <param name="propertyID">EDSDKプロパティID</param>
		/// <param name="param">プロパティの中身</param>
		/// <returns></returns>
		public override object getProperty(uint propertyID, int param)
		{
			// Property ID 9 is answered from the cfn table with param taken as the custom function
			// id; no camera call is made.
			if (propertyID == 9)
			{
				CFnEx id = (CFnEx)param;

				return getCastomFuctionValue(id);
			}

			return base.getProperty(propertyID, param);
		}

		/// <summary>
		/// 6Dのみの組み込み設定処理
		/// </summary>
		/// <param name="propertyID">EDSDKプロパティID</param>
		/// <param name="param">プロパティの中身</param>
		/// <param name="ptr">アンマネージしたプロパティデータ</param>
		/// <param name="size">アンマネージデータのサイズ</param>
		public override void setProperty(uint propertyID, int param, IntPtr ptr, int size)
		{
			// On property ID 9 the data goes only into the cfn table, and the base is not called.
			// The row's array is sized size / 4 on the first write and reused afterwards; size 32
			// gives eight ints and size 4 gives one. With no matching row, nothing is stored or
			// announced.
			if (propertyID == 9)
			{
				string access = string.Empty;
				CFnEx id = (CFnEx)param;

				for (int i = 0; i < cfn.Length; i++)
				{
					if (cfn[i].id == id)
					{
						if (cfn[i].value == null)
						{
							cfn[i].value = new int[size / 4];
						}

						Marshal.Copy(ptr, cfn[i].value, 0, size / 4);

						if (cfn[i].access != "")
						{
							access = cfn[i].access;
						}
						break;
					}
				}

				// Only rows with an access name notify. The payload is read back through
				// getProperty, so a one-int row sends an int and a longer row sends the array.
				if (access != string.Empty)
				{
					notifySpecialPropertyChanged(
						new SpecialPropertyChangedEventArgs(access, size, getProperty(propertyID, param)));
				}

				return;
			}

			base.setProperty(propertyID, param, ptr, size);
		}

		/// <summary>
		/// The four cfn-backed names download their custom function from the camera, and the data
		/// reaches the table and listeners through setProperty. The two button queries read only
		/// the cached custom controls row and never contact the camera.
		/// </summary>
		public override uint DownloadSpecialProperty(string specialProperty)
		{
			switch (specialProperty)
			{
				case "aspect":
					return downloadSpaeicalProperty(specialProperty, 
													EDSDK.PropID_CFn,
													0x80E);
				case "mirrorup":
					return downloadSpaeicalProperty(specialProperty,
													EDSDK.PropID_CFn,
													0x60F);
				case "highlight tone priority":
					return downloadSpaeicalProperty(specialProperty, EDSDK.PropID_CFn, 0x203);
				case "select af area selec mode":
					return downloadSpaeicalProperty(specialProperty,
													EDSDK.PropID_CFn,
													0x512);

				//DOFボタンがSETに設定されているか返す
				case "IsButtonSwapDepthOfFieldPreview":
					{
						uint err = 0;

						// Returns 0x00040001 when element 7 of the cached custom controls is
						// non-zero. It returns 0 otherwise, including when that row is unset or
						// holds a single int, since the as-cast then yields null.
						int[] customControls = this.getCastomFuctionValue(CFnEx.CUSTOM_CONTROLS) as int[];

						// SET
						if (customControls != null && customControls[7] != 0)
						{
							err = 0x00040001;
						}
						return err;
					}

				//AFボタンがSETに設定されているか返す
				case "IsButtonSwapAFON":
					{
						uint err = 0;

						// Same rule as the query above, but on element 3.
						int[] customControls = this.getCastomFuctionValue(CFnEx.CUSTOM_CONTROLS) as int[];

						// AF-ON
						if (customControls != null && customControls[3] != 0)
						{
							err = 0x00040001;
						}
						return err;
					}
				default:
					break;
			}

			return base.DownloadSpecialProperty(specialProperty);
		}

		public override uint UploadSpecialProperty(string specialProperty, int size, object data)
		{
			switch (specialProperty)
			{
				case "aspect":
					// Data goes straight to EdsSetPropertyData and the cfn row is not updated
					// here, so the cached value changes only on the next download.
					return uploadSpecialProperty(specialProperty, EDSDK.PropID_CFn, 0x80E, size, data);
				case "mirrorup":
					return uploadSpecialProperty(specialProperty, EDSDK.PropID_CFn, 0x60F, size, data);
			}

			// Names other than aspect and mirrorup go to the base (the transfer caption).
			return base.UploadSpecialProperty(specialProperty, size, data);
		}

		/// <summary>
		/// Asks EDSDK for the property size, allocates that many unmanaged bytes and reads the
		/// data, storing it through setProperty on success. The buffer is freed whether or not the
		/// read succeeds.
		/// </summary>
		private uint downloadSpaeicalProperty(string specialProperty, uint propertyID, int param)
		{
			uint err = EDSDK.EDS_ERR_OK;

			int dataSize = 0;
			EDSDK.EdsDataType dataType = EDSDK.EdsDataType.Unknown;
			if (err == EDSDK.EDS_ERR_OK)
			{
				err = EDSDK.EdsGetPropertySize(
								base.Camera,
								propertyID,
								param,
								out dataType,
								out dataSize);
			}
			if (err == EDSDK.EDS_ERR_OK)
			{
				IntPtr dataBuffer1 = Marshal.AllocHGlobal(dataSize);
				err = EDSDK.EdsGetPropertyData(
					base.Camera,
					propertyID,
					param,
					dataSize,
					dataBuffer1);

				if (err == EDSDK.EDS_ERR_OK)
				{
					setProperty(propertyID, param, dataBuffer1, dataSize);
				}

				Marshal.FreeHGlobal(dataBuffer1);
			}

			return err;
		}

		/// <summary>
		/// A single EDSDK write with the caller's size and data; the result is the EDSDK error
		/// code.
		/// </summary>
		private uint uploadSpecialProperty(string specialProperty, uint propertyID, int param, int size, object data)
		{
			uint err = EDSDK.EDS_ERR_OK;

			if (err == EDSDK.EDS_ERR_OK)
			{
				err = EDSDK.EdsSetPropertyData(
					base.Camera,
					propertyID,
					param,
					size,
					data);
			}

			return err;
		}
	}
}
