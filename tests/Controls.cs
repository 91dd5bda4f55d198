/*
 * Drives the custom controls of EOS Utility directly, without a camera or the main program.
 * Protected event handlers are called through reflection, and painting is checked by sampling
 * single pixels of the rendered output. Stepper is a minimal OLCItem shared by the item and window
 * tests. It lets the wheel, key, status and image-selection rules be tested against a value that
 * is known and bounded.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CustomControl;
using EOSUtility;
using Xunit;

public class ControlsTests
{
    /// <summary>
    /// Fills a 20x20 bitmap with one colour, so one sampled pixel is enough to tell which state
    /// image a control drew.
    /// </summary>
    static Bitmap Solid(Color c)
    {
        var b = new Bitmap(20, 20);
        using (var g = Graphics.FromImage(b)) g.Clear(c);
        return b;
    }

    // Delivers an event to a control the way the window system would, through its On... method.
    static void Raise(Control c, string method, object args)
    {
        // Looks the method up on the runtime type with NonPublic|Instance, so protected handlers
        // such as OnMouseDown can be called with their single argument.
        c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new[] { args });
    }

    /// <summary>
    /// Renders the control offscreen with DrawToBitmap and returns the ARGB of one pixel. The
    /// default (5,5) lies inside the 20x20 test images.
    /// </summary>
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
            // The state images are checked in order: normal, then hover after a move, then pressed
            // after a left press, then disabled. Each step only adds to the state left by the one
            // before.
            Raise(b, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            Assert.Equal(Color.Lime.ToArgb(), Painted(b));
            Raise(b, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(Color.Blue.ToArgb(), Painted(b));
            b.Enabled = false;
            Assert.Equal(Color.Gray.ToArgb(), Painted(b));
        }
    }

    // An item over the values 0..4, as the capture window's items step their property lists.
    class Stepper : OLCItem
    {
        /// <summary>
        /// Value starts at 2, the middle of 0..4, so it can move both ways. Dialogs counts the
        /// calls to showSettingDialog.
        /// </summary>
        public int Value = 2, Dialogs;
        public bool Reverse { set { mouseWheelReverse = value; } }
        /// <summary>
        /// The can… guards are what stop stepping at the ends. The item itself is expected to check
        /// them before it moves.
        /// </summary>
        public override bool canPrev() { return Value > 0; }
        public override bool canNext() { return Value < 4; }
        public override bool canFirst() { return Value > 0; }
        public override bool canLast() { return Value < 4; }
        public override void prev() { Value--; }
        public override void next() { Value++; }
        public override void first() { Value = 0; }
        public override void last() { Value = 4; }
        public override void showSettingDialog() { Dialogs++; }
    }

    /// <summary>
    /// A delta of ±120 is one wheel notch.
    /// </summary>
    static MouseEventArgs Wheel(int delta) { return new MouseEventArgs(MouseButtons.None, 0, 1, 1, delta); }

    [Fact]
    public void OlcItemStepsWithWheelAndKeysAndOpensItsDialog()
    {
        using (var item = new Stepper())
        {
            // Trace: +120 gives 2→3 (next). Two -120 give 3→1. With Reverse on, +120 steps back,
            // 1→0. A further +120 finds canPrev false, and the value stays 0.
            Raise(item, "OnMouseWheel", Wheel(120));
            Assert.Equal(3, item.Value);
            Raise(item, "OnMouseWheel", Wheel(-120));
            Raise(item, "OnMouseWheel", Wheel(-120));
            Assert.Equal(1, item.Value);
            item.Reverse = true;
            Raise(item, "OnMouseWheel", Wheel(120));
            Assert.Equal(0, item.Value);
            Raise(item, "OnMouseWheel", Wheel(120));   // at the first value nothing moves
            Assert.Equal(0, item.Value);

            // Right steps by one, 0→1. End jumps to 4 and Home jumps to 0.
            Raise(item, "OnKeyDown", new KeyEventArgs(Keys.Right));
            Assert.Equal(1, item.Value);
            Raise(item, "OnKeyDown", new KeyEventArgs(Keys.End));
            Assert.Equal(4, item.Value);
            Raise(item, "OnKeyDown", new KeyEventArgs(Keys.Home));
            Assert.Equal(0, item.Value);

            // Enter, a left click and a right click are sent, and only two dialogs are expected:
            // one of the three must not open it.
            Raise(item, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Raise(item, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Raise(item, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
            Assert.Equal(2, item.Dialogs);
        }
    }

    [Fact]
    public void OlcItemStatusFollowsMouseFocusAndEnabled()
    {
        using (var item = new Stepper())
        {
            var seen = new List<OLCItem.ItemStatus>();
            // The handler records Status at the moment of each change, so the list also proves the
            // order: enter, leave, then disable.
            item.StatusChanged += (s, e) => seen.Add(((OLCItem)s).Status);
            Raise(item, "OnMouseEnter", EventArgs.Empty);
            Raise(item, "OnMouseLeave", EventArgs.Empty);
            item.Enabled = false;
            Assert.Equal(new[] { OLCItem.ItemStatus.MouseOver, OLCItem.ItemStatus.Normal, OLCItem.ItemStatus.Disable }, seen.ToArray());
        }
    }

    [Fact]
    public void OlcWindowPaintsTheImagesOfStatusAndValue()
    {
        var olc = new OLCWindow<uint>();
        var owner = new Stepper();
        owner.StatusChanged += olc.StatusChanged;
        // Two slots are set up, at x=0 and x=20. paint(5) samples the first slot and paint(25) the
        // second. Each KeyValuePair in add gives a slot index and the image drawn there.
        olc.addChildLocation(new Point(0, 0));
        olc.addChildLocation(new Point(20, 0));
        olc.add(owner, OLCItem.ItemStatus.Normal, 1, new KeyValuePair<int, Image>(0, Solid(Color.Red)));
        olc.add(owner, OLCItem.ItemStatus.MouseOver, 1, new KeyValuePair<int, Image>(0, Solid(Color.Lime)));
        // Value 2 has images only under the bulb status: blue in slot 1 and nothing in slot 0.
        olc.add(owner, OLCItem.ItemStatus.bulb, 2, new KeyValuePair<int, Image>(1, Solid(Color.Blue)), new KeyValuePair<int, Image>(0, null));
        Func<int, int> paint = x =>
        {
            using (var bmp = new Bitmap(40, 20))
            using (var g = Graphics.FromImage(bmp))
            {
                // A fresh Bitmap is transparent, so a sample of 0 means nothing was painted at
                // that point.
                olc.OnPaint(owner, new PaintEventArgs(g, new Rectangle(0, 0, 40, 20)));
                return bmp.GetPixel(x, 5).ToArgb();
            }
        };

        olc.CurrentValue = 1;
        Assert.Equal(Color.Red.ToArgb(), paint(5));
        // Only the owner's status changes here. The olc hears of it through the StatusChanged
        // handler wired above and switches from the red image to the lime one.
        owner.Status = OLCItem.ItemStatus.MouseOver;
        Assert.Equal(Color.Lime.ToArgb(), paint(5));
        // Value 2 has images for Focused only: they stand in for the other statuses.
        olc.CurrentValue = 2;
        // The owner is still MouseOver, yet the bulb images are drawn: blue in slot 1 and nothing
        // in slot 0. Value 3 has no images at all, so slot 1 stays empty.
        Assert.Equal(Color.Blue.ToArgb(), paint(25));
        Assert.Equal(0, paint(5));
        olc.CurrentValue = 3;
        Assert.Equal(0, paint(25));
    }

    [Fact]
    public void OlcSetBaseClosesOnTheUiThreadWhenTheCameraAnswers()
    {
        var form = new OLCSetBase();
        form.Show();
        // closeWindow is bound as an AsyncCallback, the form a camera answer would call back into.
        var close = (AsyncCallback)Delegate.CreateDelegate(typeof(AsyncCallback), form,
            typeof(OLCSetBase).GetMethod("closeWindow", BindingFlags.NonPublic | BindingFlags.Instance));
        // The callback is run on a pool thread and waited for. The loop then pumps messages for up
        // to 200×10 ms, so the form can only become disposed if the close is carried over to the
        // UI thread.
        Task.Run(() => close(null)).Wait();
        for (int i = 0; i < 200 && !form.IsDisposed; i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        Assert.True(form.IsDisposed);
    }

    // The rule the folder browser applies before it accepts a folder.
    [Fact]
    public void FolderAssistAcceptsOnlyUsableFoldersOutsideTheDisabledOnes()
    {
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "folder-" + Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(dir);
        // The freshly created folder is accepted when there is no disabled list. It is refused
        // when a disabled pattern (the folder plus "*") covers it, when the path does not exist,
        // and when it is the ".hidden" subfolder.
        Assert.True(FolderAssist.IsFolderCanBeSet(dir, null));
        Assert.False(FolderAssist.IsFolderCanBeSet(dir, new List<string> { dir + "*" }));
        Assert.False(FolderAssist.IsFolderCanBeSet(System.IO.Path.Combine(dir, "missing"), null));
        Assert.False(FolderAssist.IsFolderCanBeSet(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, ".hidden")).FullName, null));
    }

    class StrobeItem : OlcStrbItem
    {
        public List<int> Seen = new List<int>();
        /// <summary>
        /// Records the value each update carries, so the test can count the updates and check what
        /// they delivered.
        /// </summary>
        protected override void updateValue(object sender, EOSUtility.PropertyChangedEventArgs e) { Seen.Add((int)e.Data); }
    }

    // The strobe controller names only the changed property; the item reads its value back.
    [Fact]
    public void OlcStrbItemReadsBackTheValueOfItsProperty()
    {
        uint zoom = (uint)EDSDKLib.EdsCFParse.EdsStroboSettingID.STROBO_SETTING_ZOOM_VALUE;
        uint count = (uint)EDSDKLib.EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_COUNT;
        var strobe = new StroboController();
        strobe.SetProperty(zoom, 5);
        var item = new StrobeItem { PropertyID = zoom };
        item.setStroboController(strobe);
        MethodInfo send = typeof(StroboController).GetMethod("SendPropertyChangedEvent", BindingFlags.NonPublic | BindingFlags.Instance);
        // The event for the flash count must be ignored, because the item is bound to zoom. The
        // event for zoom must deliver the 5 stored by SetProperty, even though the event itself
        // names only the property ID.
        send.Invoke(strobe, new object[] { count });
        send.Invoke(strobe, new object[] { zoom });
        Assert.Equal(new[] { 5 }, item.Seen.ToArray());
        Assert.Equal(5, item.CurrentValue);
    }

    // A lens list one column wide, with as many lenses as full-height rows: the rows are laid out
    // above the scroll bar, so the last lens falls in the next column and the bar must show.
    [Fact]
    public void LensListShowsItsScrollBarWhenTheLensesOverflowTheRowsAboveIt()
    {
        var list = new LensListView { Size = new Size(330, 240) };
        // 240/24 gives 10 lenses, one per full-height row of the 240-pixel height. The test relies
        // on that row height.
        for (int i = 0; i < 240 / 24; i++)
            list.Items.Add(new ListViewItem("lens " + i));
        list.ReSizeListView();
        // The scroll bar lives in the private field "hs", so its visibility is read through
        // reflection.
        Assert.True(((HScrollBar)typeof(LensListView).GetField("hs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list)).Visible);
    }
}
