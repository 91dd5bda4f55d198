/*
 * Tests EOS Utility's setting, picture style, white balance shift, strobe and My Menu screens,
 * each hosted on one plain form and driven through a CameraController opened on the first camera
 * the SDK lists. The constructor initializes the SDK, takes camera 0, releases the list and runs a
 * zero delay action before showing the form; Dispose drains events and then terminates the
 * session. Tests call protected handlers through Raise, queue dialog answers with OnForm before
 * the click that opens a dialog, and poll the model with Until, which pumps the message loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility;
using Xunit;

// The camera settings, picture style, white balance shift and strobe screens of EOS Utility,
// each on a form with a controller on the stand-in camera, used as a user would.
[Collection("Camera")]
public class CameraSettingsStrobeTests : IDisposable
{
    readonly CameraController controller;
    readonly CameraModel model;
    /// <summary>
    /// Shown once in the constructor; each test adds its control to it, and Dispose disposes it
    /// along with those controls.
    /// </summary>
    readonly Form form = new Form();

    public CameraSettingsStrobeTests()
    {
        Assert.Equal(EDSDK.EDS_ERR_OK, EDSDK.EdsInitializeSDK());
        IntPtr list, camera;
        EDSDK.EdsGetCameraList(out list);
        EDSDK.EdsGetChildAtIndex(list, 0, out camera);
        EDSDK.EdsRelease(list);
        controller = new CameraController(camera);
        model = controller.CameraModel;
        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("delay", new DelayEventArgs(0)));
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        // The camera's last events are taken before the session ends, so none is left for the
        // next test.
        controller.actionPerformedSync("delay", new DelayEventArgs(100));
        controller.actionPerformedSync("terminate", EventArgs.Empty);
    }

    /// <summary>
    /// Polls up to 400 times with a 25 ms sleep each, about ten seconds plus message handling;
    /// DoEvents lets controls and camera events advance on this thread, and the final assert checks
    /// done again so a condition met on the last try still passes.
    /// </summary>
    static void Until(Func<bool> done)
    {
        for (int i = 0; i < 400 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(25);
        }
        Assert.True(done());
    }

    // Acts once on the first shown form of type T, from the message loop (also a modal one).
    static void OnForm<T>(Action<T> act) where T : Form
    {
        // A Forms timer ticks through the message loop, so it also fires inside a modal dialog's
        // loop; that is why it is started before the click that opens the dialog.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            T found = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (found != null)
            {
                // Disposed before act runs, so a later tick cannot run act a second time while act
                // is still running or blocked.
                timer.Dispose();
                act(found);
            }
        };
        timer.Start();
    }

    static void Raise(Control c, string method, object args)
    {
        // Calls the protected handler directly, such as OnClick, so events fire without a real
        // mouse or focus; exceptions from the handler come back wrapped in
        // TargetInvocationException.
        c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new[] { args });
    }

    static T Find<T>(Control parent, string name) where T : Control
    {
        // Single throws when the name is missing or occurs twice, so an ambiguous name fails the
        // test.
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Depth first: each control comes before its children.
    /// </summary>
    static IEnumerable<Control> Descendants(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in Descendants(c))
                yield return d;
        }
    }

    [Fact]
    public void SettingMenuListsTheCameraSettingsAndItsDateDialogSetsTheCameraTime()
    {
        var menu = new SettingMenu();
        form.Controls.Add(menu);
        menu.SetCameraController(controller);
        var selected = new List<SettingMenu.MenuList>();
        menu.SelectMenuChanged += (s, e) => selected.Add(e.SelectMenu);

        // Items are menuItem1 to menuItem7 in order, so items[3] is the DateTime entry.
        MenuItemBase[] items = Enumerable.Range(1, 7).Select(i => Find<MenuItemBase>(menu, "menuItem" + i)).ToArray();
        // The firmware item is left out for this camera's device sub type (2), the transfer
        // caption while no transmitter is attached.
        Assert.Equal(new object[] { SettingMenu.MenuList.OwnerName, SettingMenu.MenuList.Artist, SettingMenu.MenuList.Copyright,
                                    SettingMenu.MenuList.DateTime, SettingMenu.MenuList.LiveViewMovie, SettingMenu.MenuList.BGM, null },
                     items.Select(m => m.Tag).ToArray());

        OnForm<DateTimeSettingDlg>(d =>
        {
            d.Controls.OfType<DateTimePicker>().Single().Value = new DateTime(2031, 2, 3, 4, 5, 6);
            d.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
        });
        Raise(items[3], "OnClick", EventArgs.Empty);
        // Checked with no waiting, so SelectMenuChanged must have fired within OnClick.
        Assert.Equal(new[] { SettingMenu.MenuList.DateTime }, selected.ToArray());
        Until(() => model.DateTime.Year == 2031 && model.DateTime.Second == 6);
        // Waits until the camera's UI lock count is back to 0 after the time is set.
        Until(() => model.UILockCount == 0);
    }

    [Fact]
    public void PictureStyleSetsTheCameraStyleAndGoesBackToTheMenu()
    {
        var styles = new PictureStyle();
        form.Controls.Add(styles);
        styles.setCameraController(controller);
        bool back = false;
        styles.BackToMenu += (s, e) => back = true;

        Raise(Find<Control>(styles, "btnPortrait"), "OnClick", EventArgs.Empty);
        // One click must both set the camera's style and raise BackToMenu.
        Until(() => back && model.PictureStyle == EDSDK.PictureStyle_Portrait);
        Raise(Find<Control>(styles, "btnStandard"), "OnClick", EventArgs.Empty);
        Until(() => model.PictureStyle == EDSDK.PictureStyle_Standard);
    }

    [Fact]
    public void PictureStyleDescriptionPutsBackTheDefaultsOfTheCameraStyle()
    {
        var desc = new PictureStyleDesc();
        form.Controls.Add(desc);
        desc.setCameraController(controller);
        // Landscape's default sharpness is 4; the camera is given 1 first.
        controller.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_PictureStyleDesc, (int)EDSDK.PictureStyle_Landscape,
            System.Runtime.InteropServices.Marshal.SizeOf(typeof(EDSDK.EdsPictureStyleDesc)), new EDSDK.EdsPictureStyleDesc { sharpness = 1 }));
        controller.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_PictureStyle, 0, 4, EDSDK.PictureStyle_Landscape));
        // The description was set for Landscape before the style switch, so the model shows
        // Landscape with sharpness 1.
        Until(() => model.PictureStyle == EDSDK.PictureStyle_Landscape && model.PictureStyleLandscapeDesc.sharpness == 1);
        // Waits until the title contains " : " before Default is clicked.
        Until(() => Find<Control>(desc, "labelTitle").Text.Contains(" : "));
        Raise(Find<Control>(desc, "btnDefault"), "OnClick", EventArgs.Empty);
        Until(() => model.PictureStyleLandscapeDesc.sharpness == 4);
        // Leaves the simulated camera on Standard.
        controller.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_PictureStyle, 0, 4, EDSDK.PictureStyle_Standard));
        Until(() => model.PictureStyle == EDSDK.PictureStyle_Standard);
    }

    [Fact]
    public void WhiteBalanceShiftSetsTheGridStepUnderThePointer()
    {
        var shift = new WhiteBalanceShift();
        form.Controls.Add(shift);
        shift.setCameraController(controller);

        // The grid's zero is at (49, 40); a step is 5 pixels across (A/B) and 4 down (G/M).
        Raise(Find<PictureBox>(shift, "wbShiftBox"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 49 + 10, 40 - 4, 0));
        // The press at (59, 36) is 10 pixels right of zero and 4 up: 10 / 5 = 2 steps in v[0] and
        // 4 / 4 = 1 in v[1], so a step upward counts as positive.
        Until(() => model.getProperty(EDSDK.PropID_WhiteBalanceShift, 0) is int[] v && v[0] == 2 && v[1] == 1);
        // A press on the zero point puts both values back to 0.
        Raise(Find<PictureBox>(shift, "wbShiftBox"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 49, 40, 0));
        Until(() => model.getProperty(EDSDK.PropID_WhiteBalanceShift, 0) is int[] v && v[0] == 0 && v[1] == 0);
    }

    [Fact]
    public void StrobeMenuOpensTheStrobeSettingsWhichStartReadingTheFlash()
    {
        var menu = new StroboSettingMenu();
        form.Controls.Add(menu);
        menu.SetCameraController(controller);
        // Finds the StroboSetting item wherever it sits among the seven; the static Equals gives
        // false for an item with a null Tag.
        MenuItemBase item = Enumerable.Range(1, 7).Select(i => Find<MenuItemBase>(menu, "menuItem" + i))
            .Single(m => Equals(m.Tag, StroboSettingMenu.MenuList.StroboSetting));
        Raise(item, "OnClick", EventArgs.Empty);
        StroboSetting window = menu.StroboSettingView;
        // Asserted without waiting, so the click shows the window synchronously.
        Assert.True(window.Visible);
        Assert.Single(Descendants(window).OfType<StroboWirelessPanel>());
        // Exactly one flash mode control sits directly in a plain settings panel, which excludes
        // the one inside the wireless panel.
        Assert.Single(Descendants(window).OfType<EOSUtility.View.Strobo.strbFlashMode>(), c => c.Parent is StroboSettingPanel && !(c.Parent is StroboWirelessPanel));
        // Activation takes the camera's controls for the flash setting and gives them back.
        Until(() => model.UILockCount == 1);
        Until(() => model.UILockCount == 0);
        window.Dispose();
    }

    [Fact]
    public void MyMenuPageOpensTheMyMenuEditorAndTheLensAdjustSettingOfTheCamera()
    {
        var page = new MyMenu();
        form.Controls.Add(page);
        page.SetCameraController(controller);
        // OfType keeps the Controls order: items[0] opens the editor and items[1] the lens adjust
        // setting.
        MenuItemBase[] items = page.Controls.OfType<MenuItemBase>().ToArray();
        int lenses = -1;
        OnForm<LensAdjustSetting>(d =>
        {
            lenses = Descendants(d).OfType<CustomControl.LensListView>().Single().Items.Count;
            d.Close();
        });
        Raise(items[1], "OnClick", EventArgs.Empty);
        // lenses starts at -1 and is checked right after the click, so the dialog must have been
        // shown, read and closed before OnClick returned.
        Assert.True(lenses > 0);
        bool edited = false;
        OnForm<MyMenuEditor>(d => { edited = true; d.Close(); });
        Raise(items[0], "OnClick", EventArgs.Empty);
        Assert.True(edited);
    }
}
