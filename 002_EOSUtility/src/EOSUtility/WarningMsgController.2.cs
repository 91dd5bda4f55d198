/*
 * Turns camera model events into a single warning line for the UI. Each handler sets or clears a
 * flag in warningStatus, indexed by the Warning enum, and then calls updateText. updateText raises
 * WarningTextChanged with the text of the first set flag in enum order. One-off warning flags are
 * cleared on a timer tick that follows an update. setCameraController attaches the handlers and
 * the tick, and nothing changes until it is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EOSUtility
{
    class WarningMsgController : System.Windows.Forms.Timer
    {
        /// <summary>
        /// Member order is display priority, because updateText scans upward from
        /// DeviceDisconnected. MaxLength must stay last because it sizes warningStatus.
        /// </summary>
        private enum Warning
        {
            DeviceDisconnected = 0x00,
            CaptureClosing,
            Busy,
            FocusFailed,
            ReleaseFailed,
            LowBattery,
            CardWriteProtected,
            AvailableShots0,
            Bulb,
            Dep,
            SelfTimer,
            MirrorUp,
            Silent,
            SensorCleaning,
            ErrorNoDisp,
            Crop,
            StrobeBusy,

            MaxLength
        }

        public event StringEventHandler WarningTextChanged;

        /// <summary>
        /// The ErrorNoDisp entry is rewritten with the error number in updateValue.
        /// </summary>
        private Dictionary<Warning, string> messageMap = null;
        private bool[] warningStatus;
        /// <summary>
        /// Set by every updateText and cleared at every tick, so a tick resets the one-off flags
        /// only when an update happened since the previous tick.
        /// </summary>
        private bool bUpdateText;

        /// <summary>
        /// True when any flag is set, even if the text chosen for it is empty.
        /// </summary>
        public bool IsWarning
        {
            get
            {
                bool ret = false;
                foreach (bool status in warningStatus)
                {
                    if (status) {
                        ret = true;
                        break;
                    }
                }
                return ret;
            }
        }

        public WarningMsgController(System.ComponentModel.IContainer container)
            : base(container)
        {
            this.Interval = 2000;
            this.warningStatus = new bool[(int)Warning.MaxLength];

            this.messageMap = new Dictionary<Warning, string>();

            this.messageMap.Add(Warning.DeviceDisconnected, StringTable.STR_DEVICE_DISCONNECTED);
            this.messageMap.Add(Warning.CaptureClosing, StringTable.STR_APP_CLOSING);
            this.messageMap.Add(Warning.Busy, StringTable.STR_DEVICE_BUSY);
            this.messageMap.Add(Warning.FocusFailed, StringTable.STR_FOCUS_FAILED);
            this.messageMap.Add(Warning.ReleaseFailed, StringTable.STR_RELEASE_FAILED);
            this.messageMap.Add(Warning.LowBattery, StringTable.STR_LOW_BATTERY);
            // An empty entry still wins the scan. With AvailableShots0 and StrobeBusy both set,
            // updateText sends an empty string because AvailableShots0 comes first.
            this.messageMap.Add(Warning.AvailableShots0, "");
            this.messageMap.Add(Warning.Bulb, "");
            this.messageMap.Add(Warning.Dep, "");
            this.messageMap.Add(Warning.SelfTimer, "");
            this.messageMap.Add(Warning.MirrorUp, "");
            this.messageMap.Add(Warning.CardWriteProtected, "");
            this.messageMap.Add(Warning.Silent, "");
            this.messageMap.Add(Warning.SensorCleaning, "");
            this.messageMap.Add(Warning.ErrorNoDisp, "");
            this.messageMap.Add(Warning.Crop, StringTable.STR_MOVIE_CROPING);
            this.messageMap.Add(Warning.StrobeBusy, StringTable.STR_STROBE_BUSY);
        }

        /// <summary>
        /// Each call adds another set of handlers, so calling it twice makes every handler run
        /// twice per event.
        /// </summary>
        public void setCameraController(CameraController cameraController)
        {
            cameraController.CameraModel.Warning += new WarningEventHandler(this.updateWarning);
            cameraController.CameraModel.ShutDown += new EventHandler(this.cameraShutDownEventHandler);
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(this.updateValue);
            cameraController.CameraModel.CaptureClosing += new EventHandler(this.captureCloseingEventHandler);
            cameraController.CameraModel.CaptureClosed += new EventHandler(this.captureClosedEventHandler);
            cameraController.CameraModel.SpecialPropertyChanged +=new SpecialPropertyChangedEventHandler(this.specialPropertyEventHandler);

            this.Interval = 2000;
            this.Tick += new EventHandler(this.timer_Tick);
        }

        private void captureCloseingEventHandler(object sender, EventArgs e)
        {
            // Nothing here clears this flag, so once it is set this text outranks every later
            // warning except DeviceDisconnected.
            this.warningStatus[(int)Warning.CaptureClosing] = true;
            this.updateText();
        }

        private void captureClosedEventHandler(object sender, EventArgs e)
        {
        }

        private void cameraShutDownEventHandler(object sender, EventArgs e)
        {
            this.warningStatus[(int)Warning.DeviceDisconnected] = true;
            this.updateText();
        }

        /// <summary>
        /// Unlisted codes, including 0, set no flag. They still resend the text and mark an update,
        /// which lets the next tick clear the one-off flags.
        /// </summary>
        private void updateWarning(object sender, WarningEventArgs e)
        {
            switch ((int)e.WarningCode)
            {
                case 0x81:
                    this.warningStatus[(int)Warning.Busy] = true;
                    break;
                case 0x8D01:
                    this.warningStatus[(int)Warning.FocusFailed] = true;
                    break;
                case 0x8D03:
                    this.warningStatus[(int)Warning.MirrorUp] = true;
                    break;
                case 0x8D08:
                    this.warningStatus[(int)Warning.CardWriteProtected] = true;
                    break;
                case 0x8D09:
                    this.warningStatus[(int)Warning.Crop] = true;
                    break;
                case 0x8D0A:
                    this.warningStatus[(int)Warning.StrobeBusy] = true;
                    break;
                
                // All five codes share the ReleaseFailed text.
                case 0x8D02:
                case 0x8D04:
                case 0x8D05:
                case 0x8D06:
                case 0x8D07:
                    this.warningStatus[(int)Warning.ReleaseFailed] = true;
                    break;
                case 0:
                default:
                    break;
            }
            this.updateText();
        }

        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == 0x0401) {
                // Unboxing requires e.Data to hold a uint, and any other boxed type throws
                // InvalidCastException.
                uint data = (uint)e.Data;
                // Both flags are cleared first so that any other value turns them off. For
                // example, 0x10 sets SelfTimer, 0x06 sets Silent, and 0x01 leaves both false.
                this.warningStatus[(int)Warning.SelfTimer] = false;
                this.warningStatus[(int)Warning.Silent] = false;
                if ((data == 0x10)
                    || (data == 0x11)
                    || (data == 0x07))
                {
                    this.warningStatus[(int)Warning.SelfTimer] = true;
                }
                else if (data == 0x06)
                {
                    this.warningStatus[(int)Warning.Silent] = true;
                }
                this.updateText();
            }

            if (e.PropertyID == 0x040A)
            {
                uint data = (uint)e.Data;
                // The flag follows the value directly: 0 sets it and anything else clears it.
                this.warningStatus[(int)Warning.AvailableShots0] = (data == 0);
                this.updateText();
            }

            if (e.PropertyID == 0x0008)
            {
                uint data = (uint)e.Data;
                // The sender must be the CameraModel itself, and any other sender type throws on
                // this cast.
                CameraModel model = (CameraModel)sender;
                // With data 20, BatterySegment 3 gives threshold 31 and a low-battery warning,
                // while BatterySegment 4 gives threshold 10 and no warning.
                uint lowBatteryThreshold = 10;
                if (model.BatterySegment < 4)
                {
                    lowBatteryThreshold = 31;
                }
                bool lowBattery = (data < lowBatteryThreshold);
                this.warningStatus[(int)Warning.LowBattery] = lowBattery;
                this.updateText();
            }

            if (e.PropertyID == 0x01000014)
            {
                uint data = (uint)e.Data;
                // 0xFF leaves both the flag and the text untouched.
                if (data == 0xFF)
                {
                    return;
                }
                // Data 5 gives "Err 5" and sets the flag. Data 0 rewrites the text to "Err 0" but
                // clears the flag, so that text is not shown.
                this.messageMap[Warning.ErrorNoDisp] = "Err " + data;
                this.warningStatus[(int)Warning.ErrorNoDisp] = (data != 0);
                this.updateText();
            }
        }

        private void specialPropertyEventHandler(object sender, SpecialPropertyChangedEventArgs e)
        {
            // The name is compared case-insensitively, and e.Data must be a boxed int here. This
            // is the only place that clears MirrorUp.
            if (String.Compare(e.SpecialProperty, "mirrorup", true) == 0)
            {
                int data = (int)e.Data;

                this.warningStatus[(int)Warning.MirrorUp] = (data != 0);
                this.updateText();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Only the one-off flags from updateWarning are reset, apart from MirrorUp, and then
            // the timer is disabled. Property-driven flags such as LowBattery persist.
            if (this.bUpdateText)
            {
                this.Enabled = false;
                this.warningStatus[(int)Warning.Busy] = false;
                this.warningStatus[(int)Warning.FocusFailed] = false;
                this.warningStatus[(int)Warning.CardWriteProtected] = false;
                this.warningStatus[(int)Warning.ReleaseFailed] = false;
                this.warningStatus[(int)Warning.Crop] = false;
                this.warningStatus[(int)Warning.StrobeBusy] = false;

                this.updateText();
            }
            // This runs after updateText has set the flag again, so the next tick does nothing
            // unless a new update arrives.
            this.bUpdateText = false;
        }

        /// <summary>
        /// The event is raised on every call, even when the text is unchanged, and String.Empty is
        /// sent when no flag is set.
        /// </summary>
        private void updateText() {
            String text = String.Empty;
            for (int i = 0; i < (int)Warning.MaxLength; i++)
            {
                if (this.warningStatus[i])
                {
                    text = this.messageMap[(Warning)i];
                    break;
                }
            }

            if (this.WarningTextChanged != null)
            {
                this.WarningTextChanged(this, new StringEventArgs(text));
            }

            this.bUpdateText = true;
        }
    }
}
