using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility;
using Xunit;

// The remote shooting window of EOS Utility on a controller of the stand-in camera, opened and
// used as the main window opens it.
[Collection("Camera")]
public class CaptureWindowTests : IDisposable
{
    readonly CameraController controller;
    readonly CameraModel model;
    readonly string saveFolder = Path.Combine(Path.GetTempPath(), "eu-capture-" + Guid.NewGuid().ToString("N"));
    readonly CaptureView view = new CaptureView();

    public CaptureWindowTests()
    {
        Assert.Equal(EDSDK.EDS_ERR_OK, EDSDK.EdsInitializeSDK());
        IntPtr list, camera;
        EDSDK.EdsGetCameraList(out list);
        EDSDK.EdsGetChildAtIndex(list, 0, out camera);
        EDSDK.EdsRelease(list);
        controller = new CameraController(camera);
        model = controller.CameraModel;
        Directory.CreateDirectory(saveFolder);
        model.SaveFolder = saveFolder;
        // The simulated camera keeps what earlier tests set: start from known settings, with
        // live view enabled on the camera and showing on its own screen.
        foreach (uint[] setting in new[] {
            new uint[] { EDSDK.PropID_AEMode, 3 }, new uint[] { EDSDK.PropID_Av, 0x30 }, new uint[] { EDSDK.PropID_Tv, 0x60 },
            new uint[] { EDSDK.PropID_ISOSpeed, 0x48 }, new uint[] { EDSDK.PropID_Evf_Mode, 1 },
            new uint[] { EDSDK.PropID_Evf_OutputDevice, EDSDK.Evf_OutputDevice_TFT } })
            Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("setproperty", new PropertyChangedEventArgs(setting[0], 0, 4, setting[1])));
        // The main window hands the capture window the preferences (which choose the save
        // folder) and the controller, then shows it.
        view.AppSettingDlg = new ApplicationSettings();
        view.setCameraController(controller);
        view.Show();
    }

    public void Dispose()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            form.Dispose();
        controller.actionPerformedSync("terminate", EventArgs.Empty);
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
        Until(() => Directory.GetFiles(saveFolder).Any(f => new FileInfo(f).Length > 2 && File.ReadAllBytes(f)[0] == 0xFF && File.ReadAllBytes(f)[1] == 0xD8));

        // Live view opens its window with the camera's frames; closing it ends live view.
        ((Button)Find("btnLiveView")).PerformClick();
        Until(() => Application.OpenForms.OfType<FitView>().Any(f => f.Visible));
        Until(() => (model.EvfOutputDevice & EDSDK.EvfOutputDevice_PC) != 0);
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
}
