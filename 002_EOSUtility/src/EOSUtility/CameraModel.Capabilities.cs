using System;
using System.Drawing;

namespace EOSUtility
{
    /// <summary>
    /// Values of CameraModel.TypeOfRelease.
    /// </summary>
    public static class TypeOfRelease
    {
        /// <summary>
        /// One take-picture command releases the shutter.
        /// </summary>
        public const int Normal = 0;
        /// <summary>
        /// The shutter is released on the camera itself, not from here (no model here is one).
        /// </summary>
        public const int OnCamera = 3;
    }

    /// <summary>
    /// Values of CameraModel.TypeOfMovieControl: how the camera enters movie shooting.
    /// </summary>
    public static class TypeOfMovieControls
    {
        /// <summary>The live view mode property (stills and movie) selects it.</summary>
        public const int PropertyControl = 0;
        /// <summary>The movie position of the mode dial (AE mode movie).</summary>
        public const int HardControl = 1;
        /// <summary>The camera's movie switch (MovieSwStatus).</summary>
        public const int RecordStartStop = 2;
    }

    /// <summary>
    /// What a camera can do, and the sizes and limits of its pictures. The values here are those
    /// of a camera that no model class describes; each CameraModelKNNN overrides its own.
    /// </summary>
    public partial class CameraModel
    {
        #region Functions the camera offers

        public virtual bool IsSupportAEB { get { return false; } }
        public virtual bool IsSupportAfExecuteMode { get { return false; } }
        public virtual bool IsSupportAspect { get { return false; } }
        public virtual bool IsSupportBasicPlusFunction { get { return false; } }
        public virtual bool IsSupportBulb { get { return false; } }
        public virtual bool IsSupportColorMatrix { get { return true; } }
        public virtual bool IsSupportCustomWB { get { return true; } }
        public virtual bool IsSupportDateTime { get { return false; } }
        public virtual bool IsSupportDevelopParam { get { return true; } }
        public virtual bool IsSupportDirectTransder { get { return false; } }
        public virtual bool IsSupportEFS { get { return true; } }
        public virtual bool IsSupportEU1 { get { return true; } }
        public virtual bool IsSupportFirmwareVersion { get { return false; } }
        public virtual bool IsSupportFormatCard { get { return true; } }
        public virtual bool IsSupportImageModeLvAutoOff { get { return true; } }
        public virtual bool IsSupportImageModeLvSetting { get { return false; } }
        public virtual bool IsSupportJpegQuality { get { return true; } }
        public virtual bool IsSupportLensAdjust { get { return false; } }
        public virtual bool IsSupportLiveView { get { return false; } }
        public virtual bool IsSupportManualWhiteBalance { get { return false; } }
        public virtual bool IsSupportMeteringTvAv { get { return false; } }
        public virtual bool IsSupportMirrorUpSetting { get { return false; } }
        public virtual bool IsSupportMovie { get { return false; } }
        public virtual bool IsSupportMyMenu { get { return false; } }
        public virtual bool IsSupportOwnerName { get { return false; } }
        public virtual bool IsSupportPCHDDCapacityAutoUILock { get { return false; } }
        public virtual bool IsSupportPartialDownloadEx { get { return false; } }
        public virtual bool IsSupportPersonalFunction { get { return true; } }
        public virtual bool IsSupportPictureStyle { get { return false; } }
        public virtual bool IsSupportPictureStyleDescDef { get { return false; } }
        public virtual bool IsSupportRating { get { return false; } }
        public virtual bool IsSupportSelectExpSim { get { return true; } }
        public virtual bool IsSupportStroboPopup { get { return false; } }
        public virtual bool IsSupportStroboSetting { get { return false; } }
        public virtual bool IsSupportStroboWirelessSetting { get { return false; } }
        public virtual bool IsSupportSyncEndLiveView { get { return false; } }
        public virtual bool IsSupportTransferCaption { get { return false; } }
        public virtual bool IsSupportVirtualMovieCtrl { get { return false; } }
        public virtual bool IsSupportWhiteBalanceShift { get { return false; } }
        public virtual bool IsSupportAEModeMovie { get { return false; } }
        public virtual bool IsSupportPictureStyleAuto { get { return false; } }
        public virtual bool IsSupportSilentModeTestShot { get { return false; } }
        public virtual bool IsSupportStroboBuiltinSetting { get { return false; } }
        public virtual bool IsSupportStroboFiringSetting { get { return false; } }
        public virtual bool IsDPlus { get { return false; } }
        public virtual bool IsDriveModeLowIcon { get { return true; } }
        public virtual bool IsExposureComp2Step { get { return false; } }
        public virtual bool IsMultiManualWhiteBalance { get { return false; } }

