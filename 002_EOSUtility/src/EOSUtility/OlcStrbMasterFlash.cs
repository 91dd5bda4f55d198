/*
 * Shows whether the master flash fires as one of two pictures and lets a click change it.
 * Base-class events bring a new value or value list; updateValue and updateList move to the UI
 * thread, store it and repaint, and OnPaint draws through the OLC window. showSettingDialog seeds
 * a dialog from the stored list and value, and writes the pick back and uploads the strobo setting
 * only when it differs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// Whether the master flash fires (0: no, 1: yes) shown by its picture; a click opens
    /// SetOlcStrbMasterFlash.
    /// </summary>
    internal class OlcStrbMasterFlash : OlcStrbItem
    {
        private OLCWindow<int> olc = new OLCWindow<int>();
        private PropertyList<int> propertyList = new PropertyList<int>();

        public OlcStrbMasterFlash()
        {
            this.Size = new Size(70, 32);
            // Passes this item's status changes on to the OLC window, whose pictures are
            // registered per status below.
            this.StatusChanged += new EventHandler(olc.StatusChanged);
            olc.addChildLocation(new Point(0, 0));
            olc.setOlcSize(this.Size);
            // The pictures of values 0 and 1 for the Normal, MouseOver, Focused and Disable states.
            Image[][] images = {
                new Image[] { StroboResource.EU_SET_MASTER_FLASH_OFF_N, StroboResource.EU_SET_MASTER_FLASH_OFF_R, StroboResource.EU_SET_MASTER_FLASH_OFF_C, StroboResource.EU_SET_MASTER_FLASH_OFF_N },
                new Image[] { StroboResource.EU_SET_MASTER_FLASH_ON_N, StroboResource.EU_SET_MASTER_FLASH_ON_R, StroboResource.EU_SET_MASTER_FLASH_ON_C, StroboResource.EU_SET_MASTER_FLASH_ON_N } };
            OLCItem.ItemStatus[] states = { OLCItem.ItemStatus.Normal, OLCItem.ItemStatus.MouseOver, OLCItem.ItemStatus.Focused, OLCItem.ItemStatus.Disable };
            // The row index is the property value: row 0 is registered as value 0 (off) and row 1
            // as value 1. The Disable column reuses each row's Normal picture.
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
                // Events may arrive off the UI thread. BeginInvoke reposts the same call with the
                // same arguments, and on the UI thread InvokeRequired is false.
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

                List<int> list = new List<int>();
                // Copies the first NumElements entries of PropDesc. For example, NumElements 2
                // gives [PropDesc[0], PropDesc[1]].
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
            using (SetOlcStrbMasterFlash dialog = new SetOlcStrbMasterFlash())
            {
                dialog.SetAvailableList(propertyList.AvailableList);
                // currentValue was set by the base class's propertyChanged, and the pick is
                // compared with it below.
                dialog.CurrentValue = this.CurrentValue;
                // The dialog opens over this control.
                Point point = this.Parent.PointToScreen(new Point(this.Left, this.Top));
                dialog.Left = point.X;
                dialog.Top = point.Y;

                dialog.ShowDialog(this.ParentForm);

                if (dialog.CurrentValue != currentValue)
                {
                    // The value is cast to byte, which keeps only its low 8 bits. stroboController
                    // must already have been given through setStroboController.
                    stroboController.SetProperty(PropertyID, (byte)dialog.CurrentValue);
                    stroboController.UploadStroboSetting();
                }
            }
        }
    }
}
