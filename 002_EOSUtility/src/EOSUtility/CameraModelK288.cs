/*
 * Describes a camera model in which most capability and size properties return fixed values, while
 * a small table of custom-function entries caches data read from the camera.
 * DownloadSpecialProperty fetches a property through EDSDK, using property ID 9 and a CFnEx-valued
 * parameter, into unmanaged memory. setProperty then copies that data into the matching table
 * entry and, for entries with an access name, raises a special-property change event. getProperty,
 * SpecialProperty, IsMirrorUp and the CFn_ getters read the cached values back through
 * getCastomFuctionValue, which yields 0 for any id without stored data.
 */
using EDSDKLib;
using System.Drawing;
using System.Runtime.InteropServices;
namespace EOSUtility
{
    class CameraModelK288 : CameraModel
    {

        /// <summary>
        /// Cached custom-function entry: id selects the function, access is the special-property
        /// name announced when the entry changes (empty for none), and value holds the 32-bit words
        /// last copied from the camera, null until the first write.
        /// </summary>
        private struct CustomFunction
        {
            public CFnEx id;
            public string access;
            public int[] value;
            /// <summary>
            /// Leaves access empty, so setProperty stores data for this entry without raising a
            /// change event.
            /// </summary>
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
        };

        /// <summary>
        /// Only ids listed here can hold data; setProperty ignores any other CFnEx id and
        /// getCastomFuctionValue returns 0 for it. Only the highlight-tone-priority entry has an
        /// access name, and it matches the name handled in SpecialProperty and
        /// DownloadSpecialProperty.
        /// </summary>
        private CustomFunction[] cfn =
        {
            new CustomFunction(CFnEx.EXPOSURE_LEVEL_INCREMENTS),
            new CustomFunction(CFnEx.ISOSPEED_SETTING_INCREMENTS),
            new CustomFunction(CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE),
            new CustomFunction(CFnEx.LONG_EXP_NOISE_REDUCTION),
            new CustomFunction(CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION),
            new CustomFunction(CFnEx.HIGHLIGHT_TONE_PRIORITY,
			            "highlight tone priority"),
            new CustomFunction(CFnEx.AF_ASSIST_BEAM_FIRING),
            new CustomFunction(CFnEx.SHUTTER_BUTTON_AF_ON_BUTTON),
            new CustomFunction(CFnEx.SET_BUTTON_WHEN_SHOOTING),
            new CustomFunction(CFnEx.POPUP_BUTTON_SETTING),
            new CustomFunction(CFnEx.LCD_DISPLAY_WHEN_POWER_ON),
        };

