using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility;
using Xunit;

// The start of EOS Utility through its application object, against the stand-in camera.
[Collection("camera")]
public class StartTests
{
    internal static void Until(Func<bool> done, int steps = 400)
    {
        for (int i = 0; i < steps && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(25);
        }
    }

    // The session is open while the camera answers a command that needs it.
    static uint ReadProperty(CameraController controller)
    {
        return controller.actionPerformedSync("getproperty", new PropertyChangedEventArgs(EDSDK.PropID_Tv, 0));
    }

    internal static App Started()
    {
        App app = new App();
        Assert.True(app.Start(new string[0]));
        Assert.Same(app, App.Instance);
        Assert.True(app.MainMenu.Visible);
        return app;
    }

    [Fact]
    public void OpensTheCameraSessionAndTheMainWindowAndQuittingClosesThem()
    {
        App app = Started();
        CameraController controller = app.CameraController;
        Assert.Equal(EDSDK.EDS_ERR_OK, ReadProperty(controller));
        Assert.Equal(controller.CameraModel.DeviceInfo.szDeviceDescription, app.MainMenu.Controls["labelCamera"].Text);

        app.MainMenu.Close();
        Assert.Equal(EDSDK.EDS_ERR_SESSION_NOT_OPEN, ReadProperty(controller));
        Assert.True(app.MainMenu.IsDisposed);
    }

    [Fact]
    public void WithoutACameraTheMainWindowOpensWithTheCameraScreensOff()
    {
        Environment.SetEnvironmentVariable("EDSDK_NO_CAMERA", "1");
        App app;
        try
        {
            app = Started();
        }
        finally
        {
            Environment.SetEnvironmentVariable("EDSDK_NO_CAMERA", null);
        }
        Assert.Null(app.CameraController);
        Assert.Equal("MSG_NOT_FOUND_CAMERA", app.MainMenu.Controls["labelCamera"].Text);
        Assert.False(Find(app.MainMenu, "btnCapture").Enabled);
        Assert.True(Find(app.MainMenu, "btnFolderWatcher").Enabled);
        app.MainMenu.Close();
        Assert.True(app.MainMenu.IsDisposed);
    }

    // The person switches the camera off (the stand-in's file in the card's folder).
    static void SwitchOff(string card)
    {
        File.WriteAllText(Path.Combine(card, ".off"), "");
    }

    [Fact]
    public void SwitchingTheCameraOffEndsTheProgramOnceShutDownDelayIsCleared()
    {
        OnFreshCard((card, saveFolder) =>
        {
            App app = Started();
            CameraController controller = app.CameraController;
            Assert.Equal(EDSDK.EDS_ERR_OK, ReadProperty(controller));

            app.ShutDownDelay = true;
            SwitchOff(card);
            Until(() => app.MainMenu.IsDisposed, 40);
            Assert.True(app.MainMenu.Visible);

            app.ShutDownDelay = false;
            Until(() => app.MainMenu.IsDisposed);
            Assert.True(app.MainMenu.IsDisposed);
            Assert.Equal(EDSDK.EDS_ERR_SESSION_NOT_OPEN, ReadProperty(controller));
        });
    }

    [Fact]
    public void SwitchingTheCameraOffDuringRemoteShootingEndsTheProgram()
    {
        OnFreshCard((card, saveFolder) =>
        {
            App app = StartedWithoutLiveView();
            ((Button)Find(app.MainMenu, "btnCapture")).PerformClick();
            SwitchOff(card);
            Until(() => app.MainMenu.IsDisposed);
            Assert.True(app.MainMenu.IsDisposed);
            Assert.True(app.CaptureView.IsDisposed);
        });
    }

    [Fact]
    public void AScreenEndingTheSessionEndsTheProgram()
    {
        App app = Started();
        app.CameraController.actionPerformed("terminate");
        Until(() => app.MainMenu.IsDisposed);
        Assert.True(app.MainMenu.IsDisposed);
    }

    // The main window's buttons open their screens, and the screens switch between each other.

    internal const System.Reflection.BindingFlags Flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

