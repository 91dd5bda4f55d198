/*
 * Shows a small popup for choosing one of three flash shutter-sync modes, with one bitmap button
 * per mode tagged 0, 1 and 2. On load, the form shifts so the button matching CurrentValue lands
 * at the form's original location, and that button takes focus. Hovering over a button or focusing
 * it records it in focusControl and repaints the title box, which draws the title and that mode's
 * name. A mouse press on any button closes the form, and OnClosed copies the active button's Tag
 * into CurrentValue. CurrentValue must be set before the form loads, because Load reads it.
 */
namespace EOSUtility
{
    public class SetOlcStrbShutterSync : OLCSetBase
    {
        /// <summary>
        /// Mode tag, 0 to 2. It is read at load to pick the starting button and replaced at close
        /// with the chosen one.
        /// </summary>
        private int currentValue;
        private CustomControl.BitmapButton[] buttons;
        /// <summary>
        /// Button whose mode name the title shows. Null means only the title is drawn.
        /// </summary>
        private System.Windows.Forms.Control focusControl;
        private System.ComponentModel.IContainer components = null;
        private CustomControl.BitmapButton btnMode0;
        private CustomControl.BitmapButton btnMode1;
        private CustomControl.BitmapButton btnMode2;
        private System.Windows.Forms.PictureBox pictureBox1;
        public int CurrentValue
        {
            get
            {
                return currentValue;
            }
            set
            {
                currentValue = value;
            }
        }
        public SetOlcStrbShutterSync()
        {
            InitializeComponent();
            // Array order matches each button's Tag, so index and mode value are the same.
            this.buttons = new CustomControl.BitmapButton[] {
            this.btnMode0,
            this.btnMode1,
            this.btnMode2};
            this.buttons[0].ImageNormal = StroboResource.EU_SET_SHUTTER_SYNC_1stCURTAIN_N;
            this.buttons[0].ImageMouseOver = StroboResource.EU_SET_SHUTTER_SYNC_1stCURTAIN_R;
            this.buttons[0].ImageFocused = StroboResource.EU_SET_SHUTTER_SYNC_1stCURTAIN_C;
            this.buttons[0].ImageDisabled = StroboResource.EU_SET_SHUTTER_SYNC_1stCURTAIN_D;
            // The Tag holds a boxed int that the other methods cast back with (int) to compare and
            // report the mode.
            this.buttons[0].Tag = 0;
            this.buttons[1].ImageNormal = StroboResource.EU_SET_SHUTTER_SYNC_2ndCURTAIN_N;
            this.buttons[1].ImageMouseOver = StroboResource.EU_SET_SHUTTER_SYNC_2ndCURTAIN_R;
            this.buttons[1].ImageFocused = StroboResource.EU_SET_SHUTTER_SYNC_2ndCURTAIN_C;
            this.buttons[1].ImageDisabled = StroboResource.EU_SET_SHUTTER_SYNC_2ndCURTAIN_D;
            this.buttons[1].Tag = 1;
            this.buttons[2].ImageNormal = StroboResource.EU_SET_SHUTTER_SYNC_HISPEED_N;
            this.buttons[2].ImageMouseOver = StroboResource.EU_SET_SHUTTER_SYNC_HISPEED_R;
            this.buttons[2].ImageFocused = StroboResource.EU_SET_SHUTTER_SYNC_HISPEED_C;
            this.buttons[2].ImageDisabled = StroboResource.EU_SET_SHUTTER_SYNC_HISPEED_D;
            this.buttons[2].Tag = 2;
        }
        private void SetOlcStrbShutterSync_Load(object sender, System.EventArgs e)
        {
            foreach (CustomControl.BitmapButton button in this.buttons)
            {
                if ((button.Tag != null) && (this.currentValue == (int)button.Tag))
                {
                    // Offsets the form by the button's position inside it. For example, a form at
                    // (300,200) with button 1 at (81,66) moves to (219,134), putting that button
                    // where the form's corner was requested.
                    this.Location = new System.Drawing.Point(this.Location.X - button.Location.X, this.Location.Y - button.Location.Y);
                    this.ActiveControl = button;
                    this.focusControl = button;
                }
            }
            if (this.IsContainsMousePoint)
            {
                this.timer.Enabled = true;
            }
            foreach (CustomControl.BitmapButton button in this.buttons)
            {
                // Subscribed after load so that focus changes from the keyboard or wheel update
                // the title the same way hovering does.
                button.Enter += new System.EventHandler(this.onEnter);
            }
        }
        public void SetAvailableList(System.Collections.Generic.List<int> desc)
        {
            foreach (CustomControl.BitmapButton button in this.buttons)
            {
                // A button is enabled only if its tag appears in desc, so an empty list disables
                // all three.
                button.Enabled = desc.Contains((int)button.Tag);
            }
        }
        protected void mouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any mouse button closes the popup. The chosen value is taken from ActiveControl in
            // OnClosed, not from sender.
            this.Close();
        }
        private void mouseEnter(object sender, System.EventArgs e)
        {
            this.focusControl = (System.Windows.Forms.Control)sender;
            this.pictureBox1.Invalidate();
        }
        private void mouseLeave(object sender, System.EventArgs e)
        {
            // Clears the mode name on leaving, even if a button still holds focus.
            this.focusControl = null;
            this.pictureBox1.Invalidate();
        }
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A negative Delta (wheel rolled toward the user) moves forward in tab order and
            // wraps, so from btnMode2 it returns to btnMode0.
            this.SelectNextControl(this.ActiveControl, e.Delta < 0, true, true, true);
        }
        private void onEnter(object sender, System.EventArgs e)
        {
            this.focusControl = (System.Windows.Forms.Control)sender;
            this.pictureBox1.Invalidate();
        }
        protected override void OnClosed(System.EventArgs e)
        {
            base.OnClosed(e);
            if (this.ActiveControl != null)
            {
                // If no control is active, CurrentValue keeps the value it had on entry.
                this.CurrentValue = (int)this.ActiveControl.Tag;
            }
        }
        private void titlePaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SizeF titleSize = System.Drawing.SizeF.Empty;
            int indent = 3;
            string title = StringTable.STR_FLASH_SHUTTER_SYNC;
            string target = string.Empty;
            // A tag outside 0 to 2 leaves target as a lone space.
            if ((null != this.focusControl) && (null != this.focusControl.Tag))
            {
                target += " ";
                switch ((int)this.focusControl.Tag)
                {
                    case 0:
                        target += StringTable.STR_FLASH_SYNC_1ST;
                        break;
                    case 1:
                        target += StringTable.STR_FLASH_SYNC_2ND;
                        break;
                    case 2:
                        target += StringTable.STR_FLASH_SYNC_HI_SPEED;
                        break;
                }
            }
            System.Drawing.Font focusFont = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 12);
            try
            {
                titleSize = e.Graphics.MeasureString(title, focusFont);
                System.Drawing.Point pos = new System.Drawing.Point(indent, 6);
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                e.Graphics.DrawString(title, focusFont, new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(34, 34, 34)), pos);
                // The mode name goes on a second line, one measured title height below the first
                // at y = 6.
                pos = new System.Drawing.Point(indent, (int)(6 + titleSize.Height));
                e.Graphics.DrawString(target, focusFont, new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(34, 34, 34)), pos);
            }
            finally
            {
                if (null != focusFont)
                    focusFont.Dispose();
            }
        }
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
            this.btnMode2 = new CustomControl.BitmapButton();
            this.btnMode1 = new CustomControl.BitmapButton();
            this.btnMode0 = new CustomControl.BitmapButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.btnMode2.BackColor = System.Drawing.Color.Gray;
            this.btnMode2.FlatAppearance.BorderSize = 0;
            this.btnMode2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMode2.ForeColor = System.Drawing.Color.Transparent;
            this.btnMode2.Image = null;
            this.btnMode2.ImageClicked = null;
            this.btnMode2.ImageDisabled = null;
            this.btnMode2.ImageFocused = null;
            this.btnMode2.ImageMask = null;
            this.btnMode2.ImageMouseOver = null;
            this.btnMode2.ImageNormal = null;
            this.btnMode2.Location = new System.Drawing.Point(153, 66);
            this.btnMode2.Name = "btnMode2";
            this.btnMode2.Size = new System.Drawing.Size(70, 32);
            this.btnMode2.TabIndex = 2;
            this.btnMode2.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnMode2.TransparentColor = System.Drawing.Color.Empty;
            this.btnMode2.UseVisualStyleBackColor = false;
            this.btnMode2.MouseLeave += new System.EventHandler(this.mouseLeave);
            this.btnMode2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDown);
            this.btnMode2.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.btnMode1.BackColor = System.Drawing.Color.Gray;
            this.btnMode1.FlatAppearance.BorderSize = 0;
            this.btnMode1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMode1.ForeColor = System.Drawing.Color.Transparent;
            this.btnMode1.Image = null;
            this.btnMode1.ImageClicked = null;
            this.btnMode1.ImageDisabled = null;
            this.btnMode1.ImageFocused = null;
            this.btnMode1.ImageMask = null;
            this.btnMode1.ImageMouseOver = null;
            this.btnMode1.ImageNormal = null;
            this.btnMode1.Location = new System.Drawing.Point(81, 66);
            this.btnMode1.Name = "btnMode1";
            this.btnMode1.Size = new System.Drawing.Size(70, 32);
            this.btnMode1.TabIndex = 1;
            this.btnMode1.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnMode1.TransparentColor = System.Drawing.Color.Empty;
            this.btnMode1.UseVisualStyleBackColor = false;
            this.btnMode1.MouseLeave += new System.EventHandler(this.mouseLeave);
            this.btnMode1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDown);
            this.btnMode1.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.btnMode0.BackColor = System.Drawing.Color.Gray;
            this.btnMode0.FlatAppearance.BorderSize = 0;
            this.btnMode0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMode0.ForeColor = System.Drawing.Color.Transparent;
            this.btnMode0.Image = null;
            this.btnMode0.ImageClicked = null;
            this.btnMode0.ImageDisabled = null;
            this.btnMode0.ImageFocused = null;
            this.btnMode0.ImageMask = null;
            this.btnMode0.ImageMouseOver = null;
            this.btnMode0.ImageNormal = null;
            this.btnMode0.Location = new System.Drawing.Point(9, 66);
            this.btnMode0.Name = "btnMode0";
            this.btnMode0.Size = new System.Drawing.Size(70, 32);
            this.btnMode0.TabIndex = 0;
            this.btnMode0.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnMode0.TransparentColor = System.Drawing.Color.Empty;
            this.btnMode0.UseVisualStyleBackColor = false;
            this.btnMode0.MouseLeave += new System.EventHandler(this.mouseLeave);
            this.btnMode0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDown);
            this.btnMode0.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.pictureBox1.BackgroundImage = StroboResource.EU_FLASH_SET_TITLE_SHORT;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(10, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(211, 48);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.titlePaint);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.ClientSize = new System.Drawing.Size(231, 109);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnMode2);
            this.Controls.Add(this.btnMode1);
            this.Controls.Add(this.btnMode0);
            this.DoubleBuffered = true;
            this.Name = "SetOlcStrbShutterSync";
            this.Load += new System.EventHandler(this.SetOlcStrbShutterSync_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
