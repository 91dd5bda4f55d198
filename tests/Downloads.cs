using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility;
using Xunit;

/// <summary>
/// The download, folder watch and preference screens of EOS Utility, on the stand-in camera
/// with a fresh copy of its card and the save folder in a fresh temporary folder.
/// </summary>
[Collection("Camera")]
public class Downloads : IDisposable
{
    private readonly string card = EdsdkCameraTests.CopyCard();

    private CameraController controller;
    private readonly string saveFolder = Path.Combine(Path.GetTempPath(), "eu-dl-" + Guid.NewGuid().ToString("N"));

    public Downloads()
    {
        Environment.SetEnvironmentVariable("EDSDK_CARD", card);
        Assert.Equal(EDSDK.EDS_ERR_OK, EDSDK.EdsInitializeSDK());
        OpenSession();
        Directory.CreateDirectory(saveFolder);
        Assert.StartsWith(Path.GetTempPath(), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
        Settings.Reset();
        Settings["SaveFolder"] = saveFolder;
        Settings.Save();
    }

    void OpenSession()
    {
        IntPtr list, camera;
        Assert.Equal(EDSDK.EDS_ERR_OK, EDSDK.EdsGetCameraList(out list));
        Assert.Equal(EDSDK.EDS_ERR_OK, EDSDK.EdsGetChildAtIndex(list, 0, out camera));
        EDSDK.EdsRelease(list);
        controller = new CameraController(camera);
        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("delay", new DelayEventArgs(0)));
        // The windows share one reading of the card per camera session.
        SelectedImageDownload.theTree = null;
    }

    // Ends the session; the camera keeps no handler of this controller for later tests.
    void CloseSession()
    {
        controller.actionPerformedSync("terminate", EventArgs.Empty);
        IntPtr camera = controller.CameraModel.Camera;
        EDSDK.EdsSetPropertyEventHandler(camera, EDSDK.PropertyEvent_All, null, IntPtr.Zero);
        EDSDK.EdsSetObjectEventHandler(camera, EDSDK.ObjectEvent_All, null, IntPtr.Zero);
        EDSDK.EdsSetCameraStateEventHandler(camera, EDSDK.StateEvent_All, null, IntPtr.Zero);
    }

    public void Dispose()
    {
        CloseSession();
        Directory.Delete(saveFolder, true);
        Directory.Delete(card, true);
        Environment.SetEnvironmentVariable("EDSDK_CARD", null);
        Settings.Reset();
    }

    // The program's settings (EOSUtility.AppSettings).
    internal static readonly System.Configuration.ApplicationSettingsBase Settings = (System.Configuration.ApplicationSettingsBase)
        typeof(CameraModel).Assembly.GetType("EOSUtility.AppSettings").GetProperty("Default", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);

    internal static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    internal static void Click(Control c)
    {
        c.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
    }

