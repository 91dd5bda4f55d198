/*
 * Implements a live-view focus panel that drives the lens in near and far steps, starts and stops
 * autofocus, and chooses the live-view AF mode and the AF frame type. setCameraController must be
 * called before the handlers run, because nearly every other method dereferences cameraController.
 * Camera events may arrive off the UI thread, so they are re-posted with BeginInvoke before any
 * control is touched. Cached values (afMode, lensStatus, recordStatus, aparture) feed
 * updateButtonStatus, which decides which controls are enabled and can itself force AF off. Two
 * timers, plus a safety timer created on first use, handle press-and-hold lens repeat and
 * automatic AF shut-off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using EDSDKLib;

namespace EOSUtility {
    /// <summary>
    /// Live view panel for control focus.
    /// </summary>
    public partial class LvFocusPanel : UserControl {
        /// <summary>
        /// Source of the camera model and target of every command; it is set by setCameraController
        /// and stays null until then.
        /// </summary>
        private CameraController cameraController = null;
        /// <summary>
        /// Whether the AF frame combo may be shown. setLvAfFrameSelectComboStatus reads it, so a
        /// change made through FpSelectComboVisible takes effect only at that method's next call.
        /// </summary>
        private bool fp_select_combo_visible = true;
        /// <summary>
        /// Last lens-drive command chosen by btnDriveLens; timerDriveRepeat_Tick resends this same
        /// value while a button is held.
        /// </summary>
        private uint DrivLensParam = (uint) 0;
        /// <summary>
        /// Maps live-view AF mode codes 0, 1 and 2 to display strings. It is built only when
        /// release is not on the camera, and it is used both to fill comboBoxLvAFMode and to find
        /// the entry for the current mode.
        /// </summary>
        private Dictionary<int, string> afDictionary = null;
        /// <summary>
        /// afMode, lensStatus, recordStatus and aparture cache property values from
        /// setCameraController and updateValue, so updateButtonStatus can decide enable states
        /// without rereading the model; recordStatus is set only by a Record event and starts at 0.
        /// </summary>
        private uint afMode;
        private uint lensStatus;
        private uint recordStatus;
        private uint aparture;
        /// <summary>
        /// Created on the first Quick-mode AF start and reused afterwards; it shares
        /// timerAfOff_Tick with timerAfOff, so when it fires it turns AF off the same way.
        /// </summary>
        private System.Windows.Forms.Timer SafetyAfOffTimer;

        /// <summary>
        /// Values written to and read from the focus info executeMode field;
        /// setLvAfFrameSelectComboStatus maps each value to a frame-type string, and
        /// comboAfFrameSelect_SelectionChangeCommitted maps the strings back.
        /// </summary>
        public enum AfFrameExecMode : uint {
            MANUAL = 2,
            AUTO = 4,
            ZONE = 7,
            EXP = 8,
            SPOT = 9,
        }

        /// <summary>
        /// Bit flags tested against the availability mask from the special property; for example, a
        /// mask of 19 (bits 0, 1 and 4) enables standard, auto and spot.
        /// </summary>
        private enum FocusAreaEnable : int {
            FOCUS_AREA_STANDARD_ENABLE = 1 << 0,
            FOCUS_AREA_AUTO_ENABLE = 1 << 1,
            FOCUS_AREA_WIDE_ENABLE = 1 << 2,
            FOCUS_AREA_EXP_ENABLE = 1 << 3,
            FOCUS_AREA_SPOT_ENABLE = 1 << 4,
        }

        /// <summary>
        /// Initializes.
        /// </summary>
        public LvFocusPanel() {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the panel to a controller; with null it only stores the null and leaves every
        /// control in its designer state. The controls that start AF or change modes are disabled
        /// when release is on the camera.
        /// </summary>
        public void setCameraController(CameraController cameraController) {
            this.cameraController = cameraController;
            if (this.cameraController != null) {
                this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
                this.cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(updateList);
                this.cameraController.CameraModel.AfOnResult += new VirtualCameraEventHandler(afOnResult);
                this.cameraController.CameraModel.SpecialPropertyChanged += new SpecialPropertyChangedEventHandler(cameraSpecialPropertyChangedEventHandler);
                btnAfOFF.Enabled = (this.cameraController.CameraModel.TypeOfRelease == TypeOfRelease.OnCamera) ? false : true;
                btnAfON.Enabled = (this.cameraController.CameraModel.TypeOfRelease == TypeOfRelease.OnCamera) ? false : true;
                comboBoxLvAFMode.Enabled = (this.cameraController.CameraModel.TypeOfRelease == TypeOfRelease.OnCamera) ? false : true;
                // AF starts in the off position, so the OFF toggle is shown checked whenever it is
                // usable.
                if (btnAfOFF.Enabled) {
                    btnAfOFF.Checked = true;
                }

                if (this.cameraController.CameraModel.TypeOfRelease != TypeOfRelease.OnCamera) {
                    afDictionary = new Dictionary<int, string>();
                    afDictionary.Add(0, StringTable.STR_EVF_AFMODE_QUICK);
                    afDictionary.Add(1, StringTable.STR_EVF_AFMODE_LIVE);
                    afDictionary.Add(2, StringTable.STR_EVF_AFMODE_LIVE_FACE);
                    int i = 0;
                    int value = 0;
                    // Each code listed in the mode description must be a key of afDictionary; any
                    // other code throws KeyNotFoundException.
                    for (i = 0; i < this.cameraController.CameraModel.evfAfModeDesc.NumElements; i++) {
                        value = this.cameraController.CameraModel.evfAfModeDesc.PropDesc[i];
                        comboBoxLvAFMode.Items.Add(afDictionary[value]);
                    }

                    // Requests the current AF mode; when the value comes back as a PropertyChanged
                    // event, updateValue selects the matching combo entry.
                    this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs((uint)PropertyID.EvfAFMode, 0));
                }

                if (this.cameraController.CameraModel.TypeOfRelease != TypeOfRelease.OnCamera) {
                    addQuickAFSeclectItem();
                    comboAfFrameSelect.DropDownWidth = 210; // 210 is actually the width of the frame box - or else the frame box seems to grow by itself
                }

                // The caches are filled before updateButtonStatus runs, because that method reads
                // these fields rather than the model for these properties.
                afMode = (uint)this.cameraController.CameraModel.AFMode;
                lensStatus = (uint)this.cameraController.CameraModel.LensStatus;
                aparture = (uint)this.cameraController.CameraModel.EvfDepthOfFieldPreview;
                updateButtonStatus();
            }
        }

        /// <summary>
        /// Rebuilds the frame-type list from the special property, which is expected as an int
        /// array holding a max flag and an availability mask. With max equal to 1, only the types
        /// whose bit is set are added, in the order spot, manual, EXP, zone, auto; for example,
        /// mask 19 yields spot, manual, auto. Any other max gives the fixed list manual, zone,
        /// auto, and a missing or non-array value gives auto and manual only.
        /// </summary>
        private void addQuickAFSeclectItem() {
            // Clearing first keeps a rebuild from adding duplicate entries.
            comboAfFrameSelect.Items.Clear();
            int[] maxAvail = cameraController.CameraModel.SpecialProperty("select af area selec mode") as int[];
            if (maxAvail != null) {
                int max = maxAvail[0];
                int avail = maxAvail[1];
                if (max == 1) {
                    if ((avail & (int)FocusAreaEnable.FOCUS_AREA_SPOT_ENABLE) != 0) {
                        comboAfFrameSelect.Items.Add(StringTable.STR_AFPOINT_SPOT);
                    }
                    if ((avail & (int)FocusAreaEnable.FOCUS_AREA_STANDARD_ENABLE) != 0) {
                        comboAfFrameSelect.Items.Add(StringTable.STR_AFPOINT_MANUAL);
                    }
                    if ((avail & (int)FocusAreaEnable.FOCUS_AREA_EXP_ENABLE) != 0) {
                        comboAfFrameSelect.Items.Add(StringTable.STR_AFPOINT_EXP);
                    }
                    if ((avail & (int)FocusAreaEnable.FOCUS_AREA_WIDE_ENABLE) != 0) {
                        comboAfFrameSelect.Items.Add(StringTable.STR_AFPOINT_ZONE);
                    }
                    if ((avail & (int)FocusAreaEnable.FOCUS_AREA_AUTO_ENABLE) != 0) {
                        comboAfFrameSelect.Items.Add(StringTable.STR_AFPOINT_AUTO);
                    }
                } else {
                    comboAfFrameSelect.Items.Add(StringTable.STR_AFPOINT_MANUAL);
                    comboAfFrameSelect.Items.Add(StringTable.STR_AFPOINT_ZONE);
                    comboAfFrameSelect.Items.Add(StringTable.STR_AFPOINT_AUTO);
                }
            } else {
                comboAfFrameSelect.Items.Add(StringTable.STR_AFPOINT_AUTO);
                comboAfFrameSelect.Items.Add(StringTable.STR_AFPOINT_MANUAL);
            }
        }

        /// <summary>
        /// Rebuilds and re-syncs the frame combo when the area-mode special property changes,
        /// comparing the property name without regard to case. Calls from other threads are first
        /// re-posted to the UI thread.
        /// </summary>
        private void cameraSpecialPropertyChangedEventHandler(object sender, SpecialPropertyChangedEventArgs e) {
            if (this.InvokeRequired) {
                SpecialPropertyChangedEventHandler handler = new SpecialPropertyChangedEventHandler(cameraSpecialPropertyChangedEventHandler);
                this.BeginInvoke(handler, new object[] { sender, e});
            } else {
                if (String.Compare(e.SpecialProperty, "select af area selec mode", true) == 0) {
                    addQuickAFSeclectItem();
                    setLvAfFrameSelectComboStatus();
                }
            }
        }

        /// <summary>
        /// Routes model property changes to the cached fields and the UI refresh. For a handled
        /// property, nothing runs off the UI thread; invokeRequired stays true and the whole call
        /// is re-posted with BeginInvoke at the end. The default branch clears the flag, so
        /// properties the panel ignores are never re-posted.
        /// </summary>
        private void updateValue(object sender, PropertyChangedEventArgs e) {
            bool invokeRequired = this.InvokeRequired;
            switch (e.PropertyID) {
                case PropertyID.EvfAFMode:
                    if (!invokeRequired) {
                        uint value = (uint) e.Data;
                        // FindString returns -1 when no item starts with the text, and setting
                        // that index clears the selection.
                        comboBoxLvAFMode.SelectedIndex = comboBoxLvAFMode.FindString(afDictionary[(int)value]);
                        setLvAfFrameSelectComboStatus();
                    }
                    break;
                case PropertyID.AEMode:
                    if (!invokeRequired) {
                        setLvAfFrameSelectComboStatus();
                    }
                    break;
                case PropertyID.LensStatus:
                    if (!invokeRequired) {
                        lensStatus = (uint) e.Data;
                        updateButtonStatus();
                    }
                    break;
                case PropertyID.AFMode:
                    if (!invokeRequired) {
                        afMode = (uint) e.Data;
                        updateButtonStatus();
                    }
                    break;
                 case PropertyID.Record:
                    if (!invokeRequired) {
                        recordStatus = (uint) e.Data;
                        updateButtonStatus();
                    }
                    break;
                case PropertyID.FocusInfo:
                    if (!invokeRequired) {
                        setLvAfFrameSelectComboStatus();
                        // In Quick mode, a focus-info update while AF is on counts as the end of
                        // the AF pass, so AF is scheduled to go off after the 3 s delay of
                        // AutoAfOff; an already running delay is not restarted.
                        if (cameraController.CameraModel.IsAFOn && cameraController.CameraModel.EvfAFMode == (uint)EDSDK.EdsLvAFMode.Quick) {
                            // If AF is On and finished, off AF.
                            AutoAfOff();
                            updateButtonStatus();
                        }
                    }
                    break;
                case PropertyID.DepthOfFieldPreview:
                    if (!invokeRequired) {
                        aparture = (uint) e.Data;
                        updateButtonStatus();
                    }
                    break;
                 case PropertyID.AvailableShots:
                    if (!invokeRequired) {
                        updateButtonStatus();
                    }
                    break;
                default:
                    invokeRequired = false;
                    break;
            }

            if (invokeRequired) {
                PropertyChangedEventHandler handler = new PropertyChangedEventHandler(updateValue);
                this.BeginInvoke(handler, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Refreshes comboBoxLvAFMode when the camera reports a new set of allowed AF modes. The
        /// list is rebuilt only when release is not on the camera and the description is non-empty,
        /// so an empty description keeps the old items. In both cases the current mode is then
        /// reselected by its display string.
        /// </summary>
        private void updateList(object sender, PropertyDescChangedEventArgs e) {
            if (e.PropertyID == (uint)PropertyID.EvfAFMode) {
                if (this.InvokeRequired) {
                    PropertyDescChangedEventHandler handler = new PropertyDescChangedEventHandler(updateList);
                    this.BeginInvoke(handler, new object[] { sender, e });
                } else {
                    if (cameraController.CameraModel.TypeOfRelease != TypeOfRelease.OnCamera && cameraController.CameraModel.evfAfModeDesc.NumElements > 0) {
                        comboBoxLvAFMode.Items.Clear();
                        int i = 0;
                        int value = 0;
                        for (i = 0; i < cameraController.CameraModel.evfAfModeDesc.NumElements; i++) {
                            value = cameraController.CameraModel.evfAfModeDesc.PropDesc[i];
                            comboBoxLvAFMode.Items.Add(afDictionary[value]);
                        }
                    }
                    comboBoxLvAFMode.SelectedIndex = comboBoxLvAFMode.FindString(afDictionary[(int)cameraController.CameraModel.EvfAFMode]);
                }
            }
        }

        /// <summary>
        /// Recomputes enable states from the cached fields and the model. The AF buttons need
        /// release off the camera, an attached lens, AF not set to MF, more than zero available
        /// shots and a movie zoom value of 0. For example, lensStatus 1, a non-MF afMode, 120 shots
        /// and zoom 0 enable them, while 0 shots disables them.
        /// </summary>
        private void updateButtonStatus() {
            bool lensAttached = (lensStatus != 0);
            bool canDriveLens = (afMode != (uint)EDSDK.EdsAFMode.MF);
            bool movieZoomOff = (LiveViewMovieFuncSettingEx.decodeMovieParam(cameraController.CameraModel.MovieParam).zoom == 0);
            bool newEnable = ((cameraController.CameraModel.TypeOfRelease == TypeOfRelease.OnCamera) || !lensAttached || !canDriveLens || ((long)cameraController.CameraModel.AvailableShots <= 0) || !movieZoomOff) ? false : true;
            bool oldEnable = btnAfON.Enabled;
            btnAfON.Enabled = newEnable;
            btnAfOFF.Enabled = newEnable;
            // While AF runs, the lens-drive buttons are disabled, but newEnable is already fixed,
            // so the AF buttons stay usable for stopping AF.
            if (cameraController.CameraModel.IsAFOn) {
                canDriveLens = false;
            }

            // Lens drive needs a lens and non-manual AF. It is also blocked while AF runs, because
            // canDriveLens was cleared above.
            btnFar1.Enabled = !lensAttached ? false : canDriveLens;
            btnFar2.Enabled = !lensAttached ? false : canDriveLens;
            btnFar3.Enabled = !lensAttached ? false : canDriveLens;
            btnNear1.Enabled = !lensAttached ? false : canDriveLens;
            btnNear2.Enabled = !lensAttached ? false : canDriveLens;
            btnNear3.Enabled = !lensAttached ? false : canDriveLens;

            // for combo AF mode select
            comboBoxLvAFMode.Enabled = (cameraController.CameraModel.TypeOfRelease != TypeOfRelease.OnCamera) &&
                                        !cameraController.CameraModel.IsAFOn && 
                                        (recordStatus != EDSDK.RecordStart) && 
                                        (aparture == 0) && 
                                        (cameraController.CameraModel.AvailableShots != 0);

            // Runs after the button states are set, because the panel-wide Enabled flag disables
            // every child control when it is false.
            setLvAfPaneleEnabel(newEnable, lensAttached, canDriveLens);
            // AF is forced off only when the AF buttons go from enabled to disabled while AF is
            // on. btnAfOFF_Click calls back into this method, but on that second pass the old and
            // new states are both false, so it does not recurse again.
            if (oldEnable != newEnable && !newEnable && cameraController.CameraModel.IsAFOn) {
                btnAfOFF_Click(this, EventArgs.Empty);
            }
            setLvAfFrameSelectComboStatus();
        }

        /// <summary>
        /// Sets Enabled for the whole user control from newEnable, lensAttached and canDriveLens.
        /// The panel stays enabled if the AF buttons are usable, if the lens can be driven, or if
        /// live-view control applies, meaning release is not on the camera, AF is off, recording
        /// has not started and depth-of-field preview is off.
        /// </summary>
        private void setLvAfPaneleEnabel(bool enable, bool status, bool af) {
            bool liveview = false;
            liveview = (cameraController.CameraModel.TypeOfRelease == TypeOfRelease.OnCamera) ? false : true;
            liveview = (cameraController.CameraModel.IsAFOn) ? false : liveview;
            liveview = (recordStatus == EDSDK.RecordStart) ? false : liveview;
            liveview = (aparture != 0) ? false : liveview;

            this.Enabled = enable | (status && af) | (liveview);
        }

        /// <summary>
        /// Only stores the flag; the combo's visibility changes at the next
        /// setLvAfFrameSelectComboStatus call.
        /// </summary>
        public bool FpSelectComboVisible {
            get {
                return fp_select_combo_visible;
            }
            set {
                fp_select_combo_visible = value;
            }
        }

        /// <summary>
        /// Shows the AF frame combo only when the live-view AF mode is Quick and ImageMode is
        /// false. When shown, its text comes from the current frame type, or is cleared under
        /// manual focus; when hidden, its text is also cleared. The combo is enabled only while the
        /// AF mode combo is enabled and AF is not MF.
        /// </summary>
        private void setLvAfFrameSelectComboStatus() {
            bool bAfStatus = false;
            if (bAfStatus = cameraController.CameraModel.EvfAFMode == (uint)EDSDK.EdsLvAFMode.Quick) {
                bAfStatus = (comboBoxLvAFMode.Enabled && btnAfON.Enabled);
                bAfStatus = !(cameraController.CameraModel.ImageMode);
            }

            if (bAfStatus) {
                comboAfFrameSelect.Visible = fp_select_combo_visible;
                if(cameraController.CameraModel.AFMode == (uint)EDSDK.EdsAFMode.MF) {
                    comboAfFrameSelect.Text = null;
                }
                else {
                    // An executeMode outside the five cases matches no branch and leaves the combo
                    // text unchanged.
                    LvFocusPanel.AfFrameExecMode af_mode = getLvAfFrameSelectType();
                    switch (af_mode) {
                        case AfFrameExecMode.AUTO:
                            comboAfFrameSelect.Text = StringTable.STR_AFPOINT_AUTO;
                            break;
                        case AfFrameExecMode.MANUAL:
                            comboAfFrameSelect.Text = StringTable.STR_AFPOINT_MANUAL;
                            break;
                        case AfFrameExecMode.EXP:
                            comboAfFrameSelect.Text = StringTable.STR_AFPOINT_EXP;
                            break;
                        case AfFrameExecMode.SPOT:
                            comboAfFrameSelect.Text = StringTable.STR_AFPOINT_SPOT;
                            break;
                        case AfFrameExecMode.ZONE:
                            comboAfFrameSelect.Text = StringTable.STR_AFPOINT_ZONE;
                            break;
                    }
                }
            } else {
                comboAfFrameSelect.Text = null;
                comboAfFrameSelect.Visible = false;    // hide combobox on LV, if not available
            }

            comboAfFrameSelect.Enabled = comboBoxLvAFMode.Enabled && 
                                        !(cameraController.CameraModel.AFMode == (uint)EDSDK.EdsAFMode.MF);
            // Requests a repaint so the new text and enable state are drawn.
            comboAfFrameSelect.Invalidate();
        }

        /// <summary>
        /// Returns the frame type. When the camera reports an execute mode, that value is cast
        /// straight to the enum. Otherwise the type is inferred by counting points that are both
        /// selected and valid: exactly one gives MANUAL, while zero, two or more give AUTO.
        /// </summary>
        private LvFocusPanel.AfFrameExecMode getLvAfFrameSelectType() {
            EDSDK.EdsFocusInfo info = cameraController.CameraModel.QuickAfFocusInfo;
            if (cameraController.CameraModel.IsSupportAfExecuteMode) {
                return (LvFocusPanel.AfFrameExecMode)(info.executeMode);
            }

            //for old versiton of camera firmware, exeuteMode
            int count = 0;
            for (int i = 0; i < (int)(info.pointNumber); i++) {
                if (info.focusPoint[i].selected != 0 && info.focusPoint[i].valid != 0) {
                    count++;
                }
            }

            //manual if num of selected point=1 and other is auto.
            //auto by default.
            if(count == 1) {
                return LvFocusPanel.AfFrameExecMode.MANUAL;
            }
            return LvFocusPanel.AfFrameExecMode.AUTO;
        }

        /// <summary>
        /// Keyboard entry point for lens drive from a host window. Numeric keypad digits, Add and
        /// Divide are ignored. The other key values are mapped in pairs to the six drive buttons,
        /// and the chosen button is focused so that ActiveControl points at it before btnDriveLens
        /// sends the step for ActiveControl.
        /// </summary>
        public void ExternKeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                case Keys.Add:
                case Keys.Divide:
                    return;
            }

            switch (e.KeyValue) {
                case 73:
                case 105:
                    btnNear3.Focus();
                    btnNear3.PerformClick();
                    break;
                case 75:
                case 107:
                    btnNear2.Focus();
                    btnNear2.PerformClick();
                    break;
                case 60:
                case 188:
                    btnNear1.Focus();
                    btnNear1.PerformClick();
                    break;
                case 79:
                case 111:
                    btnFar3.Focus();
                    btnFar3.PerformClick();
                    break;
                case 76:
                case 108:
                    btnFar2.Focus();
                    btnFar2.PerformClick();
                    break;
                case 62:
                case 190:
                    btnFar1.Focus();
                    btnFar1.PerformClick();
                    break;
            }
            // Runs for every key not filtered out above, including unmapped ones; if focus is not
            // on a drive button, DrivLensParam keeps its last value and that value is sent again.
            btnDriveLens(this.ActiveControl, EventArgs.Empty);
        }

        /// <summary>
        /// Repeat step while a drive button is held: it resends the last command, then switches to
        /// a 300 ms interval, and disabling and re-enabling the timer restarts the countdown.
        /// Holding a button for 1.2 s sends commands at about 0, 500, 800 and 1100 ms.
        /// </summary>
        private void timerDriveRepeat_Tick(object sender, EventArgs e) {
            driveLens((int)DrivLensParam);
            timerDriveRepeat.Enabled = false;
            timerDriveRepeat.Interval = 300;
            timerDriveRepeat.Enabled = true;
        }

        /// <summary>
        /// A mouse release ends the repeat; key events drive only once and never start this timer.
        /// </summary>
        private void btnDriveLensRepeatOff(object sender, MouseEventArgs e) {
            timerDriveRepeat.Enabled = false;
        }

        /// <summary>
        /// Drives one step at once, then arms the repeat timer with a longer first delay of 500 ms.
        /// </summary>
        private void btnDriveLensMouseDown(object sender, MouseEventArgs e) {
            btnDriveLens(sender, e);
            timerDriveRepeat.Enabled = false;
            timerDriveRepeat.Interval = 500;
            timerDriveRepeat.Enabled = true;
        }

        /// <summary>
        /// Encodes the button as a drive command: near steps send the plain step number 1 to 3, and
        /// far steps set bit 0x8000, so btnFar2 gives 0x8002 (32770). A sender that is none of the
        /// six buttons leaves DrivLensParam unchanged.
        /// </summary>
        private void btnDriveLens(object sender, EventArgs e) {
            if (sender == btnNear3) {
                DrivLensParam = 3;
            }
            if (sender == btnNear2) {
                DrivLensParam = 2;
            }
            if (sender == btnNear1) {
                DrivLensParam = 1;
            }
            if (sender == btnFar3) {
                DrivLensParam = 0x8003;
            }
            if (sender == btnFar2) {
                DrivLensParam = 0x8002;
            }
            if (sender == btnFar1) {
                DrivLensParam = 0x8001;
            }

            driveLens((int)DrivLensParam);
        }

        private void btnDriveLensKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return) {
                btnDriveLens(sender, e);
            }
        }

        /// <summary>
        /// Sends one EvfDriveLens command through the controller; it is public, so other code can
        /// drive the lens with the same encoding.
        /// </summary>
        public void driveLens(int param) {
            cameraController.actionPerformed("SendEvfCommand", new SendCommandEventArgs((uint)PropertyID.EvfDriveLens, param));
        }

        /// <summary>
        /// Maps the chosen display string back to an AF mode code and asks the controller to set
        /// EvfAFMode. The value 0xffffffff marks no match, and in that case nothing is sent.
        /// </summary>
        private void comboBoxLvAFMode_SelectionChangeCommitted(object sender, EventArgs e) {
            if (cameraController != null) {
                uint param = 0xffffffff;
                string strValue = comboBoxLvAFMode.SelectedItem.ToString();
                if (strValue == StringTable.STR_EVF_AFMODE_QUICK) {
                    param = (uint)EDSDK.EdsLvAFMode.Quick;
                } else if (strValue == StringTable.STR_EVF_AFMODE_LIVE) {
                    param = (uint)EDSDK.EdsLvAFMode.Live;
                } else if (strValue == StringTable.STR_EVF_AFMODE_LIVE_FACE) {
                    param = (uint)EDSDK.EdsLvAFMode.LiveFace;
                }

                if (param != 0xffffffff) {
                    cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)PropertyID.EvfAFMode, 0, sizeof(int), param));
                }
            }

        }

        /// <summary>
        /// Writes the chosen frame type into the current focus info and sends the whole structure
        /// back. For Auto, every valid point is marked selected; for any other type, all points are
        /// deselected. For example, points with valid values 1, 0, 1 become selected 1, 0, 1 under
        /// Auto and 0, 0, 0 under Manual.
        /// </summary>
        private void comboAfFrameSelect_SelectionChangeCommitted(object sender, System.EventArgs e) {
            if (cameraController != null) {
                string strValue = comboAfFrameSelect.SelectedItem.ToString();
                EDSDK.EdsFocusInfo info = cameraController.CameraModel.QuickAfFocusInfo;

                if (strValue == StringTable.STR_AFPOINT_MANUAL) {
                    info.executeMode = (uint)(AfFrameExecMode.MANUAL);
                } else if (strValue == StringTable.STR_AFPOINT_AUTO) {
                    info.executeMode = (uint)(AfFrameExecMode.AUTO);
                } else if (strValue == StringTable.STR_AFPOINT_SPOT) {
                    info.executeMode = (uint)(AfFrameExecMode.SPOT);
                } else if (strValue == StringTable.STR_AFPOINT_ZONE) {
                    info.executeMode = (uint)(AfFrameExecMode.ZONE);
                } else if (strValue == StringTable.STR_AFPOINT_EXP) {
                    info.executeMode = (uint)(AfFrameExecMode.EXP);
                }

                bool selected = strValue == StringTable.STR_AFPOINT_AUTO;
                for (int i = 0; i < (int)(info.pointNumber); i++) {
                    info.focusPoint[i].selected = (uint)(selected ? info.focusPoint[i].valid : 0);
                }

                // Marshal.SizeOf gives the byte size of the native layout, which is passed along
                // with the data for the property set.
                cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)PropertyID.FocusInfo, 0, Marshal.SizeOf(info), info), null);
            }
        }

        /// <summary>
        /// Starts AF unless AF is already on or the UI is locked, and switches depth-of-field
        /// preview off first. Any pending delayed AF-off is cancelled. In Quick mode a 10 s safety
        /// timer is started, which turns AF off if no result has stopped the timer by then.
        /// </summary>
        private void btnAfON_Click(object sender, EventArgs e) {
            if (cameraController.CameraModel.IsAFOn) return;

            if (cameraController != null) {

                if (cameraController.CameraModel.UILockCount > 0)
                    return;

                // stop depth of field preview
                if (cameraController.CameraModel.EvfDepthOfFieldPreview != 0) {
                    cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)PropertyID.DepthOfFieldPreview, 0, sizeof(int), 0));
                }

                cameraController.actionPerformed("AFOn", EventArgs.Empty, null);
                // Stopping the timer here keeps an AF-off scheduled by an earlier pass from
                // cutting this new pass short.
                timerAfOff.Stop();

                if (cameraController.CameraModel.EvfAFMode == (uint)EDSDK.EdsLvAFMode.Quick) {
                    // Safety timer to turn AF off when no AF result arrives.
                    if (SafetyAfOffTimer == null) {
                        SafetyAfOffTimer = new System.Windows.Forms.Timer();
                        this.SafetyAfOffTimer.Tick += new System.EventHandler(this.timerAfOff_Tick);
                    }
                    SafetyAfOffTimer.Stop();
                    SafetyAfOffTimer.Interval = 10 * 1000;
                    SafetyAfOffTimer.Start();
                }
            }
        }

#pragma warning disable 0219
        /// <summary>
        /// Refreshes the button states on the UI thread when an AF-on request completes, re-posting
        /// itself first if it is called from another thread.
        /// </summary>
        private void AFOnCallback(IAsyncResult ar) {
            if (this.InvokeRequired) {
                AsyncCallback handler = new AsyncCallback(AFOnCallback);
                this.BeginInvoke(handler, new object[] { ar });
                return;
            }

            uint afMode = System.Convert.ToUInt32(ar.AsyncState);
            updateButtonStatus();
        }
#pragma warning restore 0219

        /// <summary>
        /// Sends AFOff only when AF is on, then calls AutoAfOff, which starts the 3 s timer only if
        /// the model still reports AF on. Button states are refreshed in every case, so a timer
        /// tick after AF has already stopped only refreshes the UI.
        /// </summary>
        private void btnAfOFF_Click(object sender, EventArgs e) {
            if (cameraController != null && cameraController.CameraModel.IsAFOn) {
                cameraController.actionPerformed("AFOff", EventArgs.Empty, null);
                AutoAfOff();
            }
            updateButtonStatus();
        }

        /// <summary>
        /// AF On
        /// </summary>
        public void AfOn() {
            // Goes through the button, so btnAfON_Click applies the same checks as for a user
            // click.
            btnAfON.PerformClick();
        }

        /// <summary>
        /// AF Off
        /// </summary>
        public void AfOff() {
            if (cameraController.CameraModel.IsAFOn) {
                btnAfOFF_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// AF off after 3000 msec.
        /// </summary>
        public void AutoAfOff() {
            // A running timer is not restarted, so repeated calls do not push the shut-off later;
            // the 3000 ms interval replaces the 500 ms set in the designer.
            if (cameraController.CameraModel.IsAFOn && !timerAfOff.Enabled) {
                timerAfOff.Interval = 3000;
                timerAfOff.Start();
            }
        }

        /// <summary>
        /// Handles ticks of both timerAfOff and SafetyAfOffTimer. Neither timer is stopped here, so
        /// each keeps firing at its interval until afOnResult reports AF off.
        /// </summary>
        private void timerAfOff_Tick(object sender, EventArgs e) {
            btnAfOFF_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Applies the camera's AF result, where a non-zero Param means AF is on. The two toggles
        /// are set to match, and when AF is off both shut-off timers are stopped so they do not
        /// fire for a finished pass.
        /// </summary>
        private void afOnResult(object sender, VirtualCameraEventArgs e) {
            if (this.InvokeRequired) {
                VirtualCameraEventHandler handler = new VirtualCameraEventHandler(afOnResult);
                this.BeginInvoke(handler, new object[] { sender, e });
                return;
            }

            bool b = (e.Param != 0);
            btnAfOFF.Checked = !b;
            btnAfON.Checked = b;

            if (!b) {
                timerAfOff.Stop();
                if (SafetyAfOffTimer != null) {
                    SafetyAfOffTimer.Stop();
                }
            }

            updateButtonStatus();
        }
    }
}
