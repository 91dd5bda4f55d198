using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility;
using Xunit;

// EOS Utility started on the stand-in camera presenting another model (EDSDK_MODEL): the
// remote shooting window's setting tabs that the model offers.
[Collection("camera")]
public class CameraModelsTests
{
    const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

    // Starts the program on the model and opens remote shooting from the main window.
    static App CaptureOn(string model)
    {
        Environment.SetEnvironmentVariable("EDSDK_MODEL", model);
        App app = new App();
        try
        {
            Assert.True(app.Start(new string[0]));
        }
        finally
        {
            Environment.SetEnvironmentVariable("EDSDK_MODEL", null);
        }
        ((Button)Find(app.MainMenu, "btnCapture")).PerformClick();
        Assert.True(app.CaptureView.Visible);
        return app;
    }

    static Control Find(Control window, string name)
    {
        return window.Controls.Find(name, true).Single();
    }

    // Runs the message loop until the condition holds; a timer answers the modal dialogs on the way.
    static void Until(Func<bool> done, Action<Form> answer = null)
    {
        Downloads.Until("the condition", done, answer);
    }

    // Clicks the item of a setting menu that opens the given page.
    static void Choose(Control menu, object item)
    {
        Control entry = menu.Controls.Cast<Control>().Single(c => item.Equals(c.Tag));
        entry.GetType().GetMethod("OnClick", Flags).Invoke(entry, new object[] { EventArgs.Empty });
    }

    static uint JpegQuality(CameraModel model, int size)
    {
        model.DownloadProperty(EDSDK.PropID_JpegQuality, size);
        return (uint)model.getProperty(EDSDK.PropID_JpegQuality, size);
    }

    [Fact]
    public void JpegQualityOfLargeAndSmallReachesTheCameraAndShowsOnReopening()
    {
        App app = CaptureOn("0x80000169");
        CameraModel model = app.CameraController.CameraModel;
        Control shooting = Find(app.CaptureView, "shootingMenu");
        Until(() => shooting.Controls.Cast<Control>().Any(c => ShootingMenu.MenuList.JpegQuality.Equals(c.Tag)));
        Choose(shooting, ShootingMenu.MenuList.JpegQuality);
        Control large = Find(app.CaptureView, "jpegLarge"), small = Find(app.CaptureView, "jpegSmall");
        MethodInfo key = typeof(JpegQualityPicker).GetMethod("ProcessDialogKey", Flags);
        key.Invoke(large, new object[] { Keys.Left });
        key.Invoke(small, new object[] { Keys.Right });
        Until(() => JpegQuality(model, 0) == 7 && JpegQuality(model, 2) == 9);
        app.MainMenu.Close();

        app = CaptureOn("0x80000169");
        Choose(Find(app.CaptureView, "shootingMenu"), ShootingMenu.MenuList.JpegQuality);
        Until(() => ((JpegQualityPicker)Find(app.CaptureView, "jpegLarge")).Value == 7 && ((JpegQualityPicker)Find(app.CaptureView, "jpegSmall")).Value == 9);
        app.MainMenu.Close();
    }

    // Format card empties the card after the user's OK; Cancel leaves it.
    [Fact]
    public void FormatCardEmptiesTheCardAfterOkAndCancelLeavesIt()
    {
        string card = EdsdkCameraTests.CopyCard();
        Environment.SetEnvironmentVariable("EDSDK_CARD", card);
        try
        {
            App app = CaptureOn("0x80000234");
            StartTests.ShowTab(app, "tabPageSetting");
            Choose(Find(app.CaptureView, "settingMenu"), SettingMenu.MenuList.FormatCard);
            Button format = Find(app.CaptureView, "cardFormat").Controls.OfType<Button>().First();
            Func<int> images = () => Directory.GetFiles(card, "*.JPG", SearchOption.AllDirectories).Length;
            int before = images();
            Assert.NotEqual(0, before);

            bool asked = false;
            app.CaptureView.BeginInvoke((Action)(() => Downloads.Click(format)));
            Until(() => asked && !Application.OpenForms.Cast<Form>().Any(f => f.Modal), f => { asked = true; f.DialogResult = DialogResult.Cancel; });
            app.CameraController.actionPerformedSync("getVolumeInfo", EventArgs.Empty);
            Assert.Equal(before, images());

            // OK, then the message that the format is done.
            var answered = new System.Collections.Generic.HashSet<Form>();
            app.CaptureView.BeginInvoke((Action)(() => Downloads.Click(format)));
            Until(() => answered.Count == 2 && !Application.OpenForms.Cast<Form>().Any(f => f.Modal), f => { answered.Add(f); f.DialogResult = DialogResult.OK; });
            Assert.Equal(0, images());
            app.MainMenu.Close();
        }
        finally
        {
            Environment.SetEnvironmentVariable("EDSDK_CARD", null);
            Directory.Delete(card, true);
        }
    }

