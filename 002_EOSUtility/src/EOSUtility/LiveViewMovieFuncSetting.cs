/*
 * Lets the user edit three live-view settings of the connected camera (mode, view type and movie
 * size) and sends the ones that changed when OK is pressed. Each setting is held twice: one field
 * keeps the value last known from the camera and a matching "Value" field keeps the user's pending
 * choice. SetCameraController must be called after construction; it subscribes to the camera
 * model's events, requests the mode's allowed values, seeds both copies and draws the controls.
 * Radio clicks change only the pending copy and call updateControl, while camera events arrive
 * through updateValue and updateList, are moved onto the UI thread and overwrite both copies. The
 * Dispose override in the designer part unsubscribes the same two handlers.
 */
using System;
using System.Windows.Forms;

namespace EOSUtility
{
    public partial class LiveViewMovieFuncSetting : Form
    {
        /// <summary>
        /// Property IDs matched against e.PropertyID in updateValue and updateList and passed to
        /// "setproperty" and "getpropertydesc" requests.
        /// </summary>
        private const uint PropIdAFMode = 1024;
        private const uint PropIdEvfOutputDevice = 1280;
        private const uint PropIdEvfMode = 1281;
        private const uint PropIdRecord = 16778512;
        private const uint PropIdEvfMovieSize = 16778514;
        private const uint PropIdEvfViewType = 16778515;
        /// <summary>
        /// Record value that makes updateValue close the form and makes buttonOK_Click refuse to
        /// send anything.
        /// </summary>
        private const uint RecordStarted = 4;
        private const int PropDataTypeInt32 = 4;
        private const uint WarningIdRecording = 129;
        private const uint OutputDeviceTft = 0;

        /// <summary>
        /// Assigned by SetCameraController; Dispose uses it to detach the event handlers.
        /// </summary>
        CameraController cameraController = null;

        /// <summary>
        /// Camera-side copies; buttonOK_Click sends a property only when its pending "Value" field
        /// differs from these.
        /// </summary>
        uint evfMode;
        uint evfViewType;
        uint evfMovieSize;
        uint evfModeValue;
        uint evfViewTypeValue;
        uint evfMovieSizeValue;
        /// <summary>
        /// Any value other than OutputDeviceTft disables the mode and view-type panels in
        /// updateControl.
        /// </summary>
        uint outputDevice;

        public LiveViewMovieFuncSetting()
        {
            InitializeComponent();
        }

