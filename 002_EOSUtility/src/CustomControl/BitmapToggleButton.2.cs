/*
 * Turns the bitmap button into a two-state toggle that keeps two sets of images, one for the on
 * state and one for the off state, each with normal, focused and mouse-over variants. Whenever the
 * state or any of the six images changes, update copies the matching set into the base button's
 * own image properties and invalidates the control. A click flips the state first when AutoToggle
 * is on, and only then raises Click.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CustomControl
{
    public class BitmapToggleButton : BitmapButton
    {
        /// <summary>
        /// Defaults to true, so a plain click flips Checked without any handler code.
        /// </summary>
        private bool autoToggle = true; //自動でトグルを動かす

        /// <summary>
        /// These base images are hidden from the designer because update overwrites them from the
        /// checked or unchecked set. ImageClicked is never swapped, so both states share it.
        /// </summary>
        [Browsable(false)]
        public new Image ImageNormal { get => base.ImageNormal; set => base.ImageNormal = value; }
        [Browsable(false)]
        public new Image ImageMouseOver { get => base.ImageMouseOver; set => base.ImageMouseOver = value; }
        [Browsable(false)]
        public new Image ImageFocused { get => base.ImageFocused; set => base.ImageFocused = value; }
        [Browsable(false)]
        public new Image ImageClicked { get => base.ImageClicked; set => base.ImageClicked = value; }

        private Image imageNormalChecked;
        [Browsable(true), Category("Appearance"), RefreshProperties(RefreshProperties.Repaint), Description("トグルON 通常状態のイメージを設定します")]
        public Image ImageNormalChecked
        {
            set
            {
                // Setting an image reapplies the current state's set. Changing an unchecked image
                // while Checked is true leaves the display unchanged until the state flips.
                this.imageNormalChecked = value;
                this.update(check);
            }
            get => this.imageNormalChecked;
        }

        private Image imageFocusedChecked;
        [Browsable(true), Category("Appearance"), RefreshProperties(RefreshProperties.Repaint), Description("トグルON フォーカス状態のイメージを設定します")]
        public Image ImageFocusedChecked
        {
            set
            {
                this.imageFocusedChecked = value;
                this.update(check);
            }
            get => this.imageFocusedChecked;
        }

        private Image imageMouseOverChecked;
        [Browsable(true), Category("Appearance"), RefreshProperties(RefreshProperties.Repaint), Description("トグルON マウスオーバ状態のイメージを設定します")]
        public Image ImageMouseOverChecked
        {
            set
            {
                this.imageMouseOverChecked = value;
                this.update(check);
            }
            get => this.imageMouseOverChecked;
        }

        private Image imageNormalUnChecked;
        [Browsable(true), Category("Appearance"), RefreshProperties(RefreshProperties.Repaint), Description("トグルOFF 通常状態のイメージを設定します")]
        public Image ImageNormalUnChecked
        {
            set
            {
                this.imageNormalUnChecked = value;
                this.update(check);
            }
            get => this.imageNormalUnChecked;
        }

        private Image imageFocusedUnChecked;
        [Browsable(true), Category("Appearance"), RefreshProperties(RefreshProperties.Repaint), Description("トグルOFF フォーカス状態のイメージを設定します")]
        public Image ImageFocusedUnChecked
        {
            set
            {
                this.imageFocusedUnChecked = value;
                this.update(check);
            }
            get => this.imageFocusedUnChecked;
        }

        private Image imageMouseOverUnChecked;
        [Browsable(true), Category("Appearance"), RefreshProperties(RefreshProperties.Repaint), Description("トグルOFF マウスオーバ状態のイメージを設定します")]
        public Image ImageMouseOverUnChecked
        {
            set
            {
                this.imageMouseOverUnChecked = value;
                this.update(check);
            }
            get => this.imageMouseOverUnChecked;
        }

        /// <summary>
        /// Starts false, so a new button shows the unchecked images once they are set.
        /// </summary>
        private bool check;
        [Browsable(true), Category("Appearance"), RefreshProperties(RefreshProperties.Repaint), Description("トグル状態設定します")]
        public bool Checked { get => this.check; set { this.check = value; this.update(value); } }

        [Browsable(true), Category("Appearance"), RefreshProperties(RefreshProperties.Repaint), Description("トグルを自動的にOn/Offさせます")]
        public bool AutoToggle { get => this.autoToggle; set { this.autoToggle = value; } }

        /// <summary>
        /// 見た目の更新
        /// </summary>
        private void update(bool ch)
        {
            // For example, with ch true the three checked images replace the base normal,
            // mouse-over and focused images.
            if(ch)
            {
                this.ImageNormal = this.ImageNormalChecked;
                this.ImageMouseOver = this.ImageMouseOverChecked;
                this.ImageFocused = this.ImageFocusedChecked;
            }
            else
            {
                this.ImageNormal = this.ImageNormalUnChecked;
                this.ImageMouseOver = this.ImageMouseOverUnChecked;
                this.ImageFocused = this.ImageFocusedUnChecked;
            }
            // Schedules a repaint so the new images show even when no other event redraws the
            // button.
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            if (autoToggle)
            {
                // The state flips before base.OnClick runs, so Click handlers already read the new
                // Checked value.
                Checked = !Checked;
                // Refresh repaints at once instead of waiting for the repaint that update queued.
                this.Refresh();
            }
            // When AutoToggle is false the state stays the same here, and a Click handler must set
            // Checked itself.
            base.OnClick(e);
        }
    }
}
