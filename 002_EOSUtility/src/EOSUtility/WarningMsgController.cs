/*
 * Keeps one on/off flag per kind of warning and turns the highest-priority active flag into the
 * text raised by WarningTextChanged. The flags are set from the camera model's warning, shutdown,
 * capture-closing, property and special-property events, which setCameraController subscribes.
 * After each change updateText scans the flags in enum order and reports the first match's
 * message, or an empty string. Property-driven warnings follow the camera's values, while
 * transient ones from error codes are cleared by the timer tick that follows an update.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EDSDKLib;
using CustomControl;

namespace EOSUtility
{
    /// <summary>
    /// Timer for controling the display text of warning.
    /// </summary>
    class WarningMsgController : Timer
    {
        /// <summary>
        /// The warning condition which should display to UI.
        /// </summary>
        private enum Warning { 
            /// <summary>
            /// Declaration order is display priority: updateText reports the first flagged member,
            /// so DeviceDisconnected outranks all others.
            /// </summary>
            DeviceDisconnected, 
            CaptureClosing, 
            Busy, 
            FocusFailed, 
            ReleaseFailed, 
            LowBattery, 
            CardWriteProtected, 
            AvailableShots0, 
            Bulb, 
            Dep, 
            Crop, 
            SelfTimer,
            MirrorUp, 
            Silent, 
            SensorCleaning, 
            ErrorNoDisp,
            StrobeBusy,
            /// <summary>
            /// Not a warning; its value, 17, is the member count that sizes warningStatus and
            /// bounds the scan in updateText.
            /// </summary>
            MaxLength
        };

        /// <summary>
        /// Raised when warning text changed.
        /// </summary>
        public event StringEventHandler WarningTextChanged;

        /// <summary>
        /// Whether there is warning.
        /// </summary>
        public bool IsWarning
        {
            // True when any flag is set, whether or not that flag's message is empty.
            get
            {
                bool isWarning = false;
                foreach (bool bWarning in warningStatus)
                {
                    if (bWarning)
                    {
                        isWarning = true;
                        break;
                    }
                }
                return isWarning;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container">IContainer.</param>
        public WarningMsgController(IContainer container)
            : base(container)
        {
            // Two-second tick interval; setCameraController sets the same value again.
            this.Interval = 2000;
            
            // One flag per member before MaxLength, all false at start.
            warningStatus = new bool[(int)Warning.MaxLength];

            messageMap = new Dictionary<Warning, string>();
            messageMap.Add(Warning.DeviceDisconnected, StringTable.STR_DEVICE_DISCONNECTED);
            messageMap.Add(Warning.CaptureClosing, StringTable.STR_APP_CLOSING);
            messageMap.Add(Warning.Busy, StringTable.STR_DEVICE_BUSY);
            messageMap.Add(Warning.FocusFailed, StringTable.STR_FOCUS_FAILED);
            messageMap.Add(Warning.ReleaseFailed, StringTable.STR_RELEASE_FAILED);
            messageMap.Add(Warning.LowBattery, StringTable.STR_LOW_BATTERY);
            // When one of these empty messages belongs to the top active flag, the raised text is
            // an empty string, which also hides any lower-priority warning.
            messageMap.Add(Warning.AvailableShots0, "");
            messageMap.Add(Warning.Bulb, "");
            messageMap.Add(Warning.Dep, "");
            messageMap.Add(Warning.SelfTimer, "");
            messageMap.Add(Warning.MirrorUp, "");
            messageMap.Add(Warning.CardWriteProtected, "");
            messageMap.Add(Warning.Silent, "");
            messageMap.Add(Warning.SensorCleaning, "");
            messageMap.Add(Warning.ErrorNoDisp, "");
            // Crop has no entry here; setCameraController adds it.
            messageMap.Add(Warning.StrobeBusy, StringTable.STR_STROBE_BUSY);
        }

        /// <summary>
        /// Set CameraController.
        /// </summary>
        /// <param name="cameraController">CameraController.</param>
        public void setCameraController(CameraController cameraController)
        {
            // Each call adds another set of subscriptions and another Tick handler.
            cameraController.CameraModel.Warning                        
                += new WarningEventHandler(updateWarning);

            cameraController.CameraModel.ShutDown 
                += new EventHandler(cameraShutDownEventHandler);
            
            cameraController.CameraModel.PropertyChanged
                += new PropertyChangedEventHandler(updateValue);

            cameraController.CameraModel.CaptureClosing
                += new EventHandler(captureCloseingEventHandler);

            cameraController.CameraModel.CaptureClosed
                += new EventHandler(captureClosedEventHandler);

            cameraController.CameraModel.SpecialPropertyChanged 
                += new SpecialPropertyChangedEventHandler(specialPropertyEventHandler);

            this.Interval = 2000;
            this.Tick += new EventHandler(timer_Tick);

            // Dictionary.Add throws if Crop already has an entry, so this switch allows one call
            // with a value of 0 to 2; other values add no Crop text.
            switch (cameraController.CameraModel.TypeOfPhotoInMovieFailerMsg)
            {
                case 0:
                    messageMap.Add(Warning.Crop, StringTable.STR_MOVIE_CROPING);
                    break;
                case 1:
                    messageMap.Add(Warning.Crop, StringTable.STR_MOVIE_DIGITAL_ZOOM);
                    break;
                case 2:
                    messageMap.Add(Warning.Crop, StringTable.STR_MOVIE_MODE_READY);
                    break;
            }
        }

        /// <summary>
        /// EventHandler of CaptureCloseing.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">EventArgs.</param>
        private void captureCloseingEventHandler(object sender, System.EventArgs e)
        {
            // Nothing in this class clears this flag, and it outranks all but DeviceDisconnected.
            warningStatus[(int)Warning.CaptureClosing] = true;
            updateText();
        }

        /// <summary>
        /// EventHandler of CaptureClosed.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">EventArgs.</param>
        private void captureClosedEventHandler(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// EventHandler of ShutDown.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">EventArgs.</param>
        private void cameraShutDownEventHandler(object sender, System.EventArgs e)
        {
            // Highest-priority flag; once set, this class never clears it, so its text wins every
            // later update.
            warningStatus[(int)Warning.DeviceDisconnected] = true;
            updateText();
        }

        /// <summary>
        /// Update warning.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">WarningEventArgs.</param>
        private void updateWarning(object sender, WarningEventArgs e)
        {
            // Only these codes set flags; other codes change nothing, but updateText still runs
            // and arms the next tick's clearing.
            switch (e.WarningCode)
            {
                case EDSDK.EDS_ERR_DEVICE_BUSY:
                    warningStatus[(int)Warning.Busy] = true;
                    break;

                case EDSDK.EDS_ERR_TAKE_PICTURE_AF_NG:
                    warningStatus[(int)Warning.FocusFailed] = true;
                    break;

                case EDSDK.EDS_ERR_TAKE_PICTURE_MIRROR_UP_NG:
                    warningStatus[(int)Warning.MirrorUp] = true;
                    break;

                case EDSDK.EDS_ERR_TAKE_PICTURE_CARD_PROTECT_NG:
                    warningStatus[(int)Warning.CardWriteProtected] = true;
                    break;

                case EDSDK.EDS_ERR_TAKE_PICTURE_MOVIE_CROP_NG:
                    warningStatus[(int)Warning.Crop] = true;
                    break;

                case EDSDK.EDS_ERR_TAKE_PICTURE_STROBO_CHARGE_NG:
                    warningStatus[(int)Warning.StrobeBusy] = true;
                    break;

                // Several distinct release errors share the one ReleaseFailed flag and message.
                case EDSDK.EDS_ERR_TAKE_PICTURE_RESERVED:
                case EDSDK.EDS_ERR_TAKE_PICTURE_SENSOR_CLEANING_NG:
                case EDSDK.EDS_ERR_TAKE_PICTURE_SILENCE_NG:
                case EDSDK.EDS_ERR_TAKE_PICTURE_NO_CARD_NG:
                case EDSDK.EDS_ERR_TAKE_PICTURE_CARD_NG:
                    warningStatus[(int)Warning.ReleaseFailed] = true;
                    break;
                default:
                    break;
            }

            updateText();
        }

        /// <summary>
        /// Update value.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">PropertyChangedEventArgs.</param>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            uint data;

            if (e.PropertyID == (uint)PropertyID.DriveMode)
            {
                data = (uint)e.Data;

                // Both flags are cleared first so a drive mode other than 16, 17, 7 or 6 drops
                // them.
                warningStatus[(int)Warning.SelfTimer] = false;
                warningStatus[(int)Warning.Silent] = false;
                
                if (data == 16 || data == 17 || data == 7)
                {
                    warningStatus[(int)Warning.SelfTimer] = true;
                }                        
                else if (data == 6)
                {
                    warningStatus[(int)Warning.Silent] = true;
                }

                updateText();
            }

            if (e.PropertyID == (uint)PropertyID.AvailShot)
            {
                data = (uint)e.Data;

                // Set exactly when the reported count is 0, cleared otherwise.
                warningStatus[(int)Warning.AvailableShots0] = (data == 0x0);

                updateText();
            }

            if (e.PropertyID == (uint)PropertyID.BatteryLevel)
            {
                data = (uint)e.Data;

                // The limit depends on the model's BatterySegment: below 4 it is 31, otherwise 10.
                // E.g. level 20 warns with 3 segments (20 < 31) but not with 4 (20 < 10 is false).
                uint batteryLimit = 10;
                // The sender must be the CameraModel itself; any other sender throws
                // InvalidCastException here.
                CameraModel cameraModel = (CameraModel)sender;
                if (cameraModel.BatterySegment < 4)
                {
                    batteryLimit = 31;
                }
                warningStatus[(int)Warning.LowBattery] = (data < batteryLimit);

                updateText();
            }

            if (e.PropertyID == (uint)PropertyID.LevelInfo)
            {
                data = (uint)e.Data;
                // 255 returns early, leaving both the flag and the last "Err" text unchanged.
                if (data == 255)
                {
                    return;
                }

                // The message is rebuilt on each call, e.g. data 5 gives "Err 5"; the flag is set
                // for any nonzero value.
                messageMap[Warning.ErrorNoDisp] = "Err " + data.ToString();
                warningStatus[(int)Warning.ErrorNoDisp] = (data != 0);

                updateText();
            }

        }

        /// <summary>
        /// Update special property.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">SpecialPropertyChangedEventArgs.</param>
        private void specialPropertyEventHandler(object sender, SpecialPropertyChangedEventArgs e)
        {
            // Case-insensitive comparison, so "MirrorUp" also matches; nonzero data sets the flag
            // and 0 clears it.
            if (string.Compare(e.SpecialProperty, "mirrorup", true) == 0)
            {
                int data = (int)e.Data;
                warningStatus[(int)Warning.MirrorUp] = (data != 0);

                updateText();
            }

        }
        /// <summary>
        /// Set by every updateText and cleared on each tick, so a tick acts only when something
        /// changed since the one before.
        /// </summary>
        private bool bUpdateText = false;
        /// <summary>
        /// Timer tick event.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">EventArgs.</param>
        void timer_Tick(object sender, System.EventArgs e)
        {
            //Update subsistent warning.
            if (bUpdateText)
            {
                // The timer switches itself off here and ticks again only after Enabled is set
                // back to true.
                this.Enabled = false;
                // Only error-code warnings are cleared; property-driven flags keep their state
                // until their property changes.
                warningStatus[(int)Warning.Busy] = false;
                warningStatus[(int)Warning.FocusFailed] = false;
                warningStatus[(int)Warning.CardWriteProtected] = false;
                warningStatus[(int)Warning.ReleaseFailed] = false;
                warningStatus[(int)Warning.Crop] = false;
                warningStatus[(int)Warning.StrobeBusy] = false;

                // This call sets bUpdateText back to true, but the next line resets it, so the
                // clearing does not repeat on its own.
                updateText();
            }
            // Reached on every tick, including ticks with nothing to clear.
            bUpdateText = false;
        }

        /// <summary>
        /// Update text.
        /// </summary>
        private void updateText()
        {
            string message = string.Empty;
            
            // Lowest index wins: e.g. with Busy (2) and LowBattery (5) both set, the busy text is
            // sent.
            for (int  i = 0;i < (int)Warning.MaxLength;i++)
			{
                if (warningStatus[i])
                {
                    message = messageMap[(Warning)i];
                    break;
                }
			}

            // Raised after every update, even when the text is unchanged.
            if (WarningTextChanged != null)
            {
                WarningTextChanged(this, new StringEventArgs(message));
            }

            // Arms the next tick to clear the transient warnings.
            bUpdateText = true;
        }

        /// <summary>
        /// mapping relationship from Warning to warning string.
        /// </summary>
        private Dictionary<Warning,string> messageMap;

        /// <summary>
        /// The warning status.
        /// </summary>
        private bool[] warningStatus;


    }

    /// <summary>
    /// EventArgs carrying a text.
    /// </summary>
    public class StringEventArgs : System.EventArgs
    {
        /// <summary>
        /// The text.
        /// </summary>
        private string text;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="str">The text.</param>
        public StringEventArgs(string str)
        {
            // May hold an empty string, which updateText sends when no flag is set.
            text = str;
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        public string Text
        {
            get { return text; }
        }
    }
}