        /// <summary>
        /// True when mirror lockup is set and live view is not on; the models read it from their
        /// custom functions.
        /// </summary>
        public virtual bool IsMirrorUp { get { return false; } }

        #endregion

        #region Kinds of behaviour (0 is the plainest)

        /// <summary>
        /// How the aspect ratio of a picture is stored (TypeOfAspectData).
        /// </summary>
        public enum TypeOfAspects
        {
            Old
        }

        public virtual int TypeOfAspectData { get { return (int)TypeOfAspects.Old; } }

        /// <summary>
        /// 0: the shutter is released with one take-picture command; above 0 it is pressed half
        /// and fully like the camera's button.
        /// </summary>
        public virtual int TypeOfRelease { get { return 0; } }
        public virtual int TypeOfCopyright { get { return 0; } }
        public virtual int TypeOfMovieControl { get { return 0; } }
        public virtual int TypeOfMovieFrame { get { return 0; } }
        public virtual int TypeOfMovieParam { get { return 0; } }
        public virtual int TypeOfPhotoInMovieFailerMsg { get { return 0; } }
        public virtual int TypeOfViewTypeSelect { get { return 0; } }
        public virtual int TypeOfWFT { get { return 0; } }
        public virtual int TypeOfZoomRect { get { return 0; } }
        public virtual int BatterySegment { get { return 4; } }
        public virtual int selfTimerIconIndex { get { return 0; } }
        public virtual int EvfZoomStepX { get { return 0; } }
        public virtual int EvfZoomStepY { get { return 0; } }
        public virtual Point FocusCenterPoint { get { return Point.Empty; } }
        public virtual Color colorJustFocusQuickAf { get { return Color.Lime; } }

        #endregion

        #region Limits and sizes

        public virtual uint IsoValueL { get { return 0; } }
        public virtual uint IsoValueH { get { return 0; } }
        public virtual uint IsoValueH1 { get { return 0; } }
        public virtual uint IsoValueH2 { get { return 0; } }
        public virtual uint MaxBracketValue { get { return 0; } }
        public virtual DateTime MinDate { get { return new DateTime(2000, 1, 1); } }
        public virtual DateTime MaxDate { get { return new DateTime(2050, 12, 31, 23, 59, 59); } }

        /// <summary>
        /// Pixel sizes of the picture sizes; (0, 0) where the camera has no such size.
        /// </summary>
        public virtual Size LargeJpegSize { get { return Size.Empty; } }
        public virtual Size MiddleJpegSize { get { return Size.Empty; } }
        public virtual Size Middle1JpegSize { get { return Size.Empty; } }
        public virtual Size Middle2JpegSize { get { return Size.Empty; } }
        public virtual Size SmallJpegSize { get { return Size.Empty; } }
        public virtual Size Small2JpegSize { get { return Size.Empty; } }
        public virtual Size Small3JpegSize { get { return Size.Empty; } }
        public virtual Size RawSize { get { return Size.Empty; } }
        public virtual Size MiddleRawSize { get { return Size.Empty; } }
        public virtual Size SmallRawSize { get { return Size.Empty; } }

        #endregion
    }
}
