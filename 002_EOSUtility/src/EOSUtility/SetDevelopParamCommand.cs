/*
 * Writes a full set of development parameters to the camera in one pass: white balance with its
 * temperature, shift and custom data, then the picture style with its detail settings and
 * user-style data, and finally the colour space. Callers fill the public properties first and then
 * call execute. Each write runs only if every earlier one succeeded, so the first failure stops
 * the rest. A busy device is reported as a warning and any other failure as an error, and the code
 * is left in LastError.
 */
using EDSDKLib;

namespace EOSUtility
{
    class SetDevelopParamCommand : CameraCommand
    {
        private int whiteBalance;
        private uint colorTemp;
        /// <summary>
        /// Sent as it is for the custom white-balance write, and its length is the data size
        /// passed.
        /// </summary>
        private byte[] customWhiteBalance;
        /// <summary>
        /// Sent as an 8-byte value, so it is expected to hold two ints.
        /// </summary>
        private int[] whiteBalanceShift;
        private uint pictureStyle;
        private uint userSetPictureStyle;
        private int contrast;
        private uint shapeness;
        private int saturation;
        private int colorTone;
        private uint filterEffect;
        private uint toningEffect;
        /// <summary>
        /// Raw data written only when UserSetPictureStyle is PC1, PC2 or PC3.
        /// </summary>
        byte[] pictureStyleData;
        private uint colorSpace;

        public int WhiteBalance
        {
            get { return whiteBalance; }
            set { whiteBalance = value; }
        }

        public uint ColorTemp
        {
            get { return colorTemp; }
            set { colorTemp = value; }
        }

        public byte[] CustomWhiteBalance
        {
            get { return customWhiteBalance; }
            set { customWhiteBalance = value; }
        }

        public int[] WhiteBalanceShift
        {
            get { return whiteBalanceShift; }
            set { whiteBalanceShift = value; }
        }

        public uint PictureStyle
        {
            get { return pictureStyle; }
            set { pictureStyle = value; }
        }

        public uint UserSetPictureStyle
        {
            get { return userSetPictureStyle; }
            set { userSetPictureStyle = value; }
        }

        public int Contrast
        {
            get { return contrast; }
            set { contrast = value; }
        }

        public uint Shapeness
        {
            get { return shapeness; }
            set { shapeness = value; }
        }

        public int Saturation
        {
            get { return saturation; }
            set { saturation = value; }
        }

        public int ColorTone
        {
            get { return colorTone; }
            set { colorTone = value; }
        }

        public uint FilterEffect
        {
            get { return filterEffect; }
            set { filterEffect = value; }
        }

        public uint ToningEffect
        {
            get { return toningEffect; }
            set { toningEffect = value; }
        }

        public byte[] PictureStyleData
        {
            get { return pictureStyleData; }
            set { pictureStyleData = value; }
        }

        public uint ColorSpace
        {
            get { return colorSpace; }
            set { colorSpace = value; }
        }
        
        public SetDevelopParamCommand(CameraModel model) : base(model)
        {
        }

        public override bool execute()
        {
            uint err = 0;

            err = EDSDK.EdsSetPropertyData(model.Camera, EDSDK.PropID_WhiteBalance, 0, 4, whiteBalance);
            // Colour temperature is written only when the white-balance value is 9.
            if (err == EDSDK.EDS_ERR_OK && whiteBalance == 9)
            {
                err = EDSDK.EdsSetPropertyData(model.Camera, EDSDK.PropID_ColorTemperature, 0, 4, ColorTemp);
            }
            //オート補正
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsSetPropertyData(model.Camera, EDSDK.PropID_WhiteBalanceShift, 0, 8, whiteBalanceShift);
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                // For white-balance values 10, 11, 12, 20 and 21, the custom data is written with
                // the WhiteBalance value itself as the property's parameter.
                if (whiteBalance == 10 ||
                    whiteBalance == 11 ||
                    whiteBalance == 12 ||
                    whiteBalance == 20 ||
                    whiteBalance == 21)
                {
                    err = EDSDK.EdsSetPropertyData(model.Camera, 0x01000201u, WhiteBalance,
                        CustomWhiteBalance.Length, CustomWhiteBalance);
                }
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsSetPropertyData(model.Camera, EDSDK.PropID_PictureStyle, 0, 4, PictureStyle);
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                // The detail settings go out as one structure, with the picture style as the
                // parameter and Marshal.SizeOf of the filled structure as the size.
                EDSDK.EdsPictureStyleDesc pictureStyleDesc = new EDSDK.EdsPictureStyleDesc();

                pictureStyleDesc.sharpness = Shapeness;
                pictureStyleDesc.contrast = Contrast;
                pictureStyleDesc.colorTone = ColorTone;
                pictureStyleDesc.saturation = Saturation;
                pictureStyleDesc.filterEffect = FilterEffect;
                pictureStyleDesc.toningEffect = ToningEffect;


                err = EDSDK.EdsSetPropertyData(model.Camera, EDSDK.PropID_PictureStyleDesc,
                                        (int)pictureStyle, 
                                        System.Runtime.InteropServices.Marshal.SizeOf(pictureStyleDesc), pictureStyleDesc);
            }
            // When this condition holds, UserSetPictureStyle is written under PropID_PictureStyle
            // with PictureStyle as the parameter, and for PC1 to PC3 the raw PictureStyleData
            // follows under a second property that takes the same parameter.
            if (err == EDSDK.EDS_ERR_OK && (pictureStyle == EDSDK.PictureStyle_User1 ||
                                            pictureStyle <= EDSDK.PictureStyle_User2 ||
                                            pictureStyle <= EDSDK.PictureStyle_User3))
            {
                err = EDSDK.EdsSetPropertyData(model.Camera, EDSDK.PropID_PictureStyle,
                                        (int)PictureStyle, 4, UserSetPictureStyle);
                if (err == EDSDK.EDS_ERR_OK)
                {
                    if (userSetPictureStyle == EDSDK.PictureStyle_PC1 ||
                        userSetPictureStyle == EDSDK.PictureStyle_PC2 ||
                        userSetPictureStyle == EDSDK.PictureStyle_PC3)
                    {
                        err = EDSDK.EdsSetPropertyData(model.Camera, 0x01000203u,
                                                (int)PictureStyle, PictureStyleData.Length, PictureStyleData);
                    }
                }
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsSetPropertyData(model.Camera, EDSDK.PropID_ColorSpace, 0, 4, ColorSpace);
            }

            // Only one error is ever reported, because every write after the failing one was
            // skipped.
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

            // execute returns true even on failure, so callers must read LastError.
            this.LastError = err;
            return true;

        }
    }


}
