using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility;
using Xunit;

// The camera setting screens of the remote shooting window, reached from the program's start
// on the stand-in camera as a user reaches them.
[Collection("camera")]
public class SettingsFromStartTests
{
    static void Until(Func<bool> done)
    {
        for (int i = 0; i < 400 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(25);
        }
        Assert.True(done());
    }

    static IEnumerable<Control> Descendants(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in Descendants(c))
                yield return d;
        }
    }

    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    // Acts once on the first shown form of type T, from the message loop (also a modal one).
    static void OnForm<T>(Action<T> act) where T : Form
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            T found = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (found != null)
            {
                timer.Dispose();
                act(found);
            }
        };
        timer.Start();
    }

    // The program started, with the remote shooting window open (the camera's live view off).
    static App RemoteShooting()
    {
        App app = new App();
        Assert.True(app.Start(new string[0]));
        Assert.Equal(EDSDK.EDS_ERR_OK, app.CameraController.actionPerformedSync("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Evf_OutputDevice, 0, 4, 0u)));
        ((Button)app.MainMenu.Controls.Find("btnCapture", true).Single()).PerformClick();
        Assert.True(app.CaptureView.Visible);
        return app;
    }

    [Fact]
    public void MyMenuEditorRegistersTwoItemsOnTheCameraWhichComeBackOnReopening()
    {
        App app = RemoteShooting();
        MenuItemBase editorItem = Descendants(app.CaptureView).OfType<MyMenu>().Single().Controls.OfType<MenuItemBase>().First();
        string[] added = null;
        OnForm<MyMenuEditor>(d =>
        {
            ListView items = Field<ListView>(d, "listViewItems");
            Until(() => items.Items.Count > 2 && Field<int>(d, "MyMenuMax") == 6);
            added = new[] { items.Items[1].Text, items.Items[2].Text };
            foreach (int i in new[] { 1, 2 })
            {
                items.Items[i].Selected = true;
                Field<Button>(d, "buttonLeft").PerformClick();
            }
            Field<Button>(d, "buttonSet").PerformClick();
            Until(() => app.CameraController.CameraModel.MyMenu.Count(id => id != -1) == 2);
            d.Close();
        });
        Downloads.Click(editorItem);
        string[] shown = null;
        OnForm<MyMenuEditor>(d =>
        {
            ListView selected = Field<ListView>(d, "listViewSelected");
            Until(() => selected.Items.Count == 2);
            shown = selected.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            d.Close();
        });
        Downloads.Click(editorItem);
        Assert.Equal(new[] { 0x0003, 0x0004, -1, -1, -1, -1 }, app.CameraController.CameraModel.MyMenu);
        Assert.Equal(added, shown);
        app.MainMenu.Close();
    }

    // Chooses the value of one of the flash rows in its dialog, as a click on its button does.
    static void Choose<T>(StroboSetting window, EdsCFParse.EdsStroboSettingID id, int value) where T : Form
    {
        OnForm<T>(d =>
        {
            d.ActiveControl = d.Controls.OfType<CustomControl.BitmapButton>().Single(b => Equals(b.Tag, value));
            d.Close();
        });
        Descendants(window).OfType<OlcStrbItem>().Single(i => i.PropertyID == (uint)id).showSettingDialog();
    }

    [Fact]
    public void StrobeWindowShowsTheCameraFlashValuesAndSendsShutterSyncAndMasterFlash()
    {
        App app = RemoteShooting();
        CameraModel model = app.CameraController.CameraModel;
        StroboSettingMenu menu = Descendants(app.CaptureView).OfType<StroboSettingMenu>().Single();
        Downloads.Click(menu.Controls.OfType<MenuItemBase>().Single(m => Equals(m.Tag, StroboSettingMenu.MenuList.StroboSetting)));
        StroboSetting window = menu.StroboSettingView;
        ComboBox flashMode = Descendants(window).OfType<EOSUtility.View.Strobo.strbFlashMode>().First();
        Until(() => flashMode.Items.Count == 6 && model.UILockCount == 0);

        Choose<SetOlcStrbShutterSync>(window, EdsCFParse.EdsStroboSettingID.STROBO_SETTING_SYNCRO_TIMING, 1);
        Until(() => model.StroboSetting[0x08] == 1 && model.UILockCount == 0);
        Choose<SetOlcStrbMasterFlash>(window, EdsCFParse.EdsStroboSettingID.STROBO_SETTING_MASTER_FIRING, 1);
        Until(() => model.StroboSetting[0x11] == 1 && model.UILockCount == 0);
        window.Close();
        app.MainMenu.Close();
    }
}
