using System;
using System.Runtime.InteropServices;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// Base class implementing the Command interface.
    /// </summary>
    public abstract class CameraCommand : ICommand
    {
        /// <summary>
        /// Raised when command completed.
        /// </summary>
        public event AsyncCallback Complete;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="model">Model Instance.</param>
        public CameraCommand(CameraModel model)
        {
            // The model is not checked here; subclasses dereference it in execute.
            this.model = model;
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <returns>Whether the command is completed.</returns>
        public abstract bool execute();

        /// <summary>
        /// Gets CommandType.
        /// </summary>
        public virtual CommandType CommandType
        {
            get { return CommandType.None; }
        }

        /// <summary>
        /// Gets or sets LastError.
        /// </summary>
        public uint LastError
        {
            get { return lastErr; }
            set { lastErr = value; }
        }

        /// <summary>
        /// Complete is raised with a new CommandResult built from the arguments. With no
        /// subscribers, nothing happens.
        /// </summary>
        public void CompleteCallBack(uint lastErr, bool complete)
        {
            if (Complete != null)
            {
                Complete(new CommandResult(lastErr, complete));
            }
        }

        /// <summary>
        /// The explicit interface member forwards to the abstract execute, so callers holding only
        /// an ICommand reach the override.
        /// </summary>
        bool ICommand.execute()
        {
            return this.execute();
        }

        /// <summary>
        /// Model Instance.
        /// </summary>
        protected CameraModel model;

        /// <summary>
        /// Last error.
        /// </summary>
        private uint lastErr;
    }

    /// <summary>
    /// Command for canceling mirror up shooting.
    /// </summary>
    class ResetMirrorUpStateCommand : CameraCommand
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="model">Model Instance.</param>
        public ResetMirrorUpStateCommand(CameraModel model)
            : base(model)
        {

        }

        /// <summary>
        /// Cancel mirror up shooting.
        /// </summary>
        /// <returns>Result.</returns>
        public override bool execute()
        {
            uint err = EDSDK.EDS_ERR_OK;

            err = model.ResetMirrorLockUpState();

            // DEVICE_BUSY is reported as a warning, which WarningMsgController shows as a
            // transient Busy message. Any other failure goes to notifyError.
            if (err != EDSDK.EDS_ERR_OK)
            {
                if (err == EDSDK.EDS_ERR_DEVICE_BUSY)
                {
                    model.notifyWarning(new WarningEventArgs(err));
                }
                else
                {
                    model.notifyError(new ErrorEventArgs(err));
                }
            }

            LastError = err;
            // This always returns true, even on failure. The outcome is available only through
            // LastError.
            return true;
        }
    }


    /// <summary>
    /// command for setting development parameter.
    /// </summary>
    class SetDevelopParamCommand : CameraCommand
    {
        /// <summary>
        /// WB of type Int32.
        /// </summary>
        private Int32 whiteBalance;

        /// <summary>
        /// ColorTemperature of type UInt32, valid while WB is color temperature(9).
        /// </summary>
        private UInt32 colorTemp;

        /// <summary>
        /// CustomWhiteBalance of type EdsCwbInfo. 
        /// EdsCwbInfo is represented as byte[].
        /// </summary>
        private Byte[] customWhiteBalance;

        /// <summary>
        /// WBShift of type Int32[].
        /// </summary>
        private Int32[] whiteBalanceShift;

        /// <summary>
        /// PictureStyle of type UInt32.
        /// </summary>
        private UInt32 pictureStyle;

        /// <summary>
        /// userSetPictureStyle of type UInt32, valid while PictureStyle is UserSet.
        /// </summary>
        private UInt32 userSetPictureStyle;

        /// <summary>
        /// Contrast of type Int32.
        /// </summary>
        private Int32 contrast;

        /// <summary>
        /// Sharpness of type UInt32.
        /// </summary>
        private UInt32 shapeness;

        /// <summary>
        /// Saturation of type Int32.
        /// </summary>
        private Int32 saturation;

        /// <summary>
        /// ColorTone of type Int32.
        /// </summary>
        private Int32 colorTone;

        /// <summary>
        /// FilterEffect of type UInt32.
        /// </summary>
        private UInt32 filterEffect;

        /// <summary>
        /// ToningEffect of type UInt32.
        /// </summary>
        private UInt32 toningEffect;

        /// <summary>
        /// UserSet initial value of type Byte[].
        /// </summary>
        private Byte[] pictureStyleData;

        /// <summary>
        /// colorSpace of type UInt32.
        /// </summary>
        private UInt32 colorSpace;

        /// <summary>
        /// Gets or sets WB.
        /// </summary>
        public Int32 WhiteBalance
        {
            get { return whiteBalance; }
            set { whiteBalance = value; }
        }

        /// <summary>
        /// Gets or sets ColorTemp.
        /// </summary>
        public UInt32 ColorTemp
        {
            get { return colorTemp; }
            set { colorTemp = value; }
        }

        /// <summary>
        /// Gets or sets CustomWhiteBalance.
        /// </summary>
        public Byte[] CustomWhiteBalance
        {
            get { return customWhiteBalance; }
            set { customWhiteBalance = value; }
        }

        /// <summary>
        /// Gets or sets WhiteBalanceShift.
        /// </summary>
        public Int32[] WhiteBalanceShift
        {
            get { return whiteBalanceShift; }
            set { whiteBalanceShift = value; }
        }

        /// <summary>
        /// Gets or sets PictureStyle.
        /// </summary>
        public UInt32 PictureStyle
        {
            get { return pictureStyle; }
            set { pictureStyle = value; }
        }

        /// <summary>
        /// Gets or sets UserSetPictureStyle.
        /// </summary>
        public UInt32 UserSetPictureStyle
        {
            get { return userSetPictureStyle; }
            set { userSetPictureStyle = value; }
        }

        /// <summary>
        /// Gets or sets Contrast.
        /// </summary>
        public Int32 Contrast
        {
            get { return contrast; }
            set { contrast = value; }
        }

        /// <summary>
        /// Gets or sets Shapeness.
        /// </summary>
        public UInt32 Shapeness
        {
            get { return shapeness; }
            set { shapeness = value; }
        }

        /// <summary>
        /// Gets or sets Saturation.
        /// </summary>
        public Int32 Saturation
        {
            get { return saturation; }
            set { saturation = value; }
        }

        /// <summary>
        /// Gets or sets ColorTone.
        /// </summary>
        public Int32 ColorTone
        {
            get { return colorTone; }
            set { colorTone = value; }
        }

        /// <summary>
        /// Gets or sets FilterEffect.
        /// </summary>
        public UInt32 FilterEffect
        {
            get { return filterEffect; }
            set { filterEffect = value; }
        }

        /// <summary>
        /// Gets or sets ToningEffect.
        /// </summary>
        public UInt32 ToningEffect
        {
            get { return toningEffect; }
            set { toningEffect = value; }
        }

        /// <summary>
        /// Gets or sets PictureStyleData.
        /// </summary>
        public Byte[] PictureStyleData
        {
            get { return pictureStyleData; }
            set { pictureStyleData = value; }
        }

        /// <summary>
        /// Gets or sets ColorSpace.
        /// </summary>
        public UInt32 ColorSpace
        {
            get { return colorSpace; }
            set { colorSpace = value; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="model">Model Instance.</param>
        public SetDevelopParamCommand(CameraModel model)
            : base(model)
        {
        }

        /// <summary>
        /// Set development parameter.
        /// </summary>
        /// <returns>Result.</returns>
        public override bool execute()
        {
            uint err = 0;


            // Each later step runs only if every earlier one succeeded. The first failure skips
            // the rest, those properties keep their previous camera values, and that failure ends
            // up in LastError.
            err = EDSDKLib.EDSDK.EdsSetPropertyData(model.Camera, (uint)PropertyID.WhiteBalance, 0, sizeof(Int32), whiteBalance);

            // For any other white balance, colorTemp is not sent.
            if (err == EDSDK.EDS_ERR_OK && whiteBalance == 9)
            {
                err = EDSDKLib.EDSDK.EdsSetPropertyData(model.Camera, (uint)PropertyID.ColorTemperature, 0, sizeof(UInt32), this.ColorTemp);
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                // The size is fixed at 8 bytes, so WhiteBalanceShift must hold at least two Int32
                // values (2 × 4 = 8).
                err = EDSDKLib.EDSDK.EdsSetPropertyData(model.Camera, (uint)PropertyID.WhiteBalanceShift, 0, 8, whiteBalanceShift);
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                if (whiteBalance == 10 ||
                    whiteBalance == 11 ||
                    whiteBalance == 12 ||
                    whiteBalance == 20 ||
                    whiteBalance == 21)
                {
                    // For these white balance values, CustomWhiteBalance must be non-null, because
                    // its Length is read here. The white balance value itself is passed as the
                    // parameter.
                    err = EDSDKLib.EDSDK.EdsSetPropertyData(model.Camera, (uint)PropertyID.CustomWhiteBalance, WhiteBalance, CustomWhiteBalance.Length, CustomWhiteBalance);
                }
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDKLib.EDSDK.EdsSetPropertyData(model.Camera, (uint)PropertyID.PictureStyle, 0, sizeof(UInt32), this.PictureStyle);
            }


            if (err == EDSDK.EDS_ERR_OK)
            {
                // Only these six fields are filled. The struct is sent for the current
                // pictureStyle with its marshalled size, so every remaining field goes as its
                // default.
                EDSDK.EdsPictureStyleDesc pictureStyles = new EDSDK.EdsPictureStyleDesc();
                pictureStyles.sharpness = this.Shapeness;
                pictureStyles.contrast = this.Contrast;
                pictureStyles.colorTone = this.ColorTone;
                pictureStyles.saturation = this.Saturation;
                pictureStyles.filterEffect = this.FilterEffect;
                pictureStyles.toningEffect = this.ToningEffect;
                err = EDSDKLib.EDSDK.EdsSetPropertyData(model.Camera, (uint)PropertyID.PictureStyleDesc, (int)pictureStyle, Marshal.SizeOf(pictureStyles), pictureStyles);
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                if (pictureStyle == 33 ||
                    pictureStyle <= 34 ||
                    pictureStyle <= 35)
                {
                    err = EDSDKLib.EDSDK.EdsSetPropertyData(model.Camera, (uint)PropertyID.PictureStyle, (int)this.PictureStyle, sizeof(UInt32), this.UserSetPictureStyle);

                    if (err == EDSDK.EDS_ERR_OK)
                    {
                        if (userSetPictureStyle == 65 ||
                            userSetPictureStyle == 66 ||
                            userSetPictureStyle == 67)
                        {
                            // When userSetPictureStyle is 65, 66 or 67, PictureStyleData must be
                            // non-null, because its Length is read here.
                            err = EDSDKLib.EDSDK.EdsSetPropertyData(model.Camera, (uint)PropertyID.UserSetPictureStyle, (int)this.PictureStyle, PictureStyleData.Length, PictureStyleData);
                        }
                    }
                }
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                // ColorSpace is sent last, so any earlier failure leaves it unchanged.
                err = EDSDKLib.EDSDK.EdsSetPropertyData(model.Camera, (uint)PropertyID.ColorSpace, 0, sizeof(UInt32), this.ColorSpace);
            }


            // This is the same split as in ResetMirrorUpStateCommand: busy is reported as a
            // warning and every other error through notifyError.
            if (err != EDSDK.EDS_ERR_OK)
            {
                if (err == EDSDK.EDS_ERR_DEVICE_BUSY)
                {
                    model.notifyWarning(new WarningEventArgs(err));
                }
                else
                {
                    model.notifyError(new ErrorEventArgs(err));
                }
            }

            LastError = err;
            return true;
        }
    }


}
