using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CustomControl;
using Xunit;

public class ControlsTests
{
    static Bitmap Solid(Color c)
    {
        var b = new Bitmap(20, 20);
        using (var g = Graphics.FromImage(b)) g.Clear(c);
        return b;
    }

    // Delivers an event to a control the way the window system would, through its On... method.
    static void Raise(Control c, string method, object args)
    {
        c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new[] { args });
    }

    static int Painted(Control c, int x = 5, int y = 5)
    {
        using (var bmp = new Bitmap(c.Width, c.Height))
        {
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp.GetPixel(x, y).ToArgb();
        }
    }

    [Fact]
    public void BitmapButtonDrawsTheImageOfItsState()
    {
        using (var form = new Form())
        {
            var b = new BitmapButton { Size = new Size(20, 20), ImageNormal = Solid(Color.Red), ImageMouseOver = Solid(Color.Lime),
                                       ImageClicked = Solid(Color.Blue), ImageDisabled = Solid(Color.Gray) };
            form.Controls.Add(b);
            Assert.Equal(Color.Red.ToArgb(), Painted(b));
            Raise(b, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            Assert.Equal(Color.Lime.ToArgb(), Painted(b));
            Raise(b, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(Color.Blue.ToArgb(), Painted(b));
            b.Enabled = false;
            Assert.Equal(Color.Gray.ToArgb(), Painted(b));
        }
    }
}
