using System;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility;
using Xunit;

// Remote shooting's timer shooting, test shot and movie recording, from the program's start on
// the stand-in camera.
[Collection("camera")]
public class RemoteShootingTests
{
    static App CaptureOpened()
    {
        App app = StartTests.StartedWithoutLiveView();
        ((Button)StartTests.Find(app.MainMenu, "btnCapture")).PerformClick();
        return app;
    }

    [Fact]
    public void TimerShootingTakesItsShotsAndCountsThemDone()
    {
        StartTests.OnFreshCard((card, saveFolder) =>
        {
            App app = CaptureOpened();
            Control timer = StartTests.Find(app.CaptureView, "btnTimer");
            StartTests.Until(() => timer.Enabled);
            string counts = null;
            Downloads.Click(timer);
            Downloads.Until("timer shooting", () => counts != null, f =>
            {
                if (f is TimerShootingSetting)
                {
                    NumericUpDown[] numbers = f.Controls.OfType<NumericUpDown>().ToArray();
                    numbers[0].Value = 1;
                    numbers[1].Value = 2;
                    numbers[2].Value = 3;
                    ((Button)f.AcceptButton).PerformClick();
                }
                else if (int.Parse(StartTests.Find(f, "textBox2").Text) + int.Parse(StartTests.Find(f, "textBox3").Text) == 3)
                {
                    counts = StartTests.Find(f, "textBox2").Text + " " + StartTests.Find(f, "textBox3").Text + " " + StartTests.Find(f, "textBox4").Text;
                    ((Button)StartTests.Find(f, "btnCancel")).PerformClick();
                }
            }, 30);
            Assert.Equal("3 0 0", counts);
            StartTests.Until(() => StartTests.Saved(saveFolder).Length == 3);
            Assert.Equal(3, StartTests.Saved(saveFolder).Count(n => n.EndsWith(".JPG")));
            app.MainMenu.Close();
        });
    }

    // Shots saved only to the computer keep the camera's numbers, counted on from the card's
    // last picture (IMG_0002).
    [Fact]
    public void ShotsSavedOnlyToTheComputerAreNumberedAfterTheCardsLastPicture()
    {
        StartTests.OnFreshCard((card, saveFolder) =>
        {
            App app = CaptureOpened();
            Control shutter = StartTests.Find(app.CaptureView, "takePictureButton");
            StartTests.Until(() => shutter.Enabled && app.CameraController.CameraModel.SaveTo == (uint)EDSDK.EdsSaveTo.Host);
            CaptureWindowTests.Press(shutter);
            Downloads.Until("first shot", () => StartTests.Saved(saveFolder).Count(n => n.EndsWith(".JPG")) == 1);
            CaptureWindowTests.Press(shutter);
            Downloads.Until("second shot", () => StartTests.Saved(saveFolder).Count(n => n.EndsWith(".JPG")) == 2);
            Assert.Equal(new[] { "IMG_0003.JPG", "IMG_0004.JPG" }, StartTests.Saved(saveFolder));
            app.MainMenu.Close();
        });
    }

