/*
 * Checks that the program hands each saved file to the linked application named in the
 * preferences, through the main download, the selected-image download, folder watching and remote
 * shooting. WithScript prepares a fresh card and save folder and writes a script that appends its
 * first argument to a file. It stores that script as the linked application, starts the program,
 * and in all cases closes the windows and deletes both files afterwards. HandedOn waits for the
 * script, then returns the sorted files saved. Each test compares these with the sorted paths the
 * script received.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility;
using Xunit;

// Each downloaded file goes to the linked application the preferences name, from the program's
// start: the "other application" is a script that appends its argument to a file.
[Collection("camera")]
public class LinkedApplicationTests
{
    // A fresh card and save folder, and the script as the other application (chosen or not yet).
    static void WithScript(bool chosen, Action<App, string, string, Func<string[]>> test)
    {
        StartTests.OnFreshCard((card, saveFolder) =>
        {
            // The script and its output file sit beside the save folder, not in it, so neither is
            // counted among the saved files.
            string script = saveFolder + "-linked.sh", handed = saveFolder + "-handed";
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> \"" + handed + "\"\n");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            // chosen true selects the script as the other application directly. False leaves the
            // choice at none with the script path stored, so the preferences test must pick it
            // itself.
            Downloads.Settings["LinkedApp"] = script;
            Downloads.Settings["IsLinkedAppOther"] = chosen;
            Downloads.Settings["IsLinkedAppNA"] = !chosen;
            Downloads.Settings.Save();
            // The windows share one reading of the card per camera session.
            SelectedImageDownload.theTree = null;
            App app = StartTests.Started();
            try
            {
                // The reader returns an empty array until the script has written. It sorts the
                // lines so the order in which files were handed on does not matter.
                test(app, card, saveFolder, () => File.Exists(handed) ? File.ReadAllLines(handed).OrderBy(n => n).ToArray() : new string[0]);
            }
            finally
            {
                app.MainMenu.Close();
                // The remote shooting window is left open by the end of the program.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    form.Dispose();
                File.Delete(script);
                File.Delete(handed);
            }
        });
    }

    // The final paths of the files in the save folder, once the script has had them all.
    static string[] HandedOn(string saveFolder, Func<string[]> handed, int count)
    {
        // Once the script has had at least count paths, the saved files must number exactly count,
        // so an extra file fails the test.
        StartTests.Until(() => handed().Length >= count);
        string[] saved = Directory.GetFiles(saveFolder, "*", SearchOption.AllDirectories).OrderBy(n => n).ToArray();
        Assert.Equal(count, saved.Length);
        return saved;
    }

    [Fact]
    public void DownloadHandsEachImageToTheApplicationChosenInThePreferences()
    {
        WithScript(false, (app, card, saveFolder, handed) =>
        {
            StartTests.ClickAnswering(StartTests.Find(app.MainMenu, "btnPreferences"), f =>
            {
                ComboBox linked = (ComboBox)StartTests.Find(f, "comboLinkedApplication");
                // The combo box is expected to list the script under its file name, and OK applies
                // the choice before the download.
                linked.SelectedIndex = linked.Items.IndexOf(Path.GetFileName((string)Downloads.Settings["LinkedApp"]));
                Downloads.Click(StartTests.Find(f, "btnOK"));
            });
            StartTests.Download(app);
            Assert.Equal(HandedOn(saveFolder, handed, 2), handed());
        });
    }

    [Fact]
    public void SelectedImageDownloadHandsEachImageOn()
    {
        WithScript(true, (app, card, saveFolder, handed) =>
        {
            SelectedImageDownload window = StartTests.SelectedImageDownloadListed(app, 2);
            Downloads.Field<CustomControl.BitmapButton>(window, "bitmapButtonInvertSel").PerformClick();
            Downloads.Click(StartTests.Find(window, "bitmapButtonDL"));
            // Any folder confirmation shown meanwhile is answered with OK until the script has had
            // two paths.
            Downloads.Until("download", () => handed().Length == 2, f => { if (f is DownloadFolderConfirmDlg) f.DialogResult = DialogResult.OK; });
            Assert.Equal(HandedOn(saveFolder, handed, 2), handed());
        });
    }

    [Fact]
    public void FolderWatchHandsEachImageOnFromTheSaveFolder()
    {
        WithScript(true, (app, card, saveFolder, handed) =>
        {
            string watched = saveFolder + "-watched";
            Directory.CreateDirectory(watched);
            bool started = false;
            DateTime end = DateTime.Now.AddSeconds(20);
            // The answering handler runs more than once. The first call sets the watched folder,
            // starts watching and copies every card JPG into it. A later call stops watching and
            // closes once two paths have arrived or 20 seconds have passed.
            StartTests.ClickAnswering(StartTests.Find(app.MainMenu, "btnFolderWatcher"), f =>
            {
                if (!started)
                {
                    StartTests.Find(f, "textBoxFolderNameToWatch").Text = watched;
                    Downloads.Click(StartTests.Find(f, "bitmapButtonStart"));
                    foreach (string image in Directory.GetFiles(card, "*.JPG", SearchOption.AllDirectories))
                        File.Copy(image, Path.Combine(watched, Path.GetFileName(image)));
                    started = true;
                }
                else if (handed().Length == 2 || DateTime.Now > end)
                {
                    Downloads.Click(StartTests.Find(f, "bitmapButtonStop"));
                    ((Button)StartTests.Find(f, "button3")).PerformClick();
                }
            });
            Directory.Delete(watched, true);
            Assert.Equal(HandedOn(saveFolder, handed, 2), handed());
        });
    }

    [Fact]
    public void RemoteShootingHandsEachShotOnUnderItsName()
    {
        WithScript(true, (app, card, saveFolder, handed) =>
        {
            ((Button)StartTests.Find(app.MainMenu, "btnCapture")).PerformClick();
            Control shutter = StartTests.Find(app.CaptureView, "takePictureButton");
            // Files ending in .tmp are ignored, so a shot still being written is not counted.
            Func<int> saved = () => Directory.GetFiles(saveFolder, "*", SearchOption.AllDirectories).Count(f => !f.EndsWith(".tmp", StringComparison.OrdinalIgnoreCase));
            for (int shot = 1; shot <= 2; shot++)
            {
                int before = handed().Length;
                // Each shot waits for an enabled shutter and a SaveTo of host, so the shot goes to
                // the PC rather than the card.
                StartTests.Until(() => shutter.Enabled && app.CameraController.CameraModel.SaveTo == (uint)EDSDK.EdsSaveTo.Host);
                CaptureWindowTests.Press(shutter);
                // A shot counts as done when the script has a new path and its path count equals
                // the saved count, which keeps the two in step before the next press.
                StartTests.Until(() => handed().Length > before && handed().Length == saved());
            }
            // The expected count is whatever number of files was saved, not a fixed 2.
            Assert.Equal(HandedOn(saveFolder, handed, saved()), handed());
        });
    }

    // The linked editor chosen but not installed: the start sets the choice to none, and the
    // download finishes with nothing handed on.
    [Fact]
    public void AnEditorThatIsNotInstalledFallsBackToNone()
    {
        StartTests.OnFreshCard((card, saveFolder) =>
        {
            Downloads.Settings["IsLinkedAppDPP"] = true;
            Downloads.Settings["IsLinkedAppNA"] = false;
            Downloads.Settings.Save();
            SelectedImageDownload.theTree = null;
            App app = StartTests.Started();
            // Started must already have rewritten the saved settings, turning DPP off and none on.
            Assert.Equal(false, Downloads.Settings["IsLinkedAppDPP"]);
            Assert.Equal(true, Downloads.Settings["IsLinkedAppNA"]);
            ((Button)StartTests.Find(app.MainMenu, "btnDownload")).PerformClick();
            // Nothing is linked, yet both card images must still be saved.
            Assert.Equal(2, StartTests.Saved(saveFolder).Length);
            app.MainMenu.Close();
        });
    }
}
