/*
 * Shows one warning message at a time for a connected camera, driven by events from the camera
 * model. setCameraController hooks the model's events. Each handler first re-posts itself to the
 * UI thread with BeginInvoke, then sets or clears a flag in warningStatus. updateText shows the
 * messageMap text of the lowest-numbered set flag and raises WarningStatusChanged. Flags raised by
 * warning codes are cleared together by a one-shot two-second timer, which restarts on each
 * warning.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing;

namespace EOSUtility
{
    internal class OLCWarning : UserControl
    {

        /// <summary>
        /// Order is priority: updateText shows the first set flag in this order, so
        /// DeviceDisconnected outranks every other warning. MaxLength is not a warning; it sizes
        /// warningStatus and bounds the loop in updateText.
        /// </summary>
        private enum Warning
        {
            DeviceDisconnected,
            CaptureClosing,
            Busy,
            FocusFailed,
            ReleaseFailed,
            CardWriteProtected,
            Bulb,
            Dep,
            SelfTimer,
            MirrorUp,
            Silent,
            SensorCleaning,
            AvailableShots0,
            LowBattery,
            ErrorNoDisp,
            Crop,
            StrobeBusy,
            MaxLength
        };

        /// <summary>
        /// True when any flag in warningStatus is set, whether or not its message is the one shown.
        /// </summary>
        public bool IsWarning
        {
            get
            {
                bool ret = false;
                foreach (bool item in warningStatus)
                {
                    if (item == true)
                    {
                        ret = true;
                        break;
                    }
                }

                return ret;
            }
        }

        public event EventHandler WarningStatusChanged;

        public OLCWarning()
        {
            InitializeComponent();
            // ベースコントロールの版数変更
            Size = new Size(161, 66);

            // One flag per Warning value, all false at start. Every Warning except MaxLength gets
            // a messageMap entry below, so the lookup in updateText finds a key for any set flag.
            warningStatus = new bool[(int)Warning.MaxLength];
            messageMap = new Dictionary<Warning, string>();
            messageMap.Add(Warning.DeviceDisconnected, StringTable.STR_DEVICE_DISCONNECTED);
            messageMap.Add(Warning.CaptureClosing, StringTable.STR_APP_CLOSING);
            messageMap.Add(Warning.Busy, StringTable.STR_DEVICE_BUSY);
            messageMap.Add(Warning.FocusFailed, StringTable.STR_FOCUS_FAILED);
            messageMap.Add(Warning.ReleaseFailed, StringTable.STR_RELEASE_FAILED);
            messageMap.Add(Warning.LowBattery, StringTable.STR_LOW_BATTERY);
            messageMap.Add(Warning.AvailableShots0, StringTable.STR_AVAILABLESHOTS_ZERO);
            messageMap.Add(Warning.Bulb, "");
            messageMap.Add(Warning.Dep, "");
            messageMap.Add(Warning.SelfTimer, StringTable.STR_SELF_TIMER);
            messageMap.Add(Warning.MirrorUp, StringTable.STR_MIRROR_UP);
            messageMap.Add(Warning.CardWriteProtected, StringTable.STR_CARD_WRITE_PRTECTED);
            messageMap.Add(Warning.Silent, StringTable.STR_SILENT);
            messageMap.Add(Warning.SensorCleaning, "");
            messageMap.Add(Warning.ErrorNoDisp, "");
            messageMap.Add(Warning.Crop, StringTable.STR_MOVIE_CROPING);
            messageMap.Add(Warning.StrobeBusy, StringTable.STR_STROBE_BUSY);

        }

        /// <summary>
        /// Subscribes this control's handlers to the model's events and keeps a copy of
        /// TypeOfRelease for the 0x401 branch of updateValue. Each call adds another set of
        /// handlers.
        /// </summary>
        public void setCameraController(CameraController cameraController)
        {
            cameraController.CameraModel.Warning += new WarningEventHandler(updateWarning);
            cameraController.CameraModel.ShutDown += new EventHandler(cameraShutDownEventHandler);
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
            cameraController.CameraModel.CaptureClosing += new EventHandler(captureCloseingEventHandler);
            cameraController.CameraModel.CaptureClosed += new EventHandler(captureClosedEventHandler);
            cameraController.CameraModel.SpecialPropertyChanged += new SpecialPropertyChangedEventHandler(specialPropertyEventHandler);
            typeOfRelease = cameraController.CameraModel.TypeOfRelease;
        }

        /// <summary>
        /// BeginInvoke re-posts the call to the UI thread, because warningStatus and the label are
        /// changed only there.
        /// </summary>
        private void captureCloseingEventHandler(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler d = new EventHandler(captureCloseingEventHandler);
                BeginInvoke(d, new object[] { sender, e });
                return;
            }

            warningStatus[(int)Warning.CaptureClosing] = true;
            updateText();
        }

        private void captureClosedEventHandler(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler d = new EventHandler(captureClosedEventHandler);
                BeginInvoke(d, new object[] { sender, e });
                return;
            }
        }

        /// <summary>
        /// Marks DeviceDisconnected, which outranks every other flag in updateText.
        /// </summary>
        private void cameraShutDownEventHandler(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler d = new EventHandler(cameraShutDownEventHandler);
                BeginInvoke(d, new object[] { sender, e });
                return;
            }

            warningStatus[(int)Warning.DeviceDisconnected] = true;
            updateText();
        }

        /// <summary>
        /// Maps a warning code to one flag; codes not listed still fall through to refresh the text
        /// and restart the timer. Busy, FocusFailed, CardWriteProtected, ReleaseFailed and Crop set
        /// here are later cleared by timer_Tick.
        /// </summary>
        private void updateWarning(object sender, WarningEventArgs e)
        {
            if (InvokeRequired)
            {
                WarningEventHandler d = new WarningEventHandler(updateWarning);
                BeginInvoke(d, new object[] { sender, e });
                return;
            }

            switch (e.WarningCode)
            {
                case 0x81:
                    warningStatus[(int)Warning.Busy] = true;
                    break;
                case 0x8D01:
                    warningStatus[(int)Warning.FocusFailed] = true;
                    break;
                case 0x8D08:
                    warningStatus[(int)Warning.CardWriteProtected] = true;
                    break;
                case 0x8D09:
                    warningStatus[(int)Warning.Crop] = true;
                    break;
                case 0x8D0A:
                    warningStatus[(int)Warning.StrobeBusy] = true;
                    break;
                case 0x8D02:
                case 0x8D03:
                case 0x8D04:
                case 0x8D05:
                case 0x8D06:
                case 0x8D07:
                    warningStatus[(int)Warning.ReleaseFailed] = true;
                    break;
                // Code 0 clears FocusFailed, but only if it is set. Otherwise the method returns
                // before the text refresh and the timer restart.
                case 0x00:
                    if (!warningStatus[(int)Warning.FocusFailed])
                        return;

                    warningStatus[(int)Warning.FocusFailed] = false;
                    break;
            }

            updateText();
            // Turning the timer off and then on restarts its 2000 ms countdown, so the flags clear
            // two seconds after the latest warning, not the first.
            timer.Enabled = false;
            timer.Enabled = true;

            Invalidate();
        }

        /// <summary>
        /// Each branch handles one property ID and marshals the whole call to the UI thread on its
        /// own. Because the IDs differ, at most one branch does work on the re-posted call.
        /// </summary>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == 0x401u)
            {
                if (InvokeRequired)
                {
                    PropertyChangedEventHandler d = new PropertyChangedEventHandler(updateValue);
                    BeginInvoke(d, new object[] { sender, e });
                    return;
                }

                // Both flags are cleared first so that a mode change drops a stale one. Modes
                // 0x10, 0x11 and 0x07 set SelfTimer; 0x06 sets Silent only when the TypeOfRelease
                // copied in setCameraController is 0.
                uint mode = (uint)e.Data;
                warningStatus[(int)Warning.SelfTimer] = false;
                warningStatus[(int)Warning.Silent] = false;

                if ((mode == 0x10u) ||
                    (mode == 0x11u) ||
                   (mode == 0x07u))
                {
                    warningStatus[(int)Warning.SelfTimer] = true;
                }
                else if ((mode == 0x06u) && (typeOfRelease == 0))
                    warningStatus[(int)Warning.Silent] = true;

                updateText();
                Invalidate();
            }

            if (e.PropertyID == 0x40Au)
            {
                if (InvokeRequired)
                {
                    PropertyChangedEventHandler d = new PropertyChangedEventHandler(updateValue);
                    BeginInvoke(d, new object[] { sender, e });
                    return;
                }

                // AvailableShots0 follows the value directly: set at 0, cleared at any other
                // count.
                warningStatus[(int)Warning.AvailableShots0] = (((uint)e.Data) == 0) ? true : false;
                updateText();
                Invalidate();
            }

            if (e.PropertyID == 0x8u)
            {
                if (InvokeRequired)
                {
                    PropertyChangedEventHandler d = new PropertyChangedEventHandler(updateValue);
                    BeginInvoke(d, new object[] { sender, e });
                    return;
                }

                uint val = (uint)e.Data;
                CameraModel model = (CameraModel)sender;

                // The threshold depends on the model's BatterySegment. With a value of 20, segment
                // 3 gives limit 31 and LowBattery true, while segment 4 keeps limit 10 and gives
                // false.
                uint limit = 10u;
                if (model.BatterySegment < 4)
                {
                    limit = 31u;
                }
                warningStatus[(int)Warning.LowBattery] = (val < limit);
                updateText();
                Invalidate();
            }

            if (e.PropertyID == 0x500u)
            {
                if (InvokeRequired)
                {
                    PropertyChangedEventHandler d = new PropertyChangedEventHandler(updateValue);
                    BeginInvoke(d, new object[] { sender, e });
                    return;
                }

                CameraModel model = (CameraModel)sender;

                // MirrorUp takes the model's IsMirrorUp only when its current TypeOfRelease is 0,
                // else it is cleared; specialPropertyEventHandler applies the same rule.
                bool release = (model.TypeOfRelease == 0) ? model.IsMirrorUp : false;
                warningStatus[(int)Warning.MirrorUp] = release;
                updateText();
            }

            if (e.PropertyID == 0x01000014u)
            {
                if (InvokeRequired)
                {
                    PropertyChangedEventHandler d = new PropertyChangedEventHandler(updateValue);
                    BeginInvoke(d, new object[] { sender, e });
                    return;
                }

                uint val = (uint)e.Data;
                // 0xff is ignored and leaves the flag and message as they were. Any other nonzero
                // value rewrites the message and sets the flag, for example 5 gives Err 5; 0
                // clears the flag.
                if (val == 0xff)
                    return;
                messageMap[Warning.ErrorNoDisp] = "Err " + val;
                warningStatus[(int)Warning.ErrorNoDisp] = (val != 0) ? true : false;
                updateText();
            }
            // Like the others, this branch marshals to the UI thread, and value 2 is the
            // only one that sets StrobeBusy.
            if (e.PropertyID == 0x01000432u)
            {
                if (InvokeRequired)
                {
                    PropertyChangedEventHandler d = new PropertyChangedEventHandler(updateValue);
                    BeginInvoke(d, new object[] { sender, e });
                    return;
                }

                uint val = (uint)e.Data;
                if (val == 2u)
                {
                    warningStatus[(int)Warning.StrobeBusy] = true;
                }
                else
                {
                    warningStatus[(int)Warning.StrobeBusy] = false;
                }
                updateText();
            }
        }

        private void specialPropertyEventHandler(object sender, SpecialPropertyChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                SpecialPropertyChangedEventHandler d = new SpecialPropertyChangedEventHandler(specialPropertyEventHandler);
                BeginInvoke(d, new object[] { sender, e });
                return;
            }

            // Case-insensitive match on the property name, so MirrorUp and mirrorup both refresh
            // the MirrorUp flag.
            if (string.Compare(e.SpecialProperty, "mirrorup", true) == 0)
            {
                CameraModel model = (CameraModel)sender;

                bool release = (model.TypeOfRelease == 0) ? model.IsMirrorUp : false;
                warningStatus[(int)Warning.MirrorUp] = release;
                updateText();
            }
        }

        /// <summary>
        /// One-shot: disabling first stops further ticks until updateWarning restarts it. It clears
        /// only the flags updateWarning sets from warning codes. StrobeBusy, also set there, stays
        /// until the 0x01000432 property reports another value.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Enabled = false;
            warningStatus[(int)Warning.Busy] = false;
            warningStatus[(int)Warning.FocusFailed] = false;
            warningStatus[(int)Warning.CardWriteProtected] = false;
            warningStatus[(int)Warning.ReleaseFailed] = false;
            warningStatus[(int)Warning.Crop] = false;
            updateText();
        }

        /// <summary>
        /// Shows the message of the lowest-index set flag; when no flag is set the label keeps its
        /// previous text. WarningStatusChanged is raised on every call, even if the shown text did
        /// not change.
        /// </summary>
        private void updateText()
        {
            for (int i = 0; i < (int)Warning.MaxLength; i++)
            {
                if (warningStatus[i] == true)
                {
                    label.Text = messageMap[(OLCWarning.Warning)i];
                    break;
                }
            }

            if (WarningStatusChanged != null)
            {
                WarningStatusChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Builds the panel with its icon and label. The timer ticks every 2000 ms, and clicks on
        /// the panel, icon and label all go to panel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label = new CustomControl.AntiAliasLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 2000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::EOSUtility.CaptureResource.EU_1OLC_WARN;
            this.pictureBox1.Location = new System.Drawing.Point(5, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 22);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.panel_Click);
            // 
            // panel
            // 
            this.panel.BackgroundImage = global::EOSUtility.CaptureResource.EU_1OLC_WARN_PANEL;
            this.panel.Controls.Add(this.pictureBox1);
            this.panel.Controls.Add(this.label);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(161, 66);
            this.panel.TabIndex = 3;
            this.panel.Click += new System.EventHandler(this.panel_Click);
            // 
            // label
            // 
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.label.ForeColor = Color.Red;
            this.label.Location = new System.Drawing.Point(33, 10);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(125, 49);
            this.label.TabIndex = 1;
            this.label.Text = "text";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label.UseCompatibleTextRendering = true;
            this.label.Click += new System.EventHandler(this.panel_Click);
            // 
            // OLCWarning
            // 
            this.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.Controls.Add(this.panel);
            this.Name = "OLCWarning";
            this.Size = new System.Drawing.Size(161, 66);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private CustomControl.AntiAliasLabel label;
        private Timer timer;
        private PictureBox pictureBox1;
        private Panel panel;
        private IContainer components;

        /// <summary>
        /// Message for each Warning; updateValue rewrites the ErrorNoDisp entry at run time.
        /// </summary>
        private Dictionary<Warning, string> messageMap;
        /// <summary>
        /// Indexed by casting a Warning to int.
        /// </summary>
        private bool[] warningStatus;

        /// <summary>
        /// Copy of the model's TypeOfRelease taken in setCameraController. It is used only by the
        /// 0x401 branch, while the mirror-up checks read the model's current value.
        /// </summary>
        private int typeOfRelease;

        /// <summary>
        /// Re-raises a click on the panel or its children as this control's own Click event, so
        /// callers need to subscribe only on OLCWarning.
        /// </summary>
        private void panel_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }
    }
}