        public override bool IsMirrorUp
        {
            get
            {
                // True only when the cached mirror-lockup value is nonzero and EvfOutputDevice is
                // 0; with no cached data the value defaults to 0, so the result is false.
                return ((int)getCastomFuctionValue(CFnEx.MIRROR_LOCKUP) != 0 && EvfOutputDevice == 0);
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

        /// <summary>
        /// Returns (-1, -1) instead of an actual coordinate.
        /// </summary>
        public override System.Drawing.Point FocusCenterPoint
        {
            get { return new Point(-1, -1); }
        }

        public override int TypeOfWFT
        {
            get { return 0; }
        }

        public override int TypeOfRelease
        {
            get { return 2; }
        }

        public override int TypeOfCopyright
        {
            get { return 2; }
        }

        public override int TypeOfMovieControl
        {
            get { return 1; }
        }

        public override int TypeOfMovieParam
        {
            get { return 1; }
        }

        public override int TypeOfMovieFrame
        {
            get { return 1; }
        }

        public override int TypeOfViewTypeSelect
        {
            get { return 2; }
        }

        public override int TypeOfZoomRect
        {
            get { return 1; }
        }

        public override int TypeOfPhotoInMovieFailerMsg
        {
            get { return 2; }
        }

        public override int EvfZoomStepX
        {
            get { return 68; }
        }
        public override int EvfZoomStepY
        {
            get { return 70; }
        }

        public override bool IsSupportDirectTransder
        {
            get { return false; }
        }

        public override bool IsSupportMovie
        {
            get { return true; }
        }

        public override bool IsSupportVirtualMovieCtrl
        {
            get { return true; }
        }

        /// <summary>
        /// Aspect support follows PhotoStudioMode on each read instead of being a constant.
        /// </summary>
        public override bool IsSupportAspect
        {
            get { return this.PhotoStudioMode != 0; }
        }

        public override bool IsSupportBulb
        {
            get { return true; }
        }

        public override bool IsSupportEU1
        {
            get { return false; }
        }

        public override bool IsSupportImageModeLvAutoOff
        {
            get { return false; }
        }

        public override bool IsSupportMeteringTvAv
        {
            // TvAvで測光できる
            get { return true; }
        }

        public override bool IsSupportLensAdjust
        {
            get { return true; }
        }

        public override bool IsDPlus
        {
            // Dプラス
            get { return true; }
        }

        public override bool IsExposureComp2Step
        {
            get { return true; }
        }

        public override bool IsSupportMyMenu
        {
            // マイメニュー対応
            get { return true; }
        }

        public override bool IsSupportDevelopParam
        {
            get { return false; }
        }

        public override bool IsSupportPictureStyle
        {
            // ピクチャスタイル対応
            get { return true; }
        }

        public override bool IsSupportCustomWB
        {
            get { return false; }
        }

        public override bool IsSupportColorMatrix
        {
            get { return false; }
        }

        public override bool IsSupportJpegQuality
        {
            get { return false; }
        }

        public override bool IsSupportWhiteBalanceShift
        {
            get { return true; }
        }

        public override bool IsSupportManualWhiteBalance
        {
            get { return true; }
        }

        public override bool IsDriveModeLowIcon
        {
            get { return false; }
        }

        public override int selfTimerIconIndex
        {
            get { return 0; }
        }

        public override bool IsSupportOwnerName
        {
            get { return true; }
        }

        public override bool IsSupportDateTime
        {
            get { return true; }
        }

        public override bool IsSupportFormatCard
        {
            get { return false; }
        }

        public override bool IsSupportPersonalFunction
        {
            get { return false; }
        }

        public override bool IsSupportLiveView
        {
            get { return true; }
        }

        public override bool IsSupportFirmwareVersion
        {
            get { return true; }
        }

        public override bool IsSupportTransferCaption
        {
            get { return true; }
        }

        public override bool IsSupportAEB
        {
            get { return true; }
        }

        public override bool IsSupportAfExecuteMode
        {
            get { return true; }
        }

        public override bool IsSupportMirrorUpSetting
        {
            get { return false; }
        }

        public override bool IsSupportImageModeLvSetting
        {
            get { return true; }
        }

        public override bool IsSupportPartialDownloadEx
        {
            get { return true; }
        }

        public override bool IsSupportPCHDDCapacityAutoUILock
        {
            get { return true; }
        }

        public override bool IsSupportBasicPlusFunction
        {
            get { return true; }
        }

        public override bool IsSupportSelectExpSim
        {
            get { return false; }
        }

        public override bool IsSupportSyncEndLiveView
        {
            get { return true; }
        }

        public override bool IsSupportRating
        {
            get { return true; }
        }

        public override uint MaxBracketValue
        {
            get { return 2; }
        }

        public override System.DateTime MaxDate
        {
            get { return new System.DateTime(2050, 12, 31, 23, 59, 59); }
        }

        public override System.DateTime MinDate
        {
            get { return new System.DateTime(2011, 1, 1, 0, 0, 0); }
        }

        public override int BatterySegment
        {
            get { return 3; }
        }

        /// <summary>
        /// LargeJpegSize and RawSize both report 4272 by 2848, while Middle1, Middle2 and the small
        /// RAW size return an empty size.
        /// </summary>
        public override Size LargeJpegSize
        {
            get { return new Size(4272, 2848); }
        }
        public override Size MiddleJpegSize
        {
            get { return new Size(3088, 2056); }
        }

        public override Size Middle1JpegSize
        {
            get { return new Size(0, 0); }
        }

        public override Size Middle2JpegSize
        {
            get { return new Size(0, 0); }
        }

        public override Size SmallJpegSize
        {
            get { return new Size(2256, 1504); }
        }

        public override Size RawSize
        {
            get { return new Size(4272, 2848); }
        }

        public override Size SmallRawSize
        {
            get { return new Size(0, 0); }
        }

        public override uint IsoValueL
        {
            get { return 0x40; }
        }

        public override uint IsoValueH
        {
            get { return 0x80; }
        }

        public override Color colorJustFocusQuickAf
        {
            get { return Color.FromArgb(0x00, 0xaa, 0x00); }
        }

        // 指定の機能が対応しているかどうか。
        public override object SpecialProperty(string specialProperty)
        {
            // Two names get fixed answers, and the highlight-tone-priority name returns the cached
            // custom-function value (0 before any download); other names fall through to the base
            // class.
            switch (specialProperty)
            {
                // Reported as 1 without consulting the camera, even though DownloadSpecialProperty
                // also fetches data under this name.
                case "Live view exposure simulation":
                    return 1;
                case "aspect":
                    return 0;
                case "highlight tone priority":
                    return getCastomFuctionValue(CFnEx.HIGHLIGHT_TONE_PRIORITY);
            }
            return base.SpecialProperty(specialProperty);
        }

        public int CFn_AddAaspectRatioInformation
        {
            // Always 0; no aspect-ratio custom function is kept in the table.
            get { return 0; }
        }

        public int CFn_MirrorLockup
        {
            // The int cast relies on getCastomFuctionValue returning a boxed int, as it does for a
            // missing entry or a one-word value.
            get { return (int)getCastomFuctionValue(CFnEx.MIRROR_LOCKUP); }
        }

        public int CFn_HighIsoSpeedNoiseReduction
        {
            get { return (int)getCastomFuctionValue(CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION); }
        }

        /// <summary>
        /// カスタムファンクション値を求める
        /// </summary>
        /// <param name="id">設定項目の識別</param>
        private object getCastomFuctionValue(CFnEx id)
        {
            // Linear search for the first table entry with this id that already holds data. A
            // one-element array is unwrapped to a boxed int, so value {1} returns 1, while longer
            // arrays are returned as int[].
            for (int i = 0; i < cfn.Length; i++)
            {
                if (cfn[i].id == id && cfn[i].value != null)
                {
                    if (cfn[i].value.Length == 1)
                        return cfn[i].value[0];
                    return cfn[i].value;
                }
            }
            return 0;
        }

        public override object getProperty(uint propertyID, int param)
        {
            // Property ID 9 is answered from the local table, with param read as the CFnEx id;
            // every other property goes to the base model.
            if (propertyID == 9u)
            {
                CFnEx id = (CFnEx)param;
                return getCastomFuctionValue(id);
            }
            return base.getProperty(propertyID, param);
        }

        public override void setProperty(uint propertyID, int param, System.IntPtr ptr, int size)
        {
            if (propertyID == 9u)
            {
                // Stays empty unless the updated entry has an access name, which decides whether a
                // change event is raised below.
                string property = string.Empty;

                CFnEx id = (CFnEx)param;
                for (int i = 0; i < cfn.Length; i++)
                {
                    if (cfn[i].id == id)
                    {
                        // The array is sized size/4 on the first write (8 bytes gives two ints)
                        // and reused afterwards, so later writes assume size/4 does not exceed
                        // that first length.
                        if (cfn[i].value == null)
                            cfn[i].value = new int[size / 4];
                        Marshal.Copy(ptr, cfn[i].value, 0, size / 4);
                        if (cfn[i].access != "")
                        {
                            property = cfn[i].access;
                        }
                        // Copying stops at the first matching id; an id not in the table leaves
                        // every entry and property untouched.
                        break;
                    }
                }

                if (property != string.Empty)
                {
                    // The event carries the access name, the byte size and the value re-read
                    // through getProperty, so listeners get the unwrapped int for one-word data.
                    notifySpecialPropertyChanged(
                        new SpecialPropertyChangedEventArgs(
                            property, size, getProperty(propertyID, param)));
                }
            }
            else
            {
                base.setProperty(propertyID, param, ptr, size);
            }
        }

        public override uint DownloadSpecialProperty(string specialProperty)
        {
            switch (specialProperty)
            {
                // Both reads fetch property ID 9 with a custom-function parameter; the result
                // lands in the table only if that parameter matches a listed entry.
                case "Live view exposure simulation":
                    return downloadSpaeicalProperty(
                        specialProperty, 9u, 2064);
                case "mirrorup":
                    // Answered as success without any camera call.
                    return EDSDK.EdsErrorID.OK;
                case "highlight tone priority":
                    return downloadSpaeicalProperty(
                        specialProperty, 9u, 515);
            }
            return base.DownloadSpecialProperty(specialProperty);
        }

        private uint downloadSpaeicalProperty(string specialProperty, uint propertyID, int param)
        {
            // Returns the first failing EDSDK error, or OK after the data has been copied into the
            // table through setProperty.
            uint err = EDSDK.EdsErrorID.OK;
            int size = 0;
            EDSDK.EdsDataType type = EDSDK.EdsDataType.Unknown;
            if (err == EDSDK.EdsErrorID.OK)
            {
                // The size reported here sizes both the unmanaged buffer and, in setProperty, the
                // int array of size/4 words.
                err = EDSDK.EdsGetPropertySize(Camera, propertyID, param, out type, out size);
            }
            if (err == EDSDK.EdsErrorID.OK)
            {
                System.IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                err = EDSDK.EdsGetPropertyData(Camera, propertyID, param, size, ptr);
                if (err == EDSDK.EdsErrorID.OK)
                {
                    setProperty(propertyID, param, ptr, size);
                }
                // The buffer is freed whether or not the data read succeeded; setProperty has
                // already copied what it needs by then.
                Marshal.FreeHGlobal(ptr);
            }
            return err;
        }

        private uint uploadSpaeicalProperty(string specialProperty, uint propertyID, int param, int size,
            System.Object data)
        {
            uint err = EDSDK.EdsErrorID.OK;
            if (err == EDSDK.EdsErrorID.OK)
            {
                // Writes data to the camera under the given property ID and parameter, returning
                // the EDSDK error unchanged.
                err = EDSDK.EdsSetPropertyData(Camera, propertyID, param, size, data);
            }
            return err;
        }

        public override uint UploadSpecialProperty(string specialProperty, int size, object data)
        {
            // No names are handled here; every upload goes to the base model.
            return base.UploadSpecialProperty(specialProperty, size, data);
        }

    }
}