    // Runs the message loop until the condition holds; a timer answers the modal dialogs on the way.
    internal static void Until(string what, Func<bool> done, Action<Form> answer = null, int seconds = 20)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        using (Timer timer = new Timer { Interval = 50 })
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    if (answer != null) answer(f);
            };
            timer.Start();
            while (!done() && DateTime.Now < end)
                Application.DoEvents();
        }
        Assert.True(done(), what + " did not happen; open: " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "+" : "-"))));
    }

    [Fact]
    public void SelectedImageDownloadListsTheCardAndDownloadsTheCheckedImages()
    {
        string[] images = Directory.GetFiles(card, "*.JPG", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        using (SelectedImageDownload window = new SelectedImageDownload(controller))
        using (ApplicationSettings settings = new ApplicationSettings())
        {
            window.AppSettingDlg = settings;
            window.InitializeController();
            window.Show();
            CustomControl.ThumbnailView view = Field<CustomControl.ThumbnailView>(window, "thumbnailView1");
            // The stand-in camera reports no current card, so the user picks the card's tab.
            Until("card read", () => SelectedImageDownload.theTree.InitFlag);
            Click(Field<Control>(window, "bitmapButtonSD"));
            Until("card listed", () => view.ItemCount == images.Length);
            // Each thumbnail, once read, tells its picture's file name and details.
            ToolTip tips = Field<ToolTip>(view, "toolTip1");
            Until("thumbnail tips", () => images.All(name => view.Controls.OfType<CustomControl.ThumbnailItem>().Any(t => tips.GetToolTip(t.ToolTipArea).StartsWith("FileName : " + name + "\n"))));

            Field<CustomControl.BitmapButton>(window, "bitmapButtonInvertSel").PerformClick();
            CustomControl.BitmapButton download = Field<CustomControl.BitmapButton>(window, "bitmapButtonDL");
            Assert.True(download.Enabled);
            Click(download);
            Until("download", () => Directory.GetFiles(saveFolder, "*", SearchOption.AllDirectories).Length == images.Length && !Application.OpenForms.OfType<DownloadProgress>().Any(),
                f => { if (f is DownloadFolderConfirmDlg) f.DialogResult = DialogResult.OK; });
            window.Close();
        }
        // The default settings put each image, under its own name, in a folder of its shooting date.
        string[] saved = Directory.GetFiles(saveFolder, "*", SearchOption.AllDirectories);
        Assert.Equal(images, saved.Select(Path.GetFileName).OrderBy(n => n).ToArray());
        Assert.All(saved, f => Assert.Matches(@"^\d{4}_\d{2}_\d{2}$", Path.GetFileName(Path.GetDirectoryName(f))));
    }

    // EOSUtility.AutoDownloader.Run: mode 0 downloads the images not downloaded yet, 1 all.
    bool AutoDownload(int mode)
    {
        object downloader = Activator.CreateInstance(typeof(CameraModel).Assembly.GetType("EOSUtility.AutoDownloader"), controller);
        return (bool)downloader.GetType().GetMethod("Run").Invoke(downloader, new object[] { mode });
    }

    [Fact]
    public void AutoDownloaderDownloadsTheNewImagesOnce()
    {
        Assert.True(AutoDownload(0));
        Assert.Equal(Directory.GetFiles(card, "*.JPG", SearchOption.AllDirectories).Length, Directory.GetFiles(saveFolder, "*", SearchOption.AllDirectories).Length);
        // The card marks what was downloaded; the next session finds nothing new.
        CloseSession();
        OpenSession();
        Assert.False(AutoDownload(0));
    }

    [Fact]
    public void FolderWatcherReportsANewImageInTheWatchedFolder()
    {
        string watched = Path.Combine(saveFolder, "..", Path.GetFileName(saveFolder) + "-watched");
        Directory.CreateDirectory(watched);
        string detected = null;
        using (FolderWatcher window = new FolderWatcher())
        {
            window.Detect += (o, e) => detected = e.FileName;
            window.Show();
            Field<TextBox>(window, "textBoxFolderNameToWatch").Text = watched;
            Click(Field<Control>(window, "bitmapButtonStart"));
            string image = Path.Combine(watched, "IMG_0001.JPG");
            File.Copy(Directory.GetFiles(card, "*.JPG", SearchOption.AllDirectories)[0], image);
            Until("detection", () => detected != null);
            Assert.Equal(image, detected);
            window.Close();
        }
        Directory.Delete(watched, true);
    }

    [Fact]
    public void PreferencesShowTheSettingsAndSaveTheChanges()
    {
        Settings["FileNamePrefix"] = "TRIP";
        Settings["SubFolderDownload"] = false;
        Settings.Save();
        if (App.Instance == null)
            new App();
        using (ApplicationSettings dialog = new ApplicationSettings())
        {
            dialog.SetCameraController(controller);
            dialog.Show();
            Assert.Equal(saveFolder, Field<TextBox>(dialog, "textSaveFolder").Text);
            Assert.Equal("TRIP", Field<TextBox>(dialog, "textFileNamePrefix").Text);
            CheckBox subFolder = Field<CheckBox>(dialog, "checkSubFolderDownload");
            Assert.False(subFolder.Checked);

            subFolder.Checked = true;
            Field<TextBox>(dialog, "textFileNamePrefix").Text = "HOLIDAY";
            Click(Field<Button>(dialog, "btnOK"));
        }
        Settings.Reload();
        Assert.Equal("HOLIDAY", Settings["FileNamePrefix"]);
        Assert.Equal(true, Settings["SubFolderDownload"]);
    }

    // The file name rule "prefix_number": the number counts on and is kept for the next start,
    // and a name that is taken (by any extension) gets a suffix.
    [Fact]
    public void RenamingNumbersTheFilesAndKeepsTakenNamesApart()
    {
        Settings["FileCustomizeIndex"] = 1;
        Settings["FileNamePrefix"] = "TRIP";
        Settings["FileNameNumber"] = 7;
        Settings.Save();
        File.WriteAllText(Path.Combine(saveFolder, "TRIP_0008.CR2"), "");
        string[] downloads = new string[2];
        for (int i = 0; i < 2; i++)
        {
            downloads[i] = Path.Combine(card, "IMG_000" + (i + 1) + ".JPG");
            File.WriteAllText(downloads[i], "");
        }
        RenameCountroller rename = new RenameCountroller();
        Assert.Equal(Path.Combine(saveFolder, "TRIP_0007.JPG"), rename.Execute(new ObjectItemInfo(downloads[0]), false));
        Assert.Equal(Path.Combine(saveFolder, "TRIP_0008_1.JPG"), rename.Execute(new ObjectItemInfo(downloads[1]), false));
        Assert.True(File.Exists(Path.Combine(saveFolder, "TRIP_0008_1.JPG")));
        Settings.Reload();
        Assert.Equal(9, Settings["FileNameNumber"]);
    }

    // The camera's thread renames each download and saves the next number while the UI thread
    // saves the window settings (EOSUtility.Properties.Settings), after a window with a save folder
    // label has closed: both classes write the one user.config, which must stay readable, and the
    // closed label's handler of the save must not stop it.
    [Fact]
    public void RenamingOnTheCameraThreadSavesTheNumberAfterAWindowClosedAndWhileTheUiSaves()
    {
        using (Form closed = new Form())
        {
            closed.Controls.Add((Control)Activator.CreateInstance(typeof(CameraModel).Assembly.GetType("EOSUtility.SaveFolderLabel")));
            closed.Show();
            closed.Close();
        }
        Settings["FileCustomizeIndex"] = 1;
        Settings["FileNameNumber"] = 1;
        System.Configuration.ApplicationSettingsBase window = (System.Configuration.ApplicationSettingsBase)typeof(CameraModel).Assembly
            .GetType("EOSUtility.Properties.Settings").GetProperty("Default", BindingFlags.Static | BindingFlags.Public).GetValue(null);
        Exception fault = null;
        bool renamed = false;
        System.Threading.Thread camera = new System.Threading.Thread(() =>
        {
            try
            {
                for (int i = 0; i < 10; i++)
                {
                    string shot = Path.Combine(card, "SHOT" + i + ".JPG");
                    File.WriteAllText(shot, "");
                    new RenameCountroller().Execute(new ObjectItemInfo(shot), false);
                }
            }
            catch (Exception e)
            {
                fault = e;
            }
            renamed = true;
        });
        camera.Start();
        for (int i = 0; !System.Threading.Volatile.Read(ref renamed); i++)
            window["FirmupFileInitialDirectory"] = "folder" + i;
        Assert.Null(fault);
        Settings.Reload();
        Assert.Equal(11, Settings["FileNameNumber"]);
    }

    // A custom folder rule is edited as text with its keywords named, and comes back unchanged;
    // the presets come first in the list the preferences offer.
    [Fact]
    public void CustomFolderRuleComesBackFromItsText()
    {
        using (FolderNameCustomizeDlg dialog = new FolderNameCustomizeDlg())
        {
            dialog.setRule(1, "<5>|\\|<1>|");
            string[] texts = dialog.getText().ToArray();
            Assert.Equal(3 + 3, texts.Length);
            Assert.DoesNotContain("<5>", texts[3]);
            Assert.Equal("<5>|\\|<1>|", dialog.getRule(1));
            Assert.Equal("", dialog.getRule(2));
        }
    }
}
