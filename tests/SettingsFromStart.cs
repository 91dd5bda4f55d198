/*
 * Drives the remote shooting window's setting screens end to end: each test starts the program
 * against the camera, opens a tab, clicks a menu item and answers the dialog that opens with a
 * handler queued by OnForm before the click. OnForm's timer ticks from whatever message loop is
 * running, a modal dialog's included, so the handlers can act inside dialogs that block the click.
 * Until pumps the message loop so the program's handlers and the camera's replies are processed
 * while the test waits. Private fields are read by reflection through Field, and tests that set
 * environment variables clear them in a finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
    /// <summary>
    /// Checks up to 400 times with 25 ms sleeps (about ten seconds plus the work DoEvents does);
    /// the last assert evaluates the condition once more, so one that turns true on the final pass
    /// still succeeds.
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

    // Runs the message loop until the condition holds; a timer hands the modal windows that open
    // on the way to answer.
    static void Until(Func<bool> done, Action<Form> answer)
    {
        Downloads.Until("the condition", done, answer);
    }

    /// <summary>
    /// Depth first, each control before its own children, with tab pages and their contents
    /// included.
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

    /// <summary>
    /// GetField with these flags finds only fields on the runtime type itself, not private fields
    /// of a base class; a wrong name gives null and a NullReferenceException rather than an assert.
    /// </summary>
    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    // Acts once on the first shown form of type T, from the message loop (also a modal one); a
    // closed one may stay listed a while.
    static void OnForm<T>(Action<T> act) where T : Form
    {
        // A Windows Forms timer ticks from the message loop, so it also fires inside the modal
        // loop a dialog's ShowDialog runs.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            T found = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !f.IsDisposed);
            if (found != null)
            {
                // Disposed before act runs, because act's own Until calls pump messages and a live
                // timer would tick again and act a second time.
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
        // Turning the output device off here means the capture window opens without live view; a
        // camera error fails the test at this point.
        Assert.Equal(EDSDK.EDS_ERR_OK, app.CameraController.actionPerformedSync("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Evf_OutputDevice, 0, 4, 0u)));
        ((Button)app.MainMenu.Controls.Find("btnCapture", true).Single()).PerformClick();
        Assert.True(app.CaptureView.Visible);
        return app;
    }

    [Fact]
    public void MyMenuEditorRegistersTwoItemsOnTheCameraWhichComeBackOnReopening()
    {
        App app = RemoteShooting();
        StartTests.ShowTab(app, "tabPageMyMenu");
        // The first item of the My Menu tab opens the editor; the lens item used further down is
        // the second.
        MenuItemBase editorItem = Descendants(app.CaptureView).OfType<MyMenu>().Single().Controls.OfType<MenuItemBase>().First();
        string[] added = null, offered = null;
        OnForm<MyMenuEditor>(d =>
        {
            ListView items = Field<ListView>(d, "listViewItems");
            // The list is also waited on until MyMenuMax reads 6, the number of slots asserted
            // below.
            Until(() => items.Items.Count > 2 && Field<int>(d, "MyMenuMax") == 6);
            offered = items.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            added = new[] { items.Items[1].Text, items.Items[2].Text };
            foreach (int i in new[] { 1, 2 })
            {
                items.Items[i].Selected = true;
                Field<Button>(d, "buttonLeft").PerformClick();
            }
            Field<Button>(d, "buttonSet").PerformClick();
            // Waits until the camera model holds two slots other than -1, before the dialog is
            // closed.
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
        // -1 marks an unused slot, so the two registered items fill the first two of six.
        Assert.Equal(new[] { 0x0003, 0x0004, -1, -1, -1, -1 }, app.CameraController.CameraModel.MyMenu);
        Assert.Equal(added, shown);
        // The offered list is checked for no entry named UNKNOWN.
        Assert.DoesNotContain("UNKNOWN", offered);
        app.MainMenu.Close();
    }

    // Chooses the value of one of the flash rows in its dialog, as a click on its button does.
    static void Choose<T>(StroboSetting window, EdsCFParse.EdsStroboSettingID id, int value) where T : Form
    {
        OnForm<T>(d =>
        {
            // The value is compared with each button's boxed Tag through Equals, so the Tag must
            // hold an int of that value; Single fails if no button or several match.
            d.ActiveControl = d.Controls.OfType<CustomControl.BitmapButton>().Single(b => Equals(b.Tag, value));
            d.Close();
        });
        // The OnForm timer is already running when the row opens its dialog, so the answer comes
        // from the dialog's own loop.
        Descendants(window).OfType<OlcStrbItem>().Single(i => i.PropertyID == (uint)id).showSettingDialog();
    }

    [Fact]
    public void StrobeWindowShowsTheCameraFlashValuesAndSendsShutterSyncAndMasterFlash()
    {
        App app = RemoteShooting();
        CameraModel model = app.CameraController.CameraModel;
        StartTests.ShowTab(app, "tabPageStroboSetting");
        StroboSettingMenu menu = Descendants(app.CaptureView).OfType<StroboSettingMenu>().Single();
        Downloads.Click(menu.Controls.OfType<MenuItemBase>().Single(m => Equals(m.Tag, StroboSettingMenu.MenuList.StroboSetting)));
        StroboSetting window = menu.StroboSettingView;
        ComboBox flashMode = Descendants(window).OfType<EOSUtility.View.Strobo.strbFlashMode>().First();
        // Six flash modes listed and no UI lock held mean the window has read the camera and
        // settings can be sent.
        Until(() => flashMode.Items.Count == 6 && model.UILockCount == 0);

        Choose<SetOlcStrbShutterSync>(window, EdsCFParse.EdsStroboSettingID.STROBO_SETTING_SYNCRO_TIMING, 1);
        // Waiting for the lock to be released again keeps the next choice from starting while the
        // camera is still busy.
        Until(() => model.StroboSetting[0x08] == 1 && model.UILockCount == 0);
        Choose<SetOlcStrbMasterFlash>(window, EdsCFParse.EdsStroboSettingID.STROBO_SETTING_MASTER_FIRING, 1);
        Until(() => model.StroboSetting[0x11] == 1 && model.UILockCount == 0);
        window.Close();
        app.MainMenu.Close();
    }

    // Selects the lens of that name in the list and presses the space bar, which ticks or unticks it.
    static void Toggle(CustomControl.LensListView list, string name)
    {
        // FindIndex gives -1 when no lens has that name, which leaves nothing selected.
        list.SelectedIndex = list.Items.Cast<ListViewItem>().ToList().FindIndex(i => i.Text == name);
        // 0x100 is WM_KEYDOWN; the message is handed to ProcessCmdKey as if the key had been
        // pressed.
        Message key = Message.Create(list.Handle, 0x100, (IntPtr)Keys.Space, IntPtr.Zero);
        object[] args = { key, Keys.Space };
        typeof(CustomControl.LensListView).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, args);
    }

    [Fact]
    public void LensDataSendsTwoLensesRemovesOneCountsTheirSizesAndRefusesTheLimit()
    {
        App app = RemoteShooting();
        CameraModel model = app.CameraController.CameraModel;
        // The camera property's bytes hold, as a 32-bit integer at offset 4, the number the test
        // compares with the count of lenses on the camera.
        Func<int> onCamera = () => BitConverter.ToInt32((byte[])model.getProperty(0x0100021D, 0), 4);
        StartTests.ShowTab(app, "tabPageMyMenu");
        MenuItemBase lensItem = Descendants(app.CaptureView).OfType<MyMenu>().Single().Controls.OfType<MenuItemBase>().ElementAt(1);
        string counter = null, message = null;
        // The lens on the camera (size 4) is ticked on opening; the user ticks a second one (3).
        OnForm<LensAdjustSetting>(d =>
        {
            CustomControl.LensListView list = Descendants(d).OfType<CustomControl.LensListView>().Single();
            // The counter reads used size against the limit: 4 for the camera's own lens, and 4 +
            // 3 = 7 once the 50mm is ticked.
            Until(() => Field<Control>(d, "labelCounter").Text == "4 / 20");
            Toggle(list, "50mm f/1.8");
            counter = Field<Control>(d, "labelCounter").Text;
            // The second bitmap button sends the ticked lenses; the camera then reports two.
            Downloads.Click(Field<Control>(d, "bitmapButton2"));
            Until(() => onCamera() == 2);
            d.Close();
        });
        Downloads.Click(lensItem);
        Assert.Equal("7 / 20", counter);
        // On reopening both are ticked and one is removed; on the next, the others are ticked up
        // to the limit.
        OnForm<LensAdjustSetting>(d =>
        {
            Until(() => Field<Control>(d, "labelCounter").Text == "7 / 20");
            // Unticking the 50mm leaves only the camera's lens, so one is reported after sending.
            Toggle(Descendants(d).OfType<CustomControl.LensListView>().Single(), "50mm f/1.8");
            Downloads.Click(Field<Control>(d, "bitmapButton2"));
            Until(() => onCamera() == 1);
            d.Close();
        });
        Downloads.Click(lensItem);
        OnForm<LensAdjustSetting>(d =>
        {
            CustomControl.LensListView list = Descendants(d).OfType<CustomControl.LensListView>().Single();
            Until(() => Field<Control>(d, "labelCounter").Text == "4 / 20");
            // Ticking these four reaches the limit, so the counter stops at 17 and the message
            // label shows the refusal text.
            foreach (string lens in new[] { "Zoom 16-35mm f/4", "Zoom 70-200mm f/4", "50mm f/1.8", "Macro 100mm f/2.8" })
                Toggle(list, lens);
            counter = Field<Control>(d, "labelCounter").Text;
            message = Field<Control>(d, "labelMessage").Text;
            d.Close();
        });
        Downloads.Click(lensItem);
        Assert.Equal("17 / 20", counter);
        // The expected text is read from the program's string table by reflection rather than
        // written out.
        Assert.Equal(typeof(CameraModel).Assembly.GetType("EOSUtility.StringTable").GetProperty("MSG_LENS_NO_MORE_ADD", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null), message);
        app.MainMenu.Close();
    }

    // With a transmitter attached (EDSDK_WFT), the setting menu lists the transfer caption; its
    // dialog opens once the camera is locked.
    [Fact]
    public void TransferCaptionTypedInIsOnTheCameraAndShownAgainOnReopening()
    {
        // Set before the program starts so the camera is opened with the transmitter; the finally
        // clears it for the tests that follow.
        Environment.SetEnvironmentVariable("EDSDK_WFT", "1");
        try
        {
            App app = RemoteShooting();
            StartTests.ShowTab(app, "tabPageSetting");
            SettingMenu menu = Descendants(app.CaptureView).OfType<SettingMenu>().Single();
            Func<MenuItemBase> item = () => Descendants(menu).OfType<MenuItemBase>().SingleOrDefault(m => Equals(m.Tag, SettingMenu.MenuList.TransferCaption));
            Until(() => item() != null && item().Enabled);
            OnForm<WFTCaptionDlg>(d =>
            {
                d.Controls.OfType<TextBox>().Single().Text = "Studio 4";
                d.AcceptButton.PerformClick();
            });
            Downloads.Click(item());
            // Equals on the literal keeps a null property value a plain false while the camera is
            // still updating.
            Until(() => "Studio 4".Equals(app.CameraController.CameraModel.SpecialProperty("TransferCaption")));
            string shown = null;
            OnForm<WFTCaptionDlg>(d =>
            {
                shown = d.Controls.OfType<TextBox>().Single().Text;
                d.Close();
            });
            Downloads.Click(item());
            // The click may return before the timer has read the text, so the test waits for it.
            Until(() => shown != null);
            Assert.Equal("Studio 4", shown);
            app.MainMenu.Close();
        }
        finally
        {
            Environment.SetEnvironmentVariable("EDSDK_WFT", null);
        }
    }

    // The selected-image download deletes the checked images from the card and from its list at
    // once; a protected image (no write permission on the card) is refused with the code's message.
    [Fact]
    public void SelectedImageDownloadDeletesTheCheckedImagesAndRefusesAProtectedOne()
    {
        string card = EdsdkCameraTests.CopyCard();
        // Two copies of the first JPG join the card as IMG_0998 and IMG_0999, and the second is
        // made read-only to stand for a protected image.
        string first = Directory.GetFiles(card, "*.JPG", SearchOption.AllDirectories)[0];
        string kept = Path.Combine(Path.GetDirectoryName(first), "IMG_0999.JPG");
        File.Copy(first, Path.Combine(Path.GetDirectoryName(first), "IMG_0998.JPG"));
        File.Copy(first, kept);
        File.SetAttributes(kept, System.IO.FileAttributes.ReadOnly);
        Environment.SetEnvironmentVariable("EDSDK_CARD", card);
        // The static tree is cleared so the window builds its list from this card.
        SelectedImageDownload.theTree = null;
        try
        {
            App app = new App();
            Assert.True(app.Start(new string[0]));
            SelectedImageDownload window = StartTests.SelectedImageDownloadListed(app, 4);
            CustomControl.ThumbnailView view = Field<CustomControl.ThumbnailView>(window, "thumbnailView1");
            StartTests.Tick(window, "IMG_0002.JPG", "IMG_0998.JPG", "IMG_0999.JPG");
            var messages = new List<string>();
            Downloads.Click(Field<Control>(window, "bitmapButtonDelete"));
            // The first message is the delete warning, answered Yes; the second, for the protected
            // image, is answered OK; it ends with two thumbnails left.
            Until(() => view.ItemCount == 2 && messages.Count == 2, f =>
            {
                messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.DialogResult = messages.Count == 1 ? DialogResult.Yes : DialogResult.OK;
            });
            Assert.Equal(new[] { "MSG_DELETE_WARNING", "MSG_DELETE_PROTECTED_WARNING" }, messages);
            // IMG_0002 and IMG_0998 are deleted, IMG_0999 stays protected and IMG_0001 was never
            // ticked.
            Assert.Equal(new[] { "IMG_0001.JPG", "IMG_0999.JPG" }, Directory.GetFiles(card, "*.JPG", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(f => f));
            Assert.StartsWith("1 / 2 ", Field<Label>(window, "labelSelectCount").Text);
            app.MainMenu.Close();
        }
        finally
        {
            Environment.SetEnvironmentVariable("EDSDK_CARD", null);
            // The read-only attribute is cleared before the copied card folder is deleted with it.
            File.SetAttributes(kept, System.IO.FileAttributes.Normal);
            Directory.Delete(card, true);
        }
    }
}