        public void SetCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            // The handlers are attached before the description request below so its reply can
            // reach updateList.
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
            this.cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(updateList);
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropIdEvfMode));

            outputDevice = this.cameraController.CameraModel.EvfOutputDevice;

            evfMode = evfModeValue = this.cameraController.CameraModel.EvfMode;
            evfViewType = evfViewTypeValue = this.cameraController.CameraModel.EvfViewType;
            evfMovieSize = evfMovieSizeValue = this.cameraController.CameraModel.EvfMovieSize;

            // Hides alertlabel only for a CameraModelK218 whose FirmVersionNum is below 200.
            if (this.cameraController.CameraModel is CameraModelK218 && this.cameraController.CameraModel.FirmVersionNum < 200)
            {
                this.alertlabel.Visible = false;
            }

            updateControl();
        }

        /// <summary>
        /// Derives every checked, enabled and visible state from the pending fields, so it is safe
        /// to call after any change. Example: evfModeValue 1 with evfViewTypeValue 2 checks
        /// radioStillsOnly, hides radioMovieDisplay, then forces still display and sets
        /// evfViewTypeValue to 0, so OK would send 0 if the camera held 2.
        /// </summary>
        private void updateControl()
        {
            this.radioDisable.Checked = evfModeValue == 0;
            this.radioStillsOnly.Checked = evfModeValue == 1;
            this.radioStillsMovie.Checked = evfModeValue == 2;


            this.radioStillDisplay.Checked = evfViewTypeValue == 0;
            this.radioExpSim.Checked = evfViewTypeValue == 1;
            this.radioMovieDisplay.Checked = evfViewTypeValue == 2;

            this.radioStillDisplay.Enabled = !cameraController.CameraModel.ImageMode;
            this.radioExpSim.Enabled = !cameraController.CameraModel.ImageMode;
            this.radioMovieDisplay.Enabled = !cameraController.CameraModel.ImageMode;

            // Mode 0 hides all three view radios, mode 1 shows two, mode 2 shows all three.
            this.radioStillDisplay.Visible = evfModeValue >= 1;
            this.radioExpSim.Visible = evfModeValue >= 1;
            radioMovieDisplay.Visible = evfModeValue == 2;

            if (this.radioStillsOnly.Checked && this.radioMovieDisplay.Checked)
            {
                this.radioMovieDisplay.Checked = false;
                this.radioStillDisplay.Checked = true;
                evfViewTypeValue =0;
            }


            // A movie size other than 0 or 2 leaves both size radios unchecked.
            this.radioFullHD.Checked = evfMovieSizeValue == 0;
            this.radioVGA.Checked = evfMovieSizeValue == 2;

            panelLV.Enabled = (outputDevice == OutputDeviceTft);
            panelViewmode.Enabled = (outputDevice == OutputDeviceTft);

        }

        /// <summary>
        /// Each branch re-posts the whole call with BeginInvoke when off the UI thread; the re-run
        /// starts from the top and, since the IDs differ, matches only its own branch. A camera
        /// change replaces any pending choice for that setting.
        /// </summary>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == PropIdEvfMode)
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                    return;
                }
                evfMode = evfModeValue = (uint)e.Data;
                updateControl();
            }
            if (e.PropertyID == PropIdEvfViewType)
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                    return;
                }
                evfViewType = evfViewTypeValue = (uint)e.Data;
                updateControl();
            }
            if (e.PropertyID == PropIdEvfOutputDevice)
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                    return;
                }
                outputDevice = (uint)e.Data;
                updateControl();
            }
            if (e.PropertyID == PropIdEvfMovieSize)
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                    return;
                }
                evfMovieSize = evfMovieSizeValue = (uint)e.Data;
                updateControl();
            }
            // The AF mode carries no stored value here; it only triggers a redraw.
            if (e.PropertyID == PropIdAFMode)
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                    return;
                }
                updateControl();
            }
            
            if (e.PropertyID == PropIdRecord)
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                    return;
                }
                // e.Data must be a boxed uint, or the cast throws InvalidCastException.
                var record = (uint)e.Data;
                if (record == RecordStarted)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Disables all three mode radios and re-enables those whose values 0, 1 or 2 appear in the
        /// description; other values are ignored and an empty list leaves all three disabled.
        /// </summary>
        private void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            if (e.PropertyID == PropIdEvfMode)
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new PropertyDescChangedEventHandler(updateList), new object[] { sender, e });
                    return;
                }
                this.radioDisable.Enabled = false;
                this.radioStillsOnly.Enabled = false;
                this.radioStillsMovie.Enabled = false;

                for (int i = 0; i < e.PropertyDesc.NumElements; i++)
                {
                    switch ((uint)e.PropertyDesc.PropDesc[i])
                    {
                        case 0:
                            this.radioDisable.Enabled = true;
                            break;
                        case 1:
                            this.radioStillsOnly.Enabled = true;
                            break;
                        case 2:
                            this.radioStillsMovie.Enabled = true;
                            break;
                    }
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// Only the pending mode changes here; nothing is sent until OK.
        /// </summary>
        private void btnLvSetting_Click(object sender, EventArgs e)
        {
            if (sender == this.radioDisable)
            {
                evfModeValue = 0;
            }
            if (sender == this.radioStillsOnly)
            {
                evfModeValue = 1;
            }
            if (sender == this.radioStillsMovie)
            {
                evfModeValue = 2;
            }

            updateControl();
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            if (sender == this.radioStillDisplay)
            {
                evfViewTypeValue = 0;
            }
            if (sender == this.radioExpSim)
            {
                evfViewTypeValue = 1;
            }
            if (sender == this.radioMovieDisplay)
            {
                evfViewTypeValue = 2;
            }

            updateControl();
        }

        /// <summary>
        /// Only values 0 and 2 can be chosen, matching the two size radios.
        /// </summary>
        private void btnMovieSize_Click(object sender, EventArgs e)
        {
            if (sender == this.radioFullHD)
            {
                evfMovieSizeValue = 0;
            }
            if (sender == this.radioVGA)
            {
                evfMovieSizeValue = 2;
            }

            updateControl();
        }

        /// <summary>
        /// buttonOK has DialogResult OK, so a modal form closes after this handler even when it
        /// returns early on the recording warning. Only settings whose pending value differs from
        /// the camera-side copy are sent.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (cameraController != null)
            {
                if (cameraController.CameraModel.Record == RecordStarted)
                {
                    cameraController.actionPerformed("Warning", new WarningEventArgs(WarningIdRecording));
                    return;
                }
                if (evfMode != evfModeValue)
                {
                    cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(PropIdEvfMode, 0, PropDataTypeInt32, evfModeValue), null);
                    // The model's EvfMode is written locally at once; view type and movie size are
                    // not written to the model here.
                    cameraController.CameraModel.EvfMode = evfModeValue;
                }
                if (evfViewType != evfViewTypeValue)
                {
                    cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(PropIdEvfViewType, 0, PropDataTypeInt32, evfViewTypeValue), null);
                }
                if (evfMovieSize != evfMovieSizeValue)
                {
                    cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(PropIdEvfMovieSize, 0, PropDataTypeInt32, evfMovieSizeValue), null);
                }
            }
        }
    }
}
