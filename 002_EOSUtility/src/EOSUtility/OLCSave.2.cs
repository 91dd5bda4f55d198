/*
 * A toolbar button that chooses where the camera saves images: on the host only, or on the host
 * plus the camera (the sum of the two CameraValue codes). It keeps three things in step: olc,
 * which draws the button and holds the shown value; propertyList, which the wheel and
 * prev/next/first/last step through; and the stored AppSettings.Default.SaveCF preference. Camera
 * property and volume events are moved onto the UI thread, where they refresh noCard, the images
 * and the shown value. SetSaveModeCommand sends the chosen mode to the camera, and its async
 * result updates the preference. The Load and SettingsSaving handlers push the stored preference
 * to the camera.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EOSUtility;
using EOSDigital.API;
using EDSDKLib;

namespace EOSUtility
{
    class OLCSave : OLCItem
    {
        /// <summary>
        /// Holds the shown value and, for each value and button state, a draw location plus image
        /// name.
        /// </summary>
        private OLCWindow<uint> olc;
        /// <summary>
        /// Values the wheel and prev/next/first/last cycle through; it is kept in step with
        /// olc.CurrentValue by hand.
        /// </summary>
        private PropertyList<uint> propertyList;
        private CameraController cameraController;
        /// <summary>
        /// Starts true, so until checkMediaStatus runs, the combined value is handled as if no
        /// usable card were present.
        /// </summary>
        private bool noCard = true;
        /// <summary>
        /// Location key from addChildLocation; every image is registered with it, so all images
        /// draw at the control's origin.
        /// </summary>
        private String loc_base = "";

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public OLCSave()
        {
            Initialize();
            // load does nothing until setCameraController has been called, because it checks
            // cameraController for null.
            this.Load += new System.EventHandler(this.load);
        }

        /// <summary>
        /// True for every shown value other than host-only, so it is also true for the camera-only
        /// value.
        /// </summary>
        public bool SaveCF
        {
            get
            {
                return (this.olc.CurrentValue != CameraValue.SaveTo_Host);
            }
        }

        private void Initialize()
        {
            // The same size is passed to olc through setOlcSize, so these must stay equal.
            this.Size = new System.Drawing.Size(85, 32);

            propertyList = new PropertyList<uint>();
            // With a cyclic list, stepping past either end wraps around to the other.
            propertyList.IsCyclic = true;
            mouseWheelReverse = true;

            olc = new OLCWindow<uint>();
            this.StatusChanged += new EventHandler(olc.StatusChanged);

            loc_base = olc.addChildLocation(new Point(0, 0));
            olc.setOlcSize(this.Size);
            // Camera-only uses the same disabled card image in all four states. It is not in the
            // available list, so it only appears when the camera reports it.
            olc.addNormal(CameraValue.SaveTo_Camera, new string[] { loc_base, EOSButtonImage.EU_SAVE_CARD_D });
            olc.addMouseOver(CameraValue.SaveTo_Camera, new string[] { loc_base, EOSButtonImage.EU_SAVE_CARD_D });
            olc.addFocused(CameraValue.SaveTo_Camera, new string[] { loc_base, EOSButtonImage.EU_SAVE_CARD_D });
            olc.addDisable(CameraValue.SaveTo_Camera, new string[] { loc_base, EOSButtonImage.EU_SAVE_CARD_D });

            olc.addNormal(CameraValue.SaveTo_Host, new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_N });
            olc.addMouseOver(CameraValue.SaveTo_Host, new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_R });
            olc.addFocused(CameraValue.SaveTo_Host, new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_C });
            olc.addDisable(CameraValue.SaveTo_Host, new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_D });

            // These combined images assume a card is present; checkMediaStatus re-registers them
            // when media is checked.
            olc.addNormal((uint)(CameraValue.SaveTo_Camera+CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_CARD_N });
            olc.addMouseOver((uint)(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_CARD_R });
            olc.addFocused((uint)(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_CARD_C });
            olc.addDisable((uint)(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_CARD_D });

            // Only two values can be picked: host-only and combined.
            List<uint> vs = new List<uint>();
            vs.Add(CameraValue.SaveTo_Host);
            vs.Add(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host);
            propertyList.AvailableList = vs;
            // Starting at host-only makes SaveCF false, so load acts only when the stored
            // preference is true.
            olc.CurrentValue = CameraValue.SaveTo_Host;
        }

        public void setCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            // Each call adds another pair of handlers, so calling this more than once causes
            // duplicate handling.
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(propertyChangedEventHandler);
            this.cameraController.CameraModel.VolumeInfoChanged += new VolumeInfoChangedEventHandler(volumeInfoChangedEventHandler);
            // Run at once so noCard and the combined images match the media present now.
            checkMediaStatus(this.cameraController.CameraModel);

            AppSettings.Default.SettingsSaving += new System.Configuration.SettingsSavingEventHandler(appSettingSavingEventHandler);
        }

        private void checkMediaStatus(CameraModel model)
        {

            // Reads the volume list from the controller's model; an empty list leaves noCard true.
            List<EDSDK.EdsVolumeInfo> vol = cameraController.CameraModel.VolumeInfo;
            this.noCard = true;
            foreach (EDSDK.EdsVolumeInfo info in vol)
            {
                // A volume counts as a card when its access is not Error and its capacity is above
                // zero. The first match ends the search.
                if (info.Access != EDSDK.EdsAccess.Error && info.MaxCapacity > 0)
                {
                    this.noCard = false;
                    break;
                }
            }
            // Registering the combined value again swaps its images to the no-card or card set.
            // UpdateList then applies the change.
            if (this.noCard)
            {
                olc.addNormal((uint)(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_NOCARD_N });
                olc.addMouseOver((uint)(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_NOCARD_R });
                olc.addFocused((uint)(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_NOCARD_C });
                olc.addDisable((uint)(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_NOCARD_D });
            }
            else
            {
                olc.addNormal((uint)(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_CARD_N });
                olc.addMouseOver((uint)(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_CARD_R });
                olc.addFocused((uint)(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_CARD_C });
                olc.addDisable((uint)(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host), new string[] { loc_base, EOSButtonImage.EU_SAVE_PC_CARD_D });
            }
            olc.UpdateList();
        }

        private void propertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            // Only SaveTo changes matter here; every other property ID is ignored.
            if (e.PropertyID == PropertyID.SaveTo)
            {
                // Camera events may arrive on a worker thread, so the call is re-posted to the UI
                // thread with the same arguments.
                if (this.InvokeRequired) { this.BeginInvoke(new PropertyChangedEventHandler(propertyChangedEventHandler), new object[] { sender, e }); return; }
                uint saveTo = (uint)e.Data;
                // Camera-only disables the control and is shown directly. It skips update, so the
                // no-card swap below never applies to it.
                this.Enabled = (saveTo != CameraValue.SaveTo_Camera);
                if (saveTo == CameraValue.SaveTo_Camera){
                    olc.CurrentValue = saveTo;
                    propertyList.CurrentValue = saveTo;
                }else {
                    update(saveTo);
                }
            }
        }

        private void update(uint value)
        {
            // Keeps a stored card preference visible when the camera can only save to the host.
            // Example: SaveCF true, noCard true, camera reports host-only, so the combined no-card
            // image is shown.
            if (AppSettings.Default.SaveCF && value == CameraValue.SaveTo_Host && noCard)
            {
                value = CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host;
            }
            olc.CurrentValue = value;
            propertyList.CurrentValue = value;
            updateButton();
            this.Invalidate();
        }

        private void volumeInfoChangedEventHandler(object sender, VolumeInfoChangedEventArgs e)
        {
            // Re-posted to the UI thread for the same reason as propertyChangedEventHandler.
            if (this.InvokeRequired) { this.BeginInvoke(new VolumeInfoChangedEventHandler(volumeInfoChangedEventHandler), new object[] { sender, e }); return; }

            // Runs only when the event's Changed flag is false.
            if (this.cameraController != null && !e.Changed)
            {
                checkMediaStatus(this.cameraController.CameraModel);
                if (this.Visible && AppSettings.Default.SaveCF && this.cameraController != null)
                {
                    // With no card, only the display changes to combined, and no command is sent.
                    if (AppSettings.Default.SaveCF && noCard)
                    {
                        update(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host);

                    }
                    else
                    {
                        // The mode follows the preference: SaveCF true gives combined, false gives
                        // host-only.
                        uint value = (uint)(AppSettings.Default.SaveCF ? CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host : CameraValue.SaveTo_Host);
                        // When the model is ready for movie recording, camera-only overrides the
                        // preference and is shown at once.
                        if (cameraController.CameraModel.IsReadyMovieRecoad)
                        {
                            value = CameraValue.SaveTo_Camera;
                            update(value);
                        }
                        // The command is sent only if the camera's current mode differs. With a
                        // null callback, setSaveMode does not run for it.
                        if (value != cameraController.CameraModel.SaveTo)
                        {
                            this.cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel,value), null);
                        }
                    }
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// True only when movie is supported, the EVF output device is non-zero, and view type or
        /// mode equals 2. A CameraModelK218 needs both to equal 2. Example: view type 2 and mode 0
        /// gives true, but false for CameraModelK218.
        /// </summary>
        private bool IsReadyMovieRecoad()
        {
            if (this.cameraController == null) return false;

            if (!cameraController.CameraModel.IsSupportMovie) return false;
            if (cameraController.CameraModel.EvfOutputDevice != 0u) {
                if (cameraController.CameraModel.EvfViewType == 2u ||
                    cameraController.CameraModel.EvfMode == 2u)
                {
                    if (cameraController.CameraModel is CameraModelK218){
                        if (cameraController.CameraModel.EvfViewType == 2u &&
                            cameraController.CameraModel.EvfMode == 2u)
                        {
                            return true;
                        }
                    }else{
                        return true;
                    }
                }
            }
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // olc draws the image for the current value and state; the null check covers painting
            // before Initialize has made it.
            if (olc != null) { olc.OnPaint(this, e); }
        }

        /// <summary>
        /// Shows the value at once, then sends it to the camera asynchronously; setSaveMode later
        /// updates the stored preference. cameraController must already be set.
        /// </summary>
        public void setValue(uint value)
        {
            olc.CurrentValue = value;
            this.Invalidate();

            // Combined with no card: the preference is saved here, and the camera is told
            // host-only, while the display stays combined.
            if (value == CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host && noCard)
            {
                bool newStatus = (value != CameraValue.SaveTo_Host);
                if (newStatus != AppSettings.Default.SaveCF)
                {
                    AppSettings.Default.SaveCF = newStatus;
                    AppSettings.Default.Save();
                }

                value = CameraValue.SaveTo_Host;
                cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, value), new AsyncCallback(setSaveMode));
            }
            else
            {
                cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, value), new AsyncCallback(setSaveMode));
                updateButton();
            }
        }

        /// <summary>
        /// Same branching as setValue, but waits for the command and returns its result code, with
        /// 0 meaning success. On success, SaveCF is taken from the shown value, so combined stores
        /// true and host-only stores false.
        /// </summary>
        public uint setValueSync(uint value)
        {
            uint err = 0;
            olc.CurrentValue = value;
            this.Invalidate();

            if (value == CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host && noCard)
            {
                bool newStatus = (value != CameraValue.SaveTo_Host);
                if (newStatus != AppSettings.Default.SaveCF)
                {
                    AppSettings.Default.SaveCF = newStatus;
                    AppSettings.Default.Save();
                }

                value = CameraValue.SaveTo_Host;
                err = cameraController.actionPerformedSync(new SetSaveModeCommand(cameraController.CameraModel, value));
            }
            else
            {
                err = this.cameraController.actionPerformedSync(new SetSaveModeCommand(cameraController.CameraModel, value));
            }

            if (err == 0)
            {
                bool newStatus = (this.olc.CurrentValue != CameraValue.SaveTo_Host);
                if (newStatus != AppSettings.Default.SaveCF)
                {
                    AppSettings.Default.SaveCF = newStatus;
                    AppSettings.Default.Save();
                }
            }

            this.Invalidate();
            updateButton();
            return err;
        }

        /// <summary>
        /// Steps the cyclic list back and shows the result. For combined with no card, only the
        /// preference is saved and no command is sent, so the camera keeps its mode.
        /// </summary>
        public override void prev()
        {
            if (this.cameraController == null) return;

            uint set = propertyList.prev();
            olc.CurrentValue = set;
            this.Invalidate();

            if (set == CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host && noCard)
            {
                bool newStatus = (set != CameraValue.SaveTo_Host);
                if (newStatus != AppSettings.Default.SaveCF)
                {
                    AppSettings.Default.SaveCF = newStatus;
                    AppSettings.Default.Save();
                }
            }
            else
            {
                cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, set), new AsyncCallback(setSaveMode));
                updateButton();
            }
            updateButton();
        }

        /// <summary>
        /// Same as prev, but the preference is written and saved without first comparing it with
        /// the stored value.
        /// </summary>
        public override void next()
        {
            if (this.cameraController == null) return;

            uint set = propertyList.next();
            olc.CurrentValue = set;
            this.Invalidate();

            if (set == CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host && noCard)
            {
                AppSettings.Default.SaveCF = (this.olc.CurrentValue != CameraValue.SaveTo_Host);
                AppSettings.Default.Save();
            }
            else
            {
                cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, set), new AsyncCallback(setSaveMode));
                updateButton();
            }
        }

        /// <summary>
        /// Same pattern as prev, using the list's first value.
        /// </summary>
        public override void first()
        {
            if (this.cameraController == null) return;

            uint set = propertyList.first();
            olc.CurrentValue = set;
            this.Invalidate();

            if (set == CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host && noCard)
            {
                bool newStatus = (set != CameraValue.SaveTo_Host);
                if (newStatus != AppSettings.Default.SaveCF)
                {
                    AppSettings.Default.SaveCF = newStatus;
                    AppSettings.Default.Save();
                }
            }
            else
            {
                cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, set), new AsyncCallback(setSaveMode));
                updateButton();
            }
        }

        /// <summary>
        /// Same pattern as prev, using the list's last value.
        /// </summary>
        public override void last()
        {
            if (this.cameraController == null) return;

            uint set = propertyList.last();
            olc.CurrentValue = set;
            this.Invalidate();

            if (set == CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host && noCard)
            {
                bool newStatus = (set != CameraValue.SaveTo_Host);
                if (newStatus != AppSettings.Default.SaveCF)
                {
                    AppSettings.Default.SaveCF = newStatus;
                    AppSettings.Default.Save();
                }
            }
            else
            {
                cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, set), new AsyncCallback(setSaveMode));
                updateButton();
            }
        }

        /// <summary>
        /// Availability comes entirely from propertyList; with wraparound enabled its answers are
        /// not checked here.
        /// </summary>
        public override bool canPrev()
        {
            return propertyList.canPrev();
        }

        public override bool canNext()
        {
            return propertyList.canNext();
        }

        public override bool canFirst()
        {
            return propertyList.canFirst();
        }

        public override bool canLast()
        {
            return propertyList.canLast();
        }

        /// <summary>
        /// Callback for the async SetSaveModeCommand, moved onto the UI thread. AsyncState is read
        /// as the result code, and only 0 syncs the preference to the shown value.
        /// </summary>
        private void setSaveMode(IAsyncResult ar)
        {
            if (this.InvokeRequired) { this.BeginInvoke(new AsyncCallback(setSaveMode), new object[] { ar }); return; }
            uint value = Convert.ToUInt32(ar.AsyncState);
            uint err = value;
            if (err == 0)
            {
                bool newStatus = (this.olc.CurrentValue != CameraValue.SaveTo_Host);
                if (newStatus != AppSettings.Default.SaveCF)
                {
                    AppSettings.Default.SaveCF = newStatus;
                    AppSettings.Default.Save();
                }
                this.Invalidate();
            }
        }

        private void appSettingSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs when any code saves the settings, including this class's own Save calls. The
            // SaveCF comparison stops it acting when the display already matches the preference.
            // Camera-only mode is left alone.
            if (this.Visible && SaveCF != AppSettings.Default.SaveCF && cameraController != null && cameraController.CameraModel.SaveTo != CameraValue.SaveTo_Camera)
            {
                if (AppSettings.Default.SaveCF && noCard)
                {
                    // Without a card, only the display changes to combined.
                    update(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host);
                }
                else
                {
                    uint value = (uint)(AppSettings.Default.SaveCF ? CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host : CameraValue.SaveTo_Host);
                    cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, value), null);
                    // The command is sent without a callback, so the display is updated here
                    // directly.
                    update(value);
                }
            }
        }

        private void load(object sender, EventArgs e)
        {
            // Acts only if the controller was set before Load and the shown value disagrees with
            // the stored preference.
            if (SaveCF != AppSettings.Default.SaveCF && this.cameraController != null)
            {
                if (AppSettings.Default.SaveCF && noCard)
                {
                    update(CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host);

                }
                else
                {
                    uint value = (uint)(AppSettings.Default.SaveCF ? CameraValue.SaveTo_Camera + CameraValue.SaveTo_Host : CameraValue.SaveTo_Host);
                    // Unlike appSettingSavingEventHandler, the display is not changed here.
                    this.cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, value), null);
                }
            }
        }

        public override void showSettingDialog()
        {
            // The dialog gets the same controller and opens at the screen position of this
            // control's top-left corner. Parent must be set, and the using block disposes the
            // dialog after it closes.
            using (OLCSetSaveMode setSaveIndex=new OLCSetSaveMode()){
                setSaveIndex.SetCameraController(cameraController);
                Point displayPoint = this.Parent.PointToScreen(new Point(this.Left, this.Top));
                setSaveIndex.Left = displayPoint.X;
                setSaveIndex.Top = displayPoint.Y;
                setSaveIndex.ShowDialog();
            }
        }
    }
}
