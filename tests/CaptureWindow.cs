using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility;
using Xunit;

// The remote shooting window of EOS Utility on the stand-in camera, opened from the main window
// after the program's start, with the preferences' save folder.
[Collection("Camera")]
public class CaptureWindowTests : IDisposable
{
    readonly App app = new App();
    readonly CameraController controller;
    readonly CameraModel model;
    readonly string saveFolder = Path.Combine(Path.GetTempPath(), "eu-capture-" + Guid.NewGuid().ToString("N"));
    readonly CaptureView view;

    public CaptureWindowTests()
    {
        Directory.CreateDirectory(saveFolder);
        Downloads.Settings.Reset();
        Downloads.Settings["SaveFolder"] = saveFolder;
        Downloads.Settings.Save();
        Assert.True(app.Start(new string[0]));
        controller = app.CameraController;
        model = controller.CameraModel;
        // The simulated camera keeps what earlier tests set: start from known settings, with
        // live view enabled on the camera and showing on its own screen.
        foreach (uint[] setting in new[] {
            new uint[] { EDSDK.PropID_AEMode, 3 }, new uint[] { EDSDK.PropID_Av, 0x30 }, new uint[] { EDSDK.PropID_Tv, 0x60 },
            new uint[] { EDSDK.PropID_ISOSpeed, 0x48 }, new uint[] { EDSDK.PropID_Evf_Mode, 1 },
            new uint[] { EDSDK.PropID_Evf_OutputDevice, EDSDK.Evf_OutputDevice_TFT } })
            Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("setproperty", new PropertyChangedEventArgs(setting[0], 0, 4, setting[1])));
        ((Button)app.MainMenu.Controls.Find("btnCapture", true).Single()).PerformClick();
        view = app.CaptureView;
    }

    public void Dispose()
    {
        app.MainMenu.Close();
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            form.Dispose();
        Downloads.Settings.Reset();
        Directory.Delete(saveFolder, true);
    }

    static void Until(Func<bool> done)
    {
        for (int i = 0; i < 400 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(25);
        }
        Assert.True(done());
    }

    Control Find(string name)
    {
        return view.Controls.Find(name, true).Single();
    }

    [Fact]
    public void ShowsTheCameraValuesTakesAPictureAndRunsLiveView()
    {
        // The items show what the camera holds once the window has read it.
        Until(() => Find("olcAv").Text == "F5.6");
        Assert.Equal("1/30", Find("olcTv").Text);
        Assert.Equal("ISO 100", Find("olcIso").Text);
        Assert.Equal("M", Find("olcAEMode").Text);
        Assert.Equal("Simulated Camera", view.Text);

        // The shutter button takes a picture, which comes to the computer (as a JPEG).
        Control shutter = Find("takePictureButton");
        Until(() => shutter.Enabled && model.SaveTo == (uint)EDSDK.EdsSaveTo.Host);
        shutter.GetType().GetMethod("PerformClick").Invoke(shutter, null);
        // (The download's temporary file is renamed while it is looked at.)
        Until(() => Directory.GetFiles(saveFolder).Any(f =>
        {
            try { byte[] b = File.ReadAllBytes(f); return b.Length > 2 && b[0] == 0xFF && b[1] == 0xD8; }
            catch (IOException) { return false; }
        }));

        // Live view opens its window with the camera's frames; closing it ends live view.
        ((Button)Find("btnLiveView")).PerformClick();
        Until(() => Application.OpenForms.OfType<FitView>().Any(f => f.Visible));
        Until(() => (model.EvfOutputDevice & EDSDK.EvfOutputDevice_PC) != 0);
        // The frames show in the view's picture area, which has the room of a whole frame.
        PictureBox picture = (PictureBox)Application.OpenForms.OfType<FitView>().Single().Controls.Find("pictureBox", true).Single();
        Until(() => picture.Image != null);
        Assert.True(picture.Width >= picture.Image.Width && picture.Height >= picture.Image.Height);
        // At its default size the window shows all its controls: each lies within its parent (a
        // tab page within its tab control's display area).
        Func<Control, Control[]> all = null;
        all = c => c.Controls.Cast<Control>().SelectMany(d => all(d).Concat(new[] { d })).ToArray();
        Func<Control, System.Drawing.Rectangle> room = p => p is TabPage ? new System.Drawing.Rectangle(System.Drawing.Point.Empty, p.Parent.DisplayRectangle.Size) : p.ClientRectangle;
        Assert.Empty(all(Application.OpenForms.OfType<FitView>().Single()).Where(c => !room(c.Parent).Contains(c.Bounds)).Select(c => c.Name + " " + c.Bounds));
        Application.OpenForms.OfType<FitView>().Single().Close();
        Until(() => (model.EvfOutputDevice & EDSDK.EvfOutputDevice_PC) == 0);
    }

    [Fact]
    public void TheApertureKeysStepTheCameraThroughItsApertures()
    {
        Until(() => Find("olcAv").Text == "F5.6");
        // C steps the aperture to the next value the camera lists (0x30 F5.6 -> 0x33 F6.3).
        view.GetType().GetMethod("CaptureView_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(view, new object[] { view, new KeyEventArgs(Keys.C) });
        Until(() => Convert.ToUInt32(model.getProperty(EDSDK.PropID_Av, 0)) == 0x33 && Find("olcAv").Text == "F6.3");
    }
    static void Wait(double seconds)
    {
        for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(25))
            Application.DoEvents();
    }

    // A press of the shutter button with the mouse, as the user clicks it.
    internal static void Press(Control shutter)
    {
        MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
        foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(shutter, new object[] { left });
    }

    // The shots saved so far (a shot on its way is a temporary file).
    string[] Saved()
    {
        return Directory.GetFiles(saveFolder, "*.JPG", SearchOption.AllDirectories).Select(f => f.Substring(saveFolder.Length + 1)).OrderBy(f => f).ToArray();
    }

    [Fact]
    public void ShotsAreSavedUnderTheFileNameRuleOfThePreferences()
    {
        // The rule prefix + number (TRIP, from 7), without and then with the remote-shooting subfolder.
        Downloads.Settings["FileCustomizeIndex"] = 1;
        Downloads.Settings["FileNamePrefix"] = "TRIP";
        Downloads.Settings["FileNameNumber"] = 7;
        Downloads.Settings.Save();
        Control shutter = Find("takePictureButton"), shots = Find("olcAvailableShots");
        Until(() => shutter.Enabled && model.SaveTo == (uint)EDSDK.EdsSaveTo.Host && shots.Text != "" && shots.Text != "0");
        int left = int.Parse(shots.Text);
        Press(shutter);
        Until(() => Saved().Length == 1);
        Assert.Equal(new[] { "TRIP_0007.JPG" }, Saved());
        // The shots left count down.
        Until(() => shots.Text == (left - 1).ToString());

        Downloads.Settings["SubFolderCapture"] = true;
        Downloads.Settings.Save();
        Press(shutter);
        Until(() => Saved().Length == 2);
        Assert.Equal("TRIP_0008.JPG", Path.GetFileName(Saved()[0]));
        Assert.NotEqual(string.Empty, Path.GetDirectoryName(Saved()[0]));
        Until(() => Directory.GetFiles(saveFolder, "*", SearchOption.AllDirectories).Length == 2);
    }

    [Fact]
    public void ABulbStaysOpenUntilTheSecondPress()
    {
        Control shutter = Find("takePictureButton");
        Until(() => shutter.Enabled && model.SaveTo == (uint)EDSDK.EdsSaveTo.Host);
        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_AEMode, 0, 4, 4u)));
        Until(() => Find("olcAEMode").Text == "BULB");
        // The release button has seen bulb mode.
        Until(() => (bool)shutter.GetType().GetField("isBulbMode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(shutter));
        Press(shutter);
        Until(() => model.IsBulb);
        // Past the button's check of the camera's bulb time, the shutter is still open.
        Wait(3);
        Assert.True(model.IsBulb);
        Assert.Empty(Saved());

        Press(shutter);
        Until(() => Saved().Length == 1);
        Assert.False(model.IsBulb);
    }
}
