/*
 * Shows the flash's shutter sync as one of three pictures and lets a click change it. When the
 * base class reports a new value or value list for propertyID, updateValue and updateList switch
 * to the UI thread, store it and repaint, and OnPaint draws the picture through the OLC window.
 * showSettingDialog opens the choice dialog seeded with the stored list and current value; only if
 * the pick differs does it set the property and upload the strobo setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// The flash's shutter sync (first curtain, second curtain, high speed) shown by its picture;
    /// a click opens SetOlcStrbShutterSync.
    /// </summary>
    internal class OlcStrbShutterSync : OlcStrbItem
    {
        private OLCWindow<int> olc = new OLCWindow<int>();
        /// <summary>
        /// Holds the last value and allowed list. Only AvailableList is read again, when the dialog
        /// is seeded.
        /// </summary>
        private PropertyList<int> propertyList = new PropertyList<int>();

        public OlcStrbShutterSync()
        {
            this.Size = new Size(70, 32);
            this.StatusChanged += new EventHandler(olc.StatusChanged);
            olc.addChildLocation(new Point(0, 0));
            olc.setOlcSize(this.Size);
            // The pictures of values 0, 1 and 2 for the Normal, MouseOver, Focused and Disable states.
            Image[][] images = {
                new Image[] { StroboResource.EU_SET_SHUTTER_SYNC_1stCURTAIN_N, StroboResource.EU_SET_SHUTTER_SYNC_1stCURTAIN_R, StroboResource.EU_SET_SHUTTER_SYNC_1stCURTAIN_C, StroboResource.EU_SET_SHUTTER_SYNC_1stCURTAIN_D },
                new Image[] { StroboResource.EU_SET_SHUTTER_SYNC_2ndCURTAIN_N, StroboResource.EU_SET_SHUTTER_SYNC_2ndCURTAIN_R, StroboResource.EU_SET_SHUTTER_SYNC_2ndCURTAIN_C, StroboResource.EU_SET_SHUTTER_SYNC_2ndCURTAIN_D },
                new Image[] { StroboResource.EU_SET_SHUTTER_SYNC_HISPEED_N, StroboResource.EU_SET_SHUTTER_SYNC_HISPEED_R, StroboResource.EU_SET_SHUTTER_SYNC_HISPEED_C, StroboResource.EU_SET_SHUTTER_SYNC_HISPEED_D } };
            OLCItem.ItemStatus[] states = { OLCItem.ItemStatus.Normal, OLCItem.ItemStatus.MouseOver, OLCItem.ItemStatus.Focused, OLCItem.ItemStatus.Disable };
            // The row index is the property value: 0 is first curtain, 1 is second curtain and 2
            // is high speed, each with its own Disable picture.
            for (int value = 0; value < images.Length; value++)
            {
                for (int state = 0; state < states.Length; state++)
                {
                    olc.add(this, states[state], value, new KeyValuePair<int, Image>(0, images[value][state]));
                }
            }
        }

        protected override void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == propertyID)
            {
                // Handlers may run on another thread. The call is reposted to the control's
                // thread, where it passes this check and updates the fields.
                if (this.InvokeRequired) { this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e }); return; }

                olc.CurrentValue = (int)e.Data;
                propertyList.CurrentValue = (int)e.Data;
                this.Invalidate();
            }
        }

        protected override void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            if (e.PropertyID == propertyID)
            {
                if (this.InvokeRequired) { this.BeginInvoke(new PropertyDescChangedEventHandler(updateList), new object[] { sender, e }); return; }

                // An empty description gives an empty list, and the dialog is then seeded with no
                // values.
                List<int> list = new List<int>();
                for (int index = 0; index < e.PropertyDesc.NumElements; index++) { list.Add(e.PropertyDesc.PropDesc[index]); }
                propertyList.AvailableList = list;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            olc.OnPaint(this, e);
        }

        public override void showSettingDialog()
        {
            using (SetOlcStrbShutterSync dialog = new SetOlcStrbShutterSync())
            {
                dialog.SetAvailableList(propertyList.AvailableList);
                dialog.CurrentValue = this.CurrentValue;
                // The dialog opens over this control.
                Point point = this.Parent.PointToScreen(new Point(this.Left, this.Top));
                dialog.Left = point.X;
                dialog.Top = point.Y;

                // ShowDialog blocks until the dialog closes, so the dialog's CurrentValue below is
                // the user's pick.
                dialog.ShowDialog(this.ParentForm);

                // The pick is compared with the base field currentValue. An unchanged pick sends
                // nothing to the controller and uploads nothing.
                if (dialog.CurrentValue != currentValue)
                {
                    stroboController.SetProperty(PropertyID, (byte)dialog.CurrentValue);
                    stroboController.UploadStroboSetting();
                }
            }
        }
    }
}