    internal static Control Find(Form window, string name)
    {
        return window.Controls.Find(name, true).Single();
    }

    // The user opens the remote shooting window's tab before using what is on it; the camera's
    // answers then come back to its shown controls on the window's thread.
    internal static void ShowTab(App app, string page)
    {
        TabPage tab = (TabPage)Find(app.CaptureView, page);
        ((TabControl)tab.Parent).SelectedTab = tab;
        Downloads.Until("the tab shown", () => tab.Controls.Cast<Control>().All(c => c.IsHandleCreated));
    }

    // Clicks the button while a timer hands each modal window that opens to answer.
    internal static void ClickAnswering(Control button, Action<Form> answer)
    {
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
        // A dialog closed from a posted call before its modal loop waits leaves Mono's loop asleep
        // until the next event, which a user's mouse gives: a post each second stands in for it.
        using (new System.Threading.Timer(_ => { try { button.BeginInvoke((Action)(() => { })); } catch (Exception) { } }, null, 1000, 1000))
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    answer(f);
            };
            timer.Start();
            Downloads.Click(button);
        }
    }

    // The simulated camera keeps what earlier tests set: its live view is off, as when it is
    // switched on (only then does the remote shooting window let the user leave).
    internal static App StartedWithoutLiveView()
    {
        App app = Started();
        Assert.Equal(EDSDK.EDS_ERR_OK, app.CameraController.actionPerformedSync("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Evf_OutputDevice, 0, 4, 0u)));
        return app;
    }

    [Fact]
    public void RemoteShootingOpensFromTheMainWindowAndGoesBackToIt()
    {
        App app = StartedWithoutLiveView();
        ((Button)Find(app.MainMenu, "btnCapture")).PerformClick();
        Assert.True(app.CaptureView.Visible);
        Assert.False(app.MainMenu.Visible);

        ((Button)Find(app.CaptureView, "btnMainMenu")).PerformClick();
        Until(() => app.MainMenu.Visible);
        Assert.True(app.MainMenu.Visible);
        Assert.False(app.CaptureView.Visible);
        app.MainMenu.Close();
    }

    // A fresh copy of the card and the save folder in a fresh temporary folder, for one test.
    internal static void OnFreshCard(Action<string, string> test)
    {
        string card = EdsdkCameraTests.CopyCard();
        string saveFolder = Path.Combine(Path.GetTempPath(), "eu-start-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(saveFolder);
        Environment.SetEnvironmentVariable("EDSDK_CARD", card);
        Downloads.Settings.Reset();
        Downloads.Settings["SaveFolder"] = saveFolder;
        Downloads.Settings.Save();
        try
        {
            test(card, saveFolder);
        }
        finally
        {
            // A test that failed leaves no program running: the next one would wait on it.
            if (App.Instance?.MainMenu?.IsDisposed == false)
                App.Instance.MainMenu.Close();
            Environment.SetEnvironmentVariable("EDSDK_CARD", null);
            Downloads.Settings.Reset();
            Directory.Delete(card, true);
            Directory.Delete(saveFolder, true);
        }
    }

    internal static string[] Saved(string saveFolder)
    {
        return Directory.GetFiles(saveFolder, "*", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(n => n).ToArray();
    }

    // Presses the main window's "download images"; a progress window that has not closed by
    // itself within 30 s is closed, and the test fails.
    internal static void Download(App app)
    {
        DateTime end = DateTime.Now.AddSeconds(30);
        bool stayed = false;
        ClickAnswering(Find(app.MainMenu, "btnDownload"), f =>
        {
            if (f is DownloadProgress && DateTime.Now > end)
            {
                stayed = true;
                f.DialogResult = DialogResult.Cancel;
            }
        });
        Assert.False(stayed, "the download did not end");
    }

    // The download windows' reading of the card, once the camera has told it of what was
    // downloaded (the archive attribute cleared).
    static void UntilNewImagesAre(int count)
    {
        Downloads.Until("marks", () => SelectedImageDownload.theTree.VolumeList.Single().Items.Count(i => (i.Attribute & EDSDK.EdsFileAttribute.Archive) != 0) == count);
    }

    [Fact]
    public void DownloadDownloadsTheNewImagesOfTheCard()
    {
        OnFreshCard((card, saveFolder) =>
        {
            SelectedImageDownload.theTree = null;
            App app = Started();
            string[] images = Directory.GetFiles(card, "*.JPG", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Download(app);
            Assert.Equal(images, Saved(saveFolder));
            app.MainMenu.Close();

            // The card, taken out and put in again, is read afresh as at the next start: it has
            // kept the marks of what was downloaded.
            Directory.Move(card, card + "-again");
            Environment.SetEnvironmentVariable("EDSDK_CARD", card + "-again");
            SelectedImageDownload.theTree = null;
            try
            {
                app = Started();
                Download(app);
                Assert.Equal(images, Saved(saveFolder));
                app.MainMenu.Close();
            }
            finally
            {
                Directory.Move(card + "-again", card);
            }
        });
    }

    // Ticks the named images in the selected-image download's list, as the space key does.
    internal static void Tick(SelectedImageDownload window, params string[] names)
    {
        var list = (System.Collections.Generic.List<ObjectItemInfo>)typeof(SelectedImageDownload).GetField("activeList", Flags).GetValue(window);
        foreach (string name in names)
            typeof(SelectedImageDownload).GetMethod("ThumbnailItemUpdateEvent", Flags).Invoke(window, new object[] { window,
                new CustomControl.ThumbnailItemUpdateArgs(list.FindIndex(i => i.DirectoryInfo.szFileName == name), CustomControl.ThumbnailItemUpdateArgs.UpdateType.SpaceKey, null) });
    }

    // The selected-image download window, from the main window, listing the card's images.
    internal static SelectedImageDownload SelectedImageDownloadListed(App app, int images)
    {
        ((Button)Find(app.MainMenu, "btnSelectDownload")).PerformClick();
        SelectedImageDownload window = app.SelectedImageDownload;
        Downloads.Until("card read", () => SelectedImageDownload.theTree.InitFlag);
        // The stand-in camera reports no current card, so the user picks the card's tab.
        Downloads.Click(Find(window, "bitmapButtonSD"));
        Downloads.Until("card listed", () => Downloads.Field<CustomControl.ThumbnailView>(window, "thumbnailView1").ItemCount == images);
        return window;
    }

    // A selected-image download of two of the card's four images, then "download images" (the
    // new ones) from the main window: the two others come and the download ends; a second press
    // finds nothing new.
    [Fact]
    public void DownloadAfterASelectedImageDownloadTakesOnlyTheOtherImages()
    {
        OnFreshCard((card, saveFolder) =>
        {
            string first = Directory.GetFiles(card, "*.JPG", SearchOption.AllDirectories)[0];
            File.Copy(first, Path.Combine(Path.GetDirectoryName(first), "IMG_0003.JPG"));
            File.Copy(first, Path.Combine(Path.GetDirectoryName(first), "IMG_0004.JPG"));
            SelectedImageDownload.theTree = null;
            App app = Started();
            SelectedImageDownload window = SelectedImageDownloadListed(app, 4);
            Tick(window, "IMG_0002.JPG", "IMG_0003.JPG");
            Downloads.Click(Find(window, "bitmapButtonDL"));
            Downloads.Until("selected download", () => Saved(saveFolder).Length == 2 && !Application.OpenForms.OfType<DownloadProgress>().Any(),
                f => { if (f is DownloadFolderConfirmDlg) f.DialogResult = DialogResult.OK; });
            Assert.Equal(new[] { "IMG_0002.JPG", "IMG_0003.JPG" }, Saved(saveFolder));
            ((Button)Find(window, "bitmapButtonMainMenu")).PerformClick();
            UntilNewImagesAre(2);

            Download(app);
            Assert.Equal(new[] { "IMG_0001.JPG", "IMG_0002.JPG", "IMG_0003.JPG", "IMG_0004.JPG" }, Saved(saveFolder));
            UntilNewImagesAre(0);
            Download(app);
            Assert.Equal(4, Saved(saveFolder).Length);
            app.MainMenu.Close();
        });
    }

    // After the preferences were opened and closed, an image taken off the card behind the
    // program's back fails its download: the camera's error is reported, the download ends, and
    // the program goes on (a shot of remote shooting still arrives).
    [Fact]
    public void ADownloadErrorAfterThePreferencesClosedEndsTheDownloadAndTheProgramGoesOn()
    {
        OnFreshCard((card, saveFolder) =>
        {
            SelectedImageDownload.theTree = null;
            App app = StartedWithoutLiveView();
            ClickAnswering(Find(app.MainMenu, "btnPreferences"), f => f.Close());
            SelectedImageDownload window = SelectedImageDownloadListed(app, 2);
            ((Button)Find(window, "bitmapButtonMainMenu")).PerformClick();
            uint error = 0;
            app.CameraController.CameraModel.Error += (o, e) => error = e.ErrorCode;
            foreach (string image in Directory.GetFiles(card, "*.JPG", SearchOption.AllDirectories))
                File.Delete(image);
            Download(app);
            Assert.Equal(EDSDK.EDS_ERR_FILE_NOT_FOUND, error);
            Assert.DoesNotContain(Saved(saveFolder), n => n.EndsWith(".JPG"));

            ((Button)Find(app.MainMenu, "btnCapture")).PerformClick();
            Control shutter = Find(app.CaptureView, "takePictureButton");
            Downloads.Until("shutter", () => shutter.Enabled && app.CameraController.CameraModel.SaveTo == (uint)EDSDK.EdsSaveTo.Host);
            CaptureWindowTests.Press(shutter);
            Downloads.Until("shot", () => Saved(saveFolder).Count(n => n.EndsWith(".JPG")) == 1);
            app.MainMenu.Close();
        });
    }

    // The selected-image download and the remote shooting window open each other, and both go
    // back to the main window.
    [Fact]
    public void SelectedImageDownloadOpensFromTheMainWindowAndSwitchesToRemoteShooting()
    {
        SelectedImageDownload.theTree = null;
        App app = StartedWithoutLiveView();
        ((Button)Find(app.MainMenu, "btnSelectDownload")).PerformClick();
        Assert.True(app.SelectedImageDownload.Visible);
        Assert.False(app.MainMenu.Visible);

        ((Button)Find(app.SelectedImageDownload, "bitmapButtonCapture")).PerformClick();
        Until(() => app.CaptureView != null && app.CaptureView.Visible);
        Assert.True(app.CaptureView.Visible);
        Assert.False(app.SelectedImageDownload.Visible);

        Until(() => Find(app.CaptureView, "btnEtc").Enabled);
        ((Button)Find(app.CaptureView, "btnEtc")).PerformClick();
        // The menu of the button holds the selected-image download.
        ContextMenuStrip menu = (ContextMenuStrip)typeof(CaptureView).GetField("context", Flags).GetValue(app.CaptureView);
        typeof(ToolStrip).GetMethod("OnItemClicked", Flags).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items["DL"]) });
        Until(() => app.SelectedImageDownload.Visible);
        Assert.False(app.CaptureView.Visible);

        ((Button)Find(app.SelectedImageDownload, "bitmapButtonMainMenu")).PerformClick();
        Until(() => app.MainMenu.Visible);
        Assert.False(app.SelectedImageDownload.Visible);
        app.MainMenu.Close();
    }

    // Folder watch moves a new image of the watched folder into the save folder.
    [Fact]
    public void FolderWatchMovesANewImageIntoTheSaveFolder()
    {
        OnFreshCard((card, saveFolder) =>
        {
            string watched = saveFolder + "-watched";
            Directory.CreateDirectory(watched);
            App app = Started();
            bool started = false;
            DateTime end = DateTime.Now.AddSeconds(20);
            ClickAnswering(Find(app.MainMenu, "btnFolderWatcher"), f =>
            {
                if (!started)
                {
                    Find(f, "textBoxFolderNameToWatch").Text = watched;
                    Downloads.Click(Find(f, "bitmapButtonStart"));
                    File.Copy(Directory.GetFiles(card, "*.JPG", SearchOption.AllDirectories)[0], Path.Combine(watched, "IMG_0100.JPG"));
                    started = true;
                }
                else if (Saved(saveFolder).Length > 0 || DateTime.Now > end)
                {
                    Downloads.Click(Find(f, "bitmapButtonStop"));
                    ((Button)Find(f, "button3")).PerformClick();
                }
            });
            Assert.Equal(new[] { "IMG_0100.JPG" }, Saved(saveFolder));
            Assert.Empty(Directory.GetFiles(watched));
            app.MainMenu.Close();
            Directory.Delete(watched, true);
        });
    }

    // One second of 16-bit stereo silence.
    static string Wave(string folder, string name, int rate)
    {
        string wave = Path.Combine(folder, name + ".wav");
        using (BinaryWriter w = new BinaryWriter(File.Create(wave)))
        {
            w.Write("RIFF".ToCharArray()); w.Write(36 + rate * 4); w.Write("WAVEfmt ".ToCharArray());
            w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(rate); w.Write(rate * 4); w.Write((short)4); w.Write((short)16);
            w.Write("data".ToCharArray()); w.Write(rate * 4); w.Write(new byte[rate * 4]);
        }
        return wave;
    }

    // Setting menu, music: two WAVE files (one converted to the camera's 48 kHz) go onto the card,
    // show in the camera's list at once (registering again uploads nothing) and are listed again
    // on reopening; a file that is not a WAVE is refused.
    [Fact]
    public void MusicFromTheSettingMenuRegistersWaveFilesOnTheCard()
    {
        OnFreshCard((card, saveFolder) =>
        {
            string[] files = { Wave(saveFolder, "Tune", 44100), Wave(saveFolder, "Song", 48000), Path.Combine(saveFolder, "Notes.wav") };
            File.WriteAllText(files[2], "not a wave");
            string music = Path.Combine(card, "MUSIC");
            App app = StartedWithoutLiveView();
            ((Button)Find(app.MainMenu, "btnCapture")).PerformClick();
            ShowTab(app, "tabPageSetting");
            Control item = (Control)typeof(SettingMenu).GetMethod("getMenuItem", Flags).Invoke(Find(app.CaptureView, "settingMenu"), new object[] { SettingMenu.MenuList.BGM });
            int step = 0;
            string shown = null, room = null;
            bool again = false;
            Func<BGMSettingDlg, ListView> list = dialog => (ListView)Find(dialog, "listMusicView");
            ClickAnswering(item, f =>
            {
                BGMSettingDlg dialog = f as BGMSettingDlg;
                // The upload's progress closes by itself; the user answers the warnings.
                if (f is UploadProgress)
                    return;
                if (dialog == null)
                    f.DialogResult = DialogResult.OK;
                else if (step++ == 0)
                    // The files the user picks in the open dialog, then the register button.
                    dialog.BeginInvoke((Action)(() =>
                    {
                        foreach (string file in files)
                            typeof(BGMSettingDlg).GetMethod("musicFileAdd", Flags).Invoke(dialog, new object[] { file, true });
                        Downloads.Click(Find(dialog, "buttonRegist"));
                    }));
                else if (shown == null && dialog.Enabled && Find(dialog, "textBoxCameraList").Text.Contains("Song"))
                {
                    shown = Find(dialog, "textBoxCameraList").Text;
                    room = Find(dialog, "label2").Text;
                    dialog.BeginInvoke((Action)(() => { Downloads.Click(Find(dialog, "buttonRegist")); again = true; }));
                }
                else if (again && dialog.Enabled || step > 400)
                    dialog.DialogResult = DialogResult.OK;
            });
            Assert.Equal("Tune\r\nSong\r\n", shown);
            // The card's room (2 GB, less what is on it) is shown in GB.
            Assert.EndsWith("GB", room);
            Assert.Equal(new[] { 48000, 48000 }, Directory.GetFiles(music).Select(f => BitConverter.ToInt32(File.ReadAllBytes(f), 24)));
            string[] listed = null;
            ClickAnswering(item, f =>
            {
                TextBox camera = (TextBox)Find(f, "textBoxCameraList");
                listed = list((BGMSettingDlg)f).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                if (camera.Text.Contains("Song"))
                    f.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new[] { "Tune", "Song" }, listed);
            app.MainMenu.Close();
        });
    }

    // On a model that can (K169), the camera's direct-transfer button opens the direct-transfer
    // window; the card's images land in the save folder under the name rule and it closes.
    [Fact]
    public void TheCamerasDirectTransferButtonDownloadsTheImagesIntoTheSaveFolder()
    {
        OnFreshCard((card, saveFolder) =>
        {
            Downloads.Settings["FileCustomizeIndex"] = 1;
            Downloads.Settings["FileNamePrefix"] = "TRIP";
            Downloads.Settings["FileNameNumber"] = 7;
            Downloads.Settings.Save();
            Environment.SetEnvironmentVariable("EDSDK_MODEL", "0x80000169");
            App app;
            try
            {
                app = Started();
            }
            finally
            {
                Environment.SetEnvironmentVariable("EDSDK_MODEL", null);
            }
            File.WriteAllText(Path.Combine(card, ".direct-transfer"), "");
            // The window is made once, and shows as a dialog while the images come.
            Func<DirectTransfer> window = () => (DirectTransfer)typeof(App).GetField("directTransfer", Flags).GetValue(app);
            Until(() => window() != null && !window().Visible && Saved(saveFolder).Length == 2);
            Assert.Equal("100-0002", Find(window(), "label1").Text);
            Assert.Equal(new[] { "TRIP_0007.JPG", "TRIP_0008.JPG" }, Saved(saveFolder));
            app.MainMenu.Close();
        });
    }

    // K252 refuses the mode at once while its dial is on movie: the warning stays until the dial
    // is turned, and no image comes.
    [Fact]
    public void DirectTransferWithTheDialOnMovieShowsTheWarningUntilItIsTurned()
    {
        OnFreshCard((card, saveFolder) =>
        {
            Environment.SetEnvironmentVariable("EDSDK_MODEL", "0x80000252");
            App app;
            try
            {
                app = Started();
            }
            finally
            {
                Environment.SetEnvironmentVariable("EDSDK_MODEL", null);
            }
            Func<uint, uint> dial = mode => app.CameraController.actionPerformedSync("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_AEMode, 0, 4, mode));
            Assert.Equal(EDSDK.EDS_ERR_OK, dial(EDSDK.AEMode_Movie));
            File.WriteAllText(Path.Combine(card, ".direct-transfer"), "");
            Until(() => Application.OpenForms.OfType<CanNotDTDlg>().Any(f => f.Visible));
            CanNotDTDlg warning = Application.OpenForms.OfType<CanNotDTDlg>().Single();
            Assert.False(((Form)typeof(App).GetField("directTransfer", Flags).GetValue(app)).Visible);
            Assert.Empty(Saved(saveFolder));

            Assert.Equal(EDSDK.EDS_ERR_OK, dial(3));
            Until(() => warning.IsDisposed);
            Assert.True(warning.IsDisposed);
            app.MainMenu.Close();
        });
    }

    [Fact]
    public void PreferencesOpenFromTheMainWindow()
    {
        App app = Started();
        Form shown = null;
        ClickAnswering(Find(app.MainMenu, "btnPreferences"), f => { shown = f; f.Close(); });
        Assert.Same(app.ApplicationSettings, shown);
        app.MainMenu.Close();
    }

    [Fact]
    public void TheLaunchActionOpensItsScreenFirst()
    {
        Downloads.Settings["LaunchActionMainMenu"] = false;
        Downloads.Settings["LaunchActionCapture"] = true;
        Downloads.Settings.Save();
        App app;
        try
        {
            app = new App();
            Assert.True(app.Start(new string[0]));
        }
        finally
        {
            Downloads.Settings.Reset();
        }
        Assert.True(app.CaptureView.Visible);
        Assert.False(app.MainMenu.Visible);
        app.MainMenu.Close();
    }
}