    // A firmware file: the model ID, 12 bytes, the version (16 bytes), the firmware.
    static string FirmwareFile(uint model, string version)
    {
        string file = Path.Combine(Path.GetTempPath(), "fw-" + Guid.NewGuid().ToString("N"), "CAMERA.FIR");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        using (BinaryWriter w = new BinaryWriter(File.Create(file)))
        {
            w.Write(model);
            w.Write(new byte[12]);
            w.Write(System.Text.Encoding.ASCII.GetBytes(version.PadRight(16, '\0')));
            w.Write(new byte[5000]);
        }
        return file;
    }

    // Runs the firmware update of the setting menu with the file picked in the open dialog;
    // returns the messages shown.
    static string[] UpdateFirmware(App app, string file)
    {
        StartTests.ShowTab(app, "tabPageSetting");
        Choose(Find(app.CaptureView, "settingMenu"), SettingMenu.MenuList.FirmwareVersion);
        Control update = Find(app.CaptureView, "firmwareUpdate");
        Until(() => update.IsHandleCreated);
        OpenFileDialog dialog = (OpenFileDialog)update.GetType().GetField("openFileDialog", Flags).GetValue(update);
        var messages = new System.Collections.Generic.List<string>();
        bool done = false;
        app.CaptureView.BeginInvoke((Action)(() => { Downloads.Click(Find(update, "btnOK")); }));
        Until(() => done, f =>
        {
            if (f.GetType().Name == "MessageBoxForm")
            {
                messages.Add((string)f.GetType().GetField("msgbox_text", Flags).GetValue(f));
                f.DialogResult = DialogResult.OK;
                done = messages.Count == 2 || messages[0] == "MSG_INVALID_FIR_FILE";
            }
            else
            {
                // Mono's dialog lists its folder on a thread that then posts the list to it; the
                // user picks once it is listed (closed before, the post throws on that thread).
                object folder = typeof(FileDialog).GetField("vfs", Flags).GetValue(dialog);
                if (((System.Threading.Thread)folder.GetType().GetField("worker", Flags).GetValue(folder))?.IsAlive == true)
                    return;
                // The file picked in the open dialog (closed as its Open button closes it).
                dialog.FileName = file;
                typeof(FileDialog).GetField("disable_form_closed_event", Flags).SetValue(dialog, true);
                f.DialogResult = DialogResult.OK;
            }
        });
        Directory.Delete(Path.GetDirectoryName(file), true);
        return messages.ToArray();
    }

    // Firmware update with a file of the camera's model gives the camera the file's version,
    // which the setting menu shows; a file of another model is refused.
    [Fact]
    public void FirmwareUpdateOfTheModelsFileChangesTheVersionAndAnotherModelsFileIsRefused()
    {
        App app = CaptureOn("0x80000169");
        CameraModel model = app.CameraController.CameraModel;
        Assert.Equal(new[] { "MSG_INVALID_FIR_FILE" }, UpdateFirmware(app, FirmwareFile(0x80000250, "2.0.0")));
        Assert.Equal("1.0.0", model.FirmVersion);

        string[] shown = UpdateFirmware(app, FirmwareFile(0x80000169, "1.1.1"));
        Assert.Equal("MSG_UPLOADED_FIRM", shown[1]);
        Until(() => model.FirmVersion == "1.1.1");
        MenuItemBase item = Find(app.CaptureView, "settingMenu").Controls.OfType<MenuItemBase>().Single(m => SettingMenu.MenuList.FirmwareVersion.Equals(m.Tag));
        Until(() => item.TextValue == "Ver.1.1.1");
        app.MainMenu.Close();
    }

    // Live view opens with the camera's frames on a model that keeps no aspect setting.
    [Fact]
    public void LiveViewShowsFramesOnAModelWithoutAspect()
    {
        App app = CaptureOn("0x80000261");
        Control button = Find(app.CaptureView, "btnLiveView");
        Until(() => button.Enabled);
        ((Button)button).PerformClick();
        Until(() => Application.OpenForms.OfType<FitView>().Any(f => f.Visible));
        PictureBox picture = (PictureBox)Find(Application.OpenForms.OfType<FitView>().Single(), "pictureBox");
        Until(() => picture.Image != null);
        Image first = picture.Image;
        Until(() => picture.Image != first);
        Application.OpenForms.OfType<FitView>().Single().Close();
        Until(() => (app.CameraController.CameraModel.EvfOutputDevice & EDSDK.EvfOutputDevice_PC) == 0);
        app.MainMenu.Close();
    }
}
