/*
 * A popup form derived from OLCSetBase that offers two mode codes on bitmap buttons. The caller
 * sets CurrentValue and calls SetAvailableList before showing it, because Load matches
 * CurrentValue against the button Tags that SetAvailableList assigns. On load the matching button
 * is focused and the form is shifted so that this button sits at the form's old position. The
 * mouse wheel moves focus, a mouse down on a button closes the form, and OnClosed writes the
 * active control's Tag back to CurrentValue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;

namespace EOSUtility
{
    public partial class SetOlcStrbETTLII : OLCSetBase
    {
        /// <summary>
        /// CurrentValue is the input before the form is shown and the result after it closes,
        /// because OnClosed overwrites it.
        /// </summary>
        public int CurrentValue
        {
            get { return currentValue; }
            set { currentValue = value; }
        }

        public Font TextFont
        {
            set
            {
                foreach (CustomControl.BitmapButton button in this.buttons)
                {
                    button.Font = value;
                }
            }
        }

        public TextRenderingHint TextRendering
        {
            set
            {
                foreach (CustomControl.BitmapButton button in this.buttons)
                {
                    button.TextRendering = value;
                }
            }
        }

        public SetOlcStrbETTLII()
        {
            InitializeComponent();

            // The array order sets the position mapping used by SetAvailableList: desc[0] goes to
            // btnMode0 and desc[1] goes to btnMode1.
            this.buttons = new CustomControl.BitmapButton[]
            {
                btnMode0,
                btnMode1,
            };

        
            // Keys are mode codes. Each array holds the normal, mouse-over and focused images in
            // that order, as SetAvailableList reads them. Both codes use the same images.
            images = new Dictionary<uint, Image[]>();

            uint i;

            //Average
            i = 1;
            images.Add(i, new Image[] {
                StroboResource.EU_SET_ETTLII_N,
                StroboResource.EU_SET_ETTLII_R,
                StroboResource.EU_SET_ETTLII_C, 
            });

            //Evaluative
            i = 0;
            images.Add(i, new Image[] { 
                StroboResource.EU_SET_ETTLII_N, 
                StroboResource.EU_SET_ETTLII_R, 
                StroboResource.EU_SET_ETTLII_C,
            });
        }

        int currentValue;
        CustomControl.BitmapButton[] buttons;
        Dictionary<uint, Image[]> images;

        private void SetOlcStrbETTLII_Load(object sender, EventArgs e)
        {
            foreach (CustomControl.BitmapButton button in this.buttons)
            {
                if (button.Tag != null)
                {
                    // Buttons hidden by SetAvailableList have a null Tag and are skipped.
                    if (this.currentValue == (int)button.Tag)
                    {
                        // For example, a form at (300, 200) with btnMode1 at (122, 49) moves to
                        // (178, 151), which puts the button where the form's corner was.
                        this.Location = new Point(this.Location.X - button.Location.X, this.Location.Y - button.Location.Y);
                        this.ActiveControl = button;
                    }
                }
            }

            if (IsContainsMousePoint)
            {
                timer.Enabled = true;
            }
        }

        /// <summary>
        /// Entries beyond the button count are ignored, and buttons without an entry are cleared
        /// and hidden. A code with no image set is skipped and that button keeps its earlier state.
        /// For example, desc {1} shows btnMode0 as Average and hides btnMode1.
        /// </summary>
        public void SetAvailableList(List<int> desc)
        {
            for (int i = 0; i < this.buttons.Length; i++)
            {
                if (i < desc.Count)
                {
                    uint val = (uint)desc[i];


                    if (!images.ContainsKey(val))
                    {
                        continue;
                    }

                    Image[] imgs = images[val];
                    this.buttons[i].ImageNormal = imgs[0];
                    this.buttons[i].ImageMouseOver = imgs[1];
                    this.buttons[i].ImageFocused = imgs[2];
                    this.buttons[i].Tag = (Int32)val;
                    this.buttons[i].Visible = true;

                    // Only codes 0 and 1 reach this switch, because the ContainsKey check above
                    // filters out any other code.
                    switch ((Int32)this.buttons[i].Tag)
                    {
                        case (0x0): this.buttons[i].Text = StringTable.STR_FLASH_ETTLII_EVALUATIVE; break;
                        case (0x1): this.buttons[i].Text = StringTable.STR_FLASH_ETTLII_AVERAGE; break;
                        default: break;
                    }
                }
                else
                {
                    this.buttons[i].ImageNormal = null;
                    this.buttons[i].ImageMouseOver = null;
                    this.buttons[i].ImageFocused = null;
                    this.buttons[i].Tag = null;
                    this.buttons[i].Visible = false;
                }
            }
        }

        protected void mouseDown(object sender, MouseEventArgs e)
        {
            // The chosen value comes from whichever control is active at closing time, read in
            // OnClosed.
            this.Close();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A negative delta (wheel down) moves focus forward and a positive one moves it
            // backward, wrapping at either end.
            this.SelectNextControl(this.ActiveControl, e.Delta < 0, true, true, true);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            if (this.ActiveControl != null)
            {
                // The Tag is unboxed as the Int32 stored by SetAvailableList.
                this.CurrentValue = (Int32)this.ActiveControl.Tag;
            }
        }

        private void titlePaint(object sender, PaintEventArgs e)
        {
            SizeF f = SizeF.Empty;
            Int32 x = 3;
            String str = StringTable.STR_FLASH_ETTL_II;

            using (Font font = new Font(Control.DefaultFont.FontFamily, 12f))
            {
                f = e.Graphics.MeasureString(str, font);
                e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                // The text is centred vertically in a 22-pixel band that starts 6 pixels down; for
                // example, a height of 19 gives y = 6 + 1.5, which truncates to 7.
                e.Graphics.DrawString(str, font, new SolidBrush(Color.FromArgb(0x22, 0x22, 0x22)), new Point(x, (int)(6f + (22f - f.Height) / 2f)));
                x += (int)f.Width;
            }
        }
    }
}