    const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, Flags).GetValue(o);
    }

    static void Mouse(Control c, string what, Point at)
    {
        c.GetType().GetMethod("OnMouse" + what, Flags).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
    }

    [System.Runtime.InteropServices.DllImport("libX11")]
    static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

    // A click gives the window the input focus, which makes it the active form (Xvfb has no
    // window manager to do that).
    static void Focus(Form window)
    {
        XSetInputFocus((IntPtr)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null), window.Handle, 1, IntPtr.Zero);
    }

    // Two test shots show in the test-shot window; click white balance on the second (RAW + JPEG)
    // sets the camera's white balance from the point clicked.
    [Fact]
    public void TestShotsShowAndClickWhiteBalanceSetsTheCamera()
    {
        App app = CaptureOpened();
        Control etc = StartTests.Find(app.CaptureView, "btnEtc");
        StartTests.Until(() => etc.Enabled);
        ((Button)etc).PerformClick();
        ContextMenuStrip menu = Field<ContextMenuStrip>(app.CaptureView, "context");
        typeof(ToolStrip).GetMethod("OnItemClicked", Flags).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items["TS"]) });
        TSMain window = Field<TSMain>(app.CaptureView, "testShotView");
        ViewController view = Field<ViewController>(window, "viewController");
        StartTests.Until(() => view.DispImage != null && !window.IsTakeTestShooting);
        Assert.NotNull(view.DispImage);
        string first = view.GetJpegFileName();
        Assert.True(File.Exists(first), first);

        Mouse(Field<Control>(window, "TakeTestPictureButton"), "Down", Point.Empty);
        // The test shot is RAW + JPEG: the RAW is what click white balance works on.
        Control clickWBButton = Field<Control>(window, "BitmapButton_OpenClickWBDialog");
        StartTests.Until(() => view.GetJpegFileName() != first && !window.IsTakeTestShooting && clickWBButton.Enabled);
        Assert.True(File.Exists(Path.ChangeExtension(view.GetJpegFileName(), ".CR2")));
        Assert.True(view.IsRawOpen && clickWBButton.Enabled);

        Downloads.Click(clickWBButton);
        Focus(window);
        Mouse(Field<Control>(window, "MainPanel2"), "Up", new Point(view.DrawXY.X + view.DispImage.Width / 3, view.DrawXY.Y + view.DispImage.Height / 3));
        Mouse(Field<Control>(Field<Form>(window, "tsClickWB"), "RegistAndTakeTestPictureButton"), "Down", Point.Empty);
        // The camera (which has a manual white balance) takes the gains of the point clicked.
        CameraModel model = app.CameraController.CameraModel;
        StartTests.Until(() => model.WB == 6 && !window.IsTakeTestShooting);
        Assert.Equal(6, model.WB);
        byte[] userset;
        Assert.Equal(EDSDK.EDS_ERR_OK, EDSDK.EdsGetPropertyData(model.Camera, 0x01000104, 1, out userset));
        Assert.Equal(view.UserData.Data.Take(12), userset.Skip(40).Take(12));
        Assert.NotEqual(BitConverter.ToUInt32(userset, 40), BitConverter.ToUInt32(userset, 48));
        window.Close();
        app.MainMenu.Close();
    }

    // The movie button switches the camera to its movie mode, where live view shows the record
    // button; a recording of a few seconds (its time counting) lands on the card, and once live
    // view is closed the program downloads it into the save folder.
    [Fact]
    public void AMovieRecordedFromLiveViewIsDownloadedIntoTheSaveFolder()
    {
        StartTests.OnFreshCard((card, saveFolder) =>
        {
            App app = CaptureOpened();
            CameraModel model = app.CameraController.CameraModel;
            Control movie = StartTests.Find(app.CaptureView, "btnPCMovie");
            StartTests.Until(() => movie.Enabled);
            Downloads.Click(movie);
            Downloads.Until("live view", () => Application.OpenForms.OfType<FitView>().Any(f => f.Visible));
            FitView view = Application.OpenForms.OfType<FitView>().Single();
            Control rec = Field<Control>(view, "lvRecButton1");
            StartTests.Until(() => rec.Visible && Field<Control>(view, "lvMovieRecSize1").Visible);
            Assert.Equal(2u, model.EvfMode);
            Downloads.Click(rec);
            StartTests.Until(() => model.Record == 4);
            // The recording time counts up while it records.
            Downloads.Until("recording time", () => Field<Control>(view, "lvRecDisp1").Text == "REC 00:00:02");
            Downloads.Click(rec);
            StartTests.Until(() => Directory.GetFiles(card, "MVI_*.MOV", SearchOption.AllDirectories).Length == 1 && Field<uint>(view, "recordStatus") == 0);
            view.Close();

            StartTests.Until(() => Application.OpenForms.OfType<EOSUtility.CaptureViewControls.DownloadMessageDlg>().Any(f => f.Visible));
            // Closing live view has turned the movie switch off again.
            Assert.Equal(0u, model.MovieSwStatus);
            Assert.NotEqual(20u, model.AEMode);
            Application.OpenForms.OfType<EOSUtility.CaptureViewControls.DownloadMessageDlg>().Single().Controls.OfType<Button>().First().PerformClick();
            Downloads.Until("movie download", () => StartTests.Saved(saveFolder).Any(n => n.EndsWith(".MOV")) && !Application.OpenForms.OfType<DownloadProgress>().Any(),
                f => ((Button)f.AcceptButton).PerformClick(), 30);
            Assert.Equal(Directory.GetFiles(card, "MVI_*.MOV", SearchOption.AllDirectories).Select(File.ReadAllBytes),
                Directory.GetFiles(saveFolder, "*.MOV", SearchOption.AllDirectories).Select(File.ReadAllBytes));
            app.MainMenu.Close();
        });
    }
}
