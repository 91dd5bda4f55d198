/*
 * Contract for one thumbnail item: its image and label, selection and focus flags, position and
 * size, click handling, disposal, and a ThumbnailItemUpdate event raised through
 * ThumbnailItemUpdateEventHandler with ThumbnailItemUpdateArgs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustomControl {
    public interface IThumbnailItem {

        event ThumbnailItemUpdateEventHandler ThumbnailItemUpdate;

        Image Image { set; get; }

        void SetImageSize(int size);

        Control GetControl(string name);

        Control ToolTipArea { get; }

        string LabelName { set; get; }

        bool Selected { set; get; }

        bool ItemFocused { set; get; }

        void Dispose();

        Point Location { set; get; }
        Size Size { set; get; }

        void OnClicked(MouseEventArgs e);

    }
}
