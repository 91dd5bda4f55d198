/*
 * Supplies the event data sent when a thumbnail item changes state, and static drawing helpers for
 * thumbnails. ThumbnailItemUpdateArgs bundles the item index, the kind of change, the control it
 * came from and the affected item, with a flag for keyboard-driven changes. ThumbnailItemHelper
 * keeps an image in a private PictureBox, works out where a zoomed image actually appears inside
 * its PictureBox, and paints a soft drop shadow around a rectangle.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

namespace CustomControl
{
    public class ThumbnailItemUpdateArgs
    {
        private int index;
        private UpdateType type;
        private IThumbnailItem item;
        private Object control;
        /// <summary>
        /// The constructor sets this to false; callers set it afterwards when the change came from
        /// a key press.
        /// </summary>
        private Boolean byKeybord;

        /// <summary>
        /// Item is not taken here and stays null until it is assigned through the Item property.
        /// </summary>
        public ThumbnailItemUpdateArgs(int idx, UpdateType tp, Object ctrl)
        {
            index = idx;
            type = tp;
            control = ctrl;
            byKeybord = false;
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public UpdateType Type
        {
            get { return type; }
        }

        public Object Control
        {
            get { return control; }
        }

        public IThumbnailItem Item
        {
            get { return item; }
            set { item = value; }
        }

        public Boolean ByKeybord
        {
            get { return byKeybord; }
            set { byKeybord = value; }
        }

        public enum UpdateType
        {
            Select,
            NonSelect,
            SelectClear,
            EnterKey,
            SpaceKey,
            DeleteKey,
            SelectAll,
            RightButtonClick,
            DoubleClick,
            Focus
        }
    }

    public class ThumbnailItemHelper
    {
        /// <summary>
        /// Reads and writes go straight to the private PictureBox, so the image is stored only
        /// there.
        /// </summary>
        public Image Image
        {
            get
            {
                return pictureBox.Image;
            }
            set
            {
                pictureBox.Image = value;
            }
        }

        public Control ToolTipArea
        {
            get { return null; }
        }

        public String FileIndex
        {
            get { return ""; }
            set { }
        }

        public String LabelNmae
        {
            get { return ""; }
            set { }
        }

        public Boolean Check
        {
            get { return false; }
            set { }
        }

        private PictureBox pictureBox = new PictureBox();

        private Boolean selected;

        public Boolean Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public int Index
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Returns the area the image fills only when ctrl's exact type is PictureBox (GetType is
        /// compared, so subclasses fall through), it is in Zoom mode and it has an image; otherwise
        /// it returns the control's DisplayRectangle.
        /// </summary>
        public static Rectangle GetControlRectangle(Control ctrl)
        {
            Rectangle rectangle;

            if ((ctrl.GetType() == typeof(PictureBox)) && (((PictureBox)ctrl).SizeMode == PictureBoxSizeMode.Zoom) && ((PictureBox)ctrl).Image != null)
            {

                PictureBox pictureBox = (PictureBox)ctrl;
                // Scales the image's longest side to the box's longest side. Example: a 400x200
                // image in a 100x80 box gives scale 100/400 = 0.25 and a 100x50 rectangle, offset
                // 0 across and 15 down from the box's Location, so the result is in the parent's
                // coordinates.
                int width = Math.Max(pictureBox.Image.Size.Height, pictureBox.Image.Size.Width);
                int height = Math.Max(pictureBox.Height, pictureBox.Width);
                float scale = (float)height / (float)width;
                int rect_width = (int)(pictureBox.Image.Size.Width * scale);
                int rect_height = (int)(pictureBox.Image.Size.Height * scale);
                rectangle = new Rectangle(pictureBox.Location.X + (pictureBox.Width - rect_width) / 2, pictureBox.Location.Y + (pictureBox.Height - rect_height) / 2, rect_width, rect_height);
            }
            else
            {
                rectangle = ctrl.DisplayRectangle;
            }
            return rectangle;
        }

        public static void DrawShadow(PaintEventArgs pe, Rectangle rect)
        {
            // w is the shadow depth in pixels and a is the starting alpha of the solid strips.
            int w = 3;
            int a = 80;

            using (Brush brush = new SolidBrush(Color.FromArgb(a, 0, 0, 0)))
            {
                // The solid strips run down the right edge and along the bottom, each starting w
                // pixels in from the corner, so the top-right and bottom-left corners are left for
                // the fading lines.
                pe.Graphics.FillRectangle(brush, rect.Right, rect.Top + w, w, rect.Height - w);
                pe.Graphics.FillRectangle(brush, rect.Left + w, rect.Bottom, rect.Width, w);
                for (int i = 0; i < 4; i++)
                {
                    // Integer 3/5 fading takes alpha from 80 to 48, 28, 16 and 9, giving four
                    // one-pixel lines that soften the outer edges and the two open corners.
                    a = a * 3 / 5;
                    using (Pen pen = new Pen(Color.FromArgb(a, 0, 0, 0), 1))
                    {
                        pe.Graphics.DrawLine(pen, new Point(rect.Right + w + i, rect.Top + w), new Point(rect.Right + w + i, rect.Bottom + w));
                        pe.Graphics.DrawLine(pen, new Point(rect.Right, rect.Top + w - i - 1), new Point(rect.Right + w, rect.Top + w - i - 1));
                        
                        pe.Graphics.DrawLine(pen, new Point(rect.Left + w, rect.Bottom + w + i), new Point(rect.Right + w - 1, rect.Bottom + w + i));
                        pe.Graphics.DrawLine(pen, new Point(rect.Left + w - i - 1, rect.Bottom), new Point(rect.Left + w - i - 1, rect.Bottom + w));
                    }
                }
            }
        }
    }
}
