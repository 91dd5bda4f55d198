/*
 * Binds an exposure compensation control to a camera model. setCameraController subscribes to the
 * model's value and descriptor change events, then builds either a step-2 or a step-3 display
 * depending on the model. Camera events may arrive off the UI thread, so each handler re-posts
 * itself through BeginInvoke before touching olc or propertyList. Descriptor events refill the
 * list of allowed values, value events move the current value, and prev, next, first and last step
 * through propertyList and send the chosen value to the controller as a "setproperty" action.
 */
using EDSDKLib;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace EOSUtility
{
    partial class OLCExposureCompensationStep3 : OLCItem
    {
        /// <summary>
        /// Draws the current value; OnPaint skips drawing while it is null.
        /// </summary>
        private OLCWindow<uint> olc;

        /// <summary>
        /// Holds the allowed values and the current position that the navigation and can* methods
        /// rely on.
        /// </summary>
        private PropertyList<uint> propertyList;


        /// <summary>
        /// Stays null until setCameraController runs, and the navigation methods return early while
        /// it is null.
        /// </summary>
        private CameraController cameraController;



        public void setCameraController(CameraController cameraController)
        {
            // The events are subscribed before the step-2 or step-3 build, so a handler could fire
            // while that build is still pending.
            this.cameraController = cameraController;
            cameraController.CameraModel.PropertyChanged
                += new PropertyChangedEventHandler(updateValue);
            cameraController.CameraModel.PropertyDescChanged
                += new PropertyDescChangedEventHandler(updateList);

            if (cameraController.CameraModel.IsExposureComp2Step)
            {
                createExposureCompStep2();
            }
            else
            {

                createExposureCompStep3();
            }
        }
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == EDSDK.PropID_ExposureCompensation)
            {
                // Queues the same handler with the same arguments on the UI thread and returns, so
                // the update happens asynchronously after the camera thread moves on.
                if (this.InvokeRequired)
                {
                    PropertyChangedEventHandler d = new PropertyChangedEventHandler(updateValue);
                    this.BeginInvoke(d, new object[] { sender, e });
                    return;
                }
                // Both the display and the list take the camera's reported value, which overwrites
                // any value set locally by prev or next.
                this.olc.CurrentValue=(uint)e.Data;
                propertyList.CurrentValue = (uint)e.Data;
                updateButton();
                Invalidate();
            }

            else if (e.PropertyID == EDSDK.PropID_AEMode)
            {
                if (this.InvokeRequired)
                {
                    PropertyChangedEventHandler d = new PropertyChangedEventHandler(updateValue);
                    this.BeginInvoke(d, new object[] { sender, e });
                    return;
                }
                uint aeMode = (uint)e.Data;
                update(aeMode);
                Invalidate();
            }
            else if (e.PropertyID == EDSDK.PropID_Evf_OutputDevice)
            {
                if (this.InvokeRequired)
                {
                    PropertyChangedEventHandler d = new PropertyChangedEventHandler(updateValue);
                    this.BeginInvoke(d, new object[] { sender, e });
                    return;
                }
                // This event's data is not an AE mode, so visibility is re-evaluated with the mode
                // already stored on the model.
                update(((CameraModel)sender).AEMode);
                Invalidate();
            }
            else if (e.PropertyID == 1299u)
            {
                if (this.InvokeRequired)
                {
                    PropertyChangedEventHandler d = new PropertyChangedEventHandler(updateValue);
                    this.BeginInvoke(d, new object[] { sender, e });
                    return;
                }
                // Handled the same way as the output device change: re-evaluate visibility from
                // the model's stored AE mode.
                update(((CameraModel)sender).AEMode);
                Invalidate();
            }
        }

        private void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            if (e.PropertyID == EDSDK.PropID_ExposureCompensation)
            {
                if (this.InvokeRequired)
                {

                    PropertyDescChangedEventHandler d = new PropertyDescChangedEventHandler(updateList);
                    this.BeginInvoke(d, new object[] { sender, e });
                    return;
                }


                List<uint> valueList = new List<uint>();
                // Copies only the first NumElements entries of PropDesc, cast to uint, so any
                // entries beyond the count are ignored.
                for (int i = 0; i < e.PropertyDesc.NumElements; i++)
                {
                    valueList.Add((uint)e.PropertyDesc.PropDesc[i]);
                }

                propertyList.AvailableList = valueList;
                // After a new list arrives, enablement and visibility are recomputed, so an empty
                // list disables the control.
                update(((CameraModel)sender).AEMode);
                updateButton();
                Invalidate();
            }
        }
        /// <summary>
        /// Enables the control only when the allowed list is non-empty. It shows the control when
        /// the live view condition holds (EvfViewType 2, a nonzero output device and ImageMode
        /// off), or when aeMode is none of the listed codes. For example, aeMode 3 with EvfViewType
        /// 1 hides it, while aeMode 1 shows it whatever the view settings are.
        /// </summary>
        private void update(uint aeMode)
        {
            try
            {
                if (propertyList.AvailableList == null || propertyList.AvailableList.Count == 0)
                {
                    Enabled = false;
                }
                else
                {
                    Enabled = true;
                }
                Visible=(((cameraController.CameraModel.EvfViewType ==
                    2u
                    && cameraController.CameraModel.EvfOutputDevice != 0)
                    && !cameraController.CameraModel.ImageMode)
                    || (aeMode != 3u
                    && aeMode != 4u
                    && aeMode != 9u
                    && aeMode != 10u
                    && aeMode != 11u
                    && aeMode != 12u
                    && aeMode != 13u
                    && aeMode != 14u
                    && aeMode != 15u
                    && aeMode != 19u));
            }
            catch
            {
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first so that olc draws on top of it.
            base.OnPaint(e);
            if (olc != null)
            {
                olc.OnPaint(this, e);
            }
        }

        public override void prev()
        {
            if (cameraController == null)
            {
                return;
            }
            // The display is updated before the camera confirms the value, and the camera's later
            // PropertyChanged event then sets the final value.
            uint value = propertyList.prev();
            this.olc.CurrentValue = value;
            Invalidate();
            cameraController.actionPerformed(
                "setproperty",
                new PropertyChangedEventArgs(
                    EDSDK.PropID_ExposureCompensation, 0,
                    4, value));
            updateButton();
        }
        public override void next()
        {
            if (cameraController == null)
            {
                return;
            }
            uint value= propertyList.next();
            this.olc.CurrentValue = value;
            Invalidate();
            cameraController.actionPerformed(
                "setproperty",
                new PropertyChangedEventArgs(
                    EDSDK.PropID_ExposureCompensation, 0,
                    4, value));
            updateButton();
        }
        public override void first()
        {
            if (cameraController == null)
            {
                return;
            }
            uint value = propertyList.first();
            this.olc.CurrentValue = value;
            Invalidate();
            cameraController.actionPerformed(
                "setproperty",
                new PropertyChangedEventArgs(
                    EDSDK.PropID_ExposureCompensation, 0,
                    4, value));
            updateButton();
        }
        public override void last()
        {
            if (cameraController == null)
            {
                return;
            }
            uint value = propertyList.last();
            this.olc.CurrentValue = value;
            Invalidate();
            cameraController.actionPerformed(
                "setproperty",
                new PropertyChangedEventArgs(
                    EDSDK.PropID_ExposureCompensation, 0,
                    4, value));
            updateButton();
        }

        /// <summary>
        /// Each can* method reports the list's own position check, so button state follows
        /// propertyList rather than the camera.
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

        public override void showSettingDialog()
        {
            using (OLCSetExposureCompStep3 form = new OLCSetExposureCompStep3())
            {
                form.SetCameraController(cameraController);
                // Left and Top are relative to the parent, so they are converted through Parent to
                // place the dialog over this control on screen. The using block disposes the
                // dialog after the modal call returns.
                Point p = this.Parent.PointToScreen(new Point(Left, Top));
                form.Left = p.X;
                form.Top = p.Y;
                form.ShowDialog();
            }
        }
    }
}
