/*
 * Draws a strobe flash-output selector as a strip of 22 points over one bar image. An OLCWindow
 * holds the images for each status and value and does the painting. Handlers for property changes
 * and list changes are filtered by propertyID and moved to the UI thread. They keep the current
 * value in both the OLCWindow and propertyList, and store the allowed values. showSettingDialog
 * lets the user pick a value, then sets it on the strobe controller and uploads the setting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using EOSUtility.View.Strobo;

namespace EOSUtility
{
    class OlcStrbOutput : OlcStrbItem
    {
        private OLCWindow<int> olc;
        private PropertyList<int> propertyList;
        private OLCItem.ItemStatus normal = OLCItem.ItemStatus.Normal;
        private OLCItem.ItemStatus mouseOver = OLCItem.ItemStatus.MouseOver;
        private OLCItem.ItemStatus focused = OLCItem.ItemStatus.Focused;
        private OLCItem.ItemStatus disable = OLCItem.ItemStatus.Disable;
        private string title = string.Empty;
        public string Title { get { return title; } set { title = value; } }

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
            components = new System.ComponentModel.Container();
        }

        public OlcStrbOutput()
        {
            Initialize();
        }

        private void Initialize()
        {
            this.Size = new System.Drawing.Size(281, 32);
            propertyList = new PropertyList<int>();
            olc = new OLCWindow<int>();
            olc.Resource = new System.Resources.ResourceManager("EOSUtility.StroboResource", this.GetType().Assembly);
            // Status changes of this control are forwarded so the OLCWindow can choose the image
            // set registered for that status in createOlc.
            this.StatusChanged += new EventHandler(olc.StatusChanged);
            createOlc();
        }

        public override List<int> AvailableList
        {
            get
            {
                return this.propertyList.AvailableList;
            }
        }

        private void createOlc()
        {
            // 외곽틀 생성.
            olc.clearChildLocation();
            // Location 0 belongs to the bar image, which uses key 0 in every add call. The point
            // locations that follow start at index 1.
            olc.addChildLocation(new Point(0, 0));

            Image SL_N = StroboResource.EU_FLASH_POINT_N;
            Image SL_R = StroboResource.EU_FLASH_POINT_R;
            Image SL_C = StroboResource.EU_FLASH_POINT_C;
            Image SL_D = StroboResource.EU_FLASH_POINT_D;

            Image MO_0_N = StroboResource.EU_FLASH_OUTPUT_1_3_N;
            Image MO_0_R = StroboResource.EU_FLASH_OUTPUT_1_3_R;
            Image MO_0_C = StroboResource.EU_FLASH_OUTPUT_1_3_C;
            Image MO_0_D = StroboResource.EU_FLASH_OUTPUT_1_3_D;

            // The setting values are listed in screen order, from left to right. For example, i =
            // 2 gives value 50, drawn at x = 22 + 2 * 11 = 44, y = 23, with marker key 3.
            int[] values = { 56, 53, 50, 48, 45, 42, 40, 37, 34, 32, 29, 26, 24, 21, 18, 16, 13, 10, 8, 5, 2, 0 };

            for (int i = 0; i < values.Length; i++)
            {
                olc.addChildLocation(new Point(22 + i * 11, 23));

                // For each value, the bar (key 0) and the marker are registered under all four
                // statuses. The marker key is i + 1, which matches the location just added.
                olc.add(this, normal, values[i], new KeyValuePair<int, Image>(0, MO_0_N), new KeyValuePair<int, Image>(i + 1, SL_N));
                olc.add(this, mouseOver, values[i], new KeyValuePair<int, Image>(0, MO_0_R), new KeyValuePair<int, Image>(i + 1, SL_R));
                olc.add(this, focused, values[i], new KeyValuePair<int, Image>(0, MO_0_C), new KeyValuePair<int, Image>(i + 1, SL_C));
                olc.add(this, disable, values[i], new KeyValuePair<int, Image>(0, MO_0_D), new KeyValuePair<int, Image>(i + 1, SL_D));
            }
        }

        protected override void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == propertyID)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                }
                else
                {
                    // olc uses this value to choose which marker to draw, and propertyList keeps
                    // it beside the available list. The cast requires Data to hold a boxed int.
                    olc.CurrentValue = (int)e.Data;
                    propertyList.CurrentValue = (int)e.Data;
                    Invalidate();
                }
            }
        }

        protected override void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            if (e.PropertyID == propertyID)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new PropertyDescChangedEventHandler(updateList), new object[] { sender, e });
                }
                else
                {
                    // Only the first NumElements entries of PropDesc are copied. A count of 0
                    // gives an empty list, which update treats as disabled.
                    List<int> list = new List<int>();
                    for (int i = 0; i < e.PropertyDesc.NumElements; i++)
                    {
                        list.Add(e.PropertyDesc.PropDesc[i]);
                    }

                    propertyList.AvailableList = list;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The control is enabled only when at least one value is available. It is hidden for AE
        /// modes 3, 4, 9 through 15 and 19. Any exception is swallowed.
        /// </summary>
        private void update(uint aeMode)
        {
            try
            {
                Enabled = (propertyList.AvailableList != null) && (propertyList.AvailableList.Count != 0);
                Visible = ((aeMode != 3) && (aeMode != 4) && (aeMode != 9) && (aeMode != 10) && (aeMode != 11) && (aeMode != 12) && (aeMode != 13) && (aeMode != 14) && (aeMode != 15) && (aeMode != 19u));
            }
            catch
            {
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (olc != null)
            {
                olc.OnPaint(this, e);
            }
        }

        public override void showSettingDialog()
        {
            using (SetOlcStrbOutput form = new SetOlcStrbOutput())
            {
                form.SetAvailableList(propertyList.AvailableList);
                form.CurrentValue = CurrentValue;
                form.Title = title;
                // Left and Top are relative to the parent, so they are converted through Parent to
                // screen coordinates. This puts the dialog's corner on the control's corner.
                Point location = this.Parent.PointToScreen(new Point(this.Left, this.Top));
                form.Left = location.X;
                form.Top = location.Y;

                form.ShowDialog(this.ParentForm);

                // Nothing is sent unless the value changed. The value is narrowed to a byte, which
                // holds every entry of the values table (0 to 56). It is set first, then
                // UploadStroboSetting is called.
                if (form.CurrentValue != currentValue)
                {
                    stroboController.SetProperty(PropertyID, (byte)form.CurrentValue);
                    stroboController.UploadStroboSetting();
                }
            }
        }
    }
}
