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
/// (whose card the Camera tests set up) with the save folder in a fresh temporary folder.
/// </summary>
public class Downloads : IDisposable
{
    static Downloads()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Camera).TypeHandle);
    }

    private readonly CameraController controller;
    private readonly string saveFolder = Path.Combine(Path.GetTempPath(), "eu-dl-" + Guid.NewGuid().ToString("N"));

    public Downloads()
    {
        IntPtr list, camera;
        Assert.Equal(EDSDK.EDS_ERR_OK, EDSDK.EdsGetCameraList(out list));
        Assert.Equal(EDSDK.EDS_ERR_OK, EDSDK.EdsGetChildAtIndex(list, 0, out camera));
        EDSDK.EdsRelease(list);
        controller = new CameraController(camera);
        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("delay", new DelayEventArgs(0)));
        Directory.CreateDirectory(saveFolder);
        Settings.Reset();
        Settings["SaveFolder"] = saveFolder;
        Settings.Save();
    }

    public void Dispose()
    {
        controller.actionPerformedSync("terminate", EventArgs.Empty);
        Directory.Delete(saveFolder, true);
        Settings.Reset();
    }

    // The program's settings (EOSUtility.AppSettings).
    static readonly System.Configuration.ApplicationSettingsBase Settings = (System.Configuration.ApplicationSettingsBase)
        typeof(CameraModel).Assembly.GetType("EOSUtility.AppSettings").GetProperty("Default", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);

    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static void Click(Control c)
    {
        c.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
    }

    // Runs the message loop until the condition holds; a timer answers the modal dialogs on the way.
    static void Until(string what, Func<bool> done, Action<Form> answer = null, int seconds = 20)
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
        string[] card = Directory.GetFiles(Environment.GetEnvironmentVariable("EDSDK_CARD"), "*.JPG", SearchOption.AllDirectories)
            .Select(Path.GetFileName).OrderBy(n => n).ToArray();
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
            Until("card listed", () => view.ItemCount == card.Length);

            Field<CustomControl.BitmapButton>(window, "bitmapButtonInvertSel").PerformClick();
            CustomControl.BitmapButton download = Field<CustomControl.BitmapButton>(window, "bitmapButtonDL");
            Assert.True(download.Enabled);
            Click(download);
            Until("download", () => Directory.GetFiles(saveFolder, "*", SearchOption.AllDirectories).Length == card.Length && Application.OpenForms.Count == 1,
                f => { if (f is DownloadFolderConfirmDlg) f.DialogResult = DialogResult.OK; });
            window.Close();
        }
        // The default settings put each image, under its own name, in a folder of its shooting date.
        string[] saved = Directory.GetFiles(saveFolder, "*", SearchOption.AllDirectories);
        Assert.Equal(card, saved.Select(Path.GetFileName).OrderBy(n => n).ToArray());
        Assert.All(saved, f => Assert.Matches(@"^\d{4}_\d{2}_\d{2}$", Path.GetFileName(Path.GetDirectoryName(f))));
    }
}
