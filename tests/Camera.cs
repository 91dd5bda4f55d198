/*
 * Drives a CameraController against the first camera the SDK lists and checks each family of its
 * commands through the events its CameraModel raises. The static constructor copies the card and
 * initializes the SDK once. Each test gets a new controller whose session is open before the test
 * body runs, and Dispose terminates that session and removes the save folder. actionPerformed
 * queues a command and returns, so tests use Wait to subscribe, act and block until the matching
 * event arrives, while actionPerformedSync returns the command's result code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using EDSDKLib;
using EOSUtility;
using Xunit;

/// <summary>
/// The camera layer of EOS Utility against the stand-in camera (stubs/): a controller built as
/// the program builds it, for the first camera the SDK lists, and each family of its commands.
/// </summary>
public class Camera : IDisposable
{
    static Camera()
    {
        // The camera's card is a copy of the build's, so the shots stay out of it.
        string card = Path.Combine(Path.GetTempPath(), "eu-card-" + Guid.NewGuid().ToString("N"));
        foreach (string file in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(CameraModel).Assembly.Location), "card"), "*", SearchOption.AllDirectories))
        {
            // The index of the separator-card-separator segment plus 5 is that segment's trailing
            // separator. For example, .../bin/card/DCIM/100/A.JPG is copied to <temp
            // card>/DCIM/100/A.JPG.
            string copy = card + file.Substring(file.IndexOf(Path.DirectorySeparatorChar + "card" + Path.DirectorySeparatorChar) + 5);
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        // This is set before EdsInitializeSDK, which runs once for all tests in this class.
        Environment.SetEnvironmentVariable("EDSDK_CARD", card);
        EDSDK.EdsInitializeSDK();
    }

    private readonly CameraController controller;
    private readonly CameraModel model;
    private readonly string saveFolder = Path.Combine(Path.GetTempPath(), "eu-camera-" + Guid.NewGuid().ToString("N"));

    public Camera()
    {
        IntPtr list, camera;
        Assert.Equal(EDSDK.EDS_ERR_OK, EDSDK.EdsGetCameraList(out list));
        Assert.Equal(EDSDK.EDS_ERR_OK, EDSDK.EdsGetChildAtIndex(list, 0, out camera));
        // Only the list is released here; the camera pointer is handed to the controller.
        EDSDK.EdsRelease(list);
        controller = new CameraController(camera);
        model = controller.CameraModel;
        Directory.CreateDirectory(saveFolder);
        model.SaveFolder = saveFolder;
        // The session is open once the first queued command (OpenSession) is through.
        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("delay", new DelayEventArgs(0)));
    }

    public void Dispose()
    {
        // The result is not checked, so teardown still runs after a test that has already
        // terminated the session.
        controller.actionPerformedSync("terminate", EventArgs.Empty);
        Directory.Delete(saveFolder, true);
    }

    /// <summary>
    /// Subscribes through the given callback before acting, so an event raised at once is not
    /// missed. The first event that passes match is kept and later ones are ignored, and the test
    /// fails if none arrives within 10 seconds.
    /// </summary>
    private static T Wait<T>(Action<Action<T>> subscribe, Func<T, bool> match, Action act) where T : class
    {
        T found = null;
        using (ManualResetEvent done = new ManualResetEvent(false))
        {
            subscribe(e => { if (found == null && match(e)) { found = e; done.Set(); } });
            act();
            Assert.True(done.WaitOne(10000), typeof(T).Name + " did not come");
        }
        return found;
    }

    [Fact]
    public void OpensTheSessionWithTheModelOfTheCamera()
    {
        Assert.NotEqual(0u, model.ModelID);
        // Model classes are named by the low 12 bits of ModelID in three hex digits: 0x12345678 &
        // 0xFFF = 0x678, which gives CameraModelK678.
        Assert.Equal("CameraModelK" + (model.ModelID & 0xFFF).ToString("X3"), model.GetType().Name);
        Assert.NotEqual(string.Empty, model.FirmVersion);
    }

    [Fact]
    public void SetPropertyComesBackAsPropertyChanged()
    {
        // The description is requested asynchronously and read from its event, then checked
        // against the model's cached copy.
        EDSDK.EdsPropertyDesc desc = Wait<PropertyDescChangedEventArgs>(h => model.PropertyDescChanged += (s, e) => h(e),
            e => e.PropertyID == EDSDK.PropID_Tv,
            () => controller.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(EDSDK.PropID_Tv))).PropertyDesc;
        Assert.True(desc.NumElements > 1);
        Assert.Equal(desc.NumElements, model.GetPropertyDesc(EDSDK.PropID_Tv).NumElements);

        // Takes the last listed value, or the first one when the last is already current, so the
        // set produces a real change to wait for.
        uint tv = (uint)desc.PropDesc[desc.NumElements - 1];
        if (tv == model.Tv)
        {
            tv = (uint)desc.PropDesc[0];
        }
        PropertyChangedEventArgs changed = Wait<PropertyChangedEventArgs>(h => model.PropertyChanged += (s, e) => h(e),
            e => e.PropertyID == EDSDK.PropID_Tv && (uint)e.Data == tv,
            () => controller.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Tv, 0, 4, tv)));
        Assert.Equal(tv, model.Tv);
    }

    [Fact]
    public void RefusedPropertyIsReportedAndTheKeptValueAnnouncedAgain()
    {
        // A synchronous read comes first so that model.Tv holds the camera's value before the
        // refused set.
        controller.actionPerformedSync("getproperty", new PropertyChangedEventArgs(EDSDK.PropID_Tv, 0));
        uint kept = model.Tv;
        List<object> announced = new List<object>();
        model.PropertyChanged += (s, e) => { if (e.PropertyID == EDSDK.PropID_Tv) announced.Add(e.Data); };
        // 0xFFFF is a value that this test expects the camera to refuse.
        EOSUtility.ErrorEventArgs error = Wait<EOSUtility.ErrorEventArgs>(h => model.Error += (s, e) => h(e), e => true,
            () => controller.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Tv, 0, 4, 0xFFFFu)));
        Assert.NotEqual(EDSDK.EDS_ERR_OK, error.ErrorCode);
        // Exactly one Tv announcement follows the refusal, and it carries the kept value.
        Assert.Equal(new object[] { kept }, announced);
        Assert.Equal(kept, model.Tv);
    }

    [Fact]
    public void TakePictureShowsTheNewFileAndDownloadsItIntoTheSaveFolder()
    {
        // Saving to both camera and host makes the shot appear in a directory change and also be
        // downloaded.
        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_SaveTo, 0, 4, EDSDK.EdsSaveTo_Camera | EDSDK.EdsSaveTo_Host)));
        List<ObjectItemInfo> created = new List<ObjectItemInfo>();
        // Created items are collected from directory change events so that the shot's card path
        // can be checked after the download.
        model.DirectoryItemChange += (s, e) => created.AddRange(e.ObjectList.FindAll(i => i.Event == ObjectItemEvent.Created));
        DownloadEventArgs done = Wait<DownloadEventArgs>(h => model.DownloadComplete += (s, e) => h(e),
            e => true, () => controller.actionPerformed("takepicture"));
        Assert.Equal(saveFolder, Path.GetDirectoryName(done.FileName));
        Assert.Equal(done.ItemInfo.DirectoryInfo.Size, (ulong)new FileInfo(done.FileName).Length);
        ObjectItemInfo shot = created.Find(i => i.DirectoryInfo.szFileName == done.ItemInfo.DirectoryInfo.szFileName);
        Assert.StartsWith(@"SD:\DCIM\", shot.SourcePath);
        Assert.EndsWith(@"\" + shot.DirectoryInfo.szFileName, shot.SourcePath);
        // The shot must leave no UI lock held.
        Assert.Equal(0, model.UILockCount);
    }

    [Fact]
    public void DirectoryTreeListsTheCard()
    {
        ObjectItemInfoListArgs tree = Wait<ObjectItemInfoListArgs>(h => model.DirectoryItemChange += (s, e) => h(e),
            e => true, () => controller.actionPerformed("directoryTree"));
        // The first entry is expected to be the volume, and the file entry's path must lie beneath
        // it.
        ObjectItemInfo volume = tree.ObjectList[0];
        Assert.True(volume.IsVolume);
        ObjectItemInfo file = tree.ObjectList.Find(i => !i.IsVolume && i.DirectoryInfo.isFolder == 0);
        Assert.NotNull(file);
        Assert.StartsWith(volume.SourcePath + "\\", file.SourcePath);
        Assert.EndsWith("\\" + file.DirectoryInfo.szFileName, file.SourcePath);

        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("getVolumeInfo", EventArgs.Empty));
        Assert.True(model.IsMediaInCamera);
        // Volume capacity read through a file's path must match the tree's volume entry.
        Assert.Equal(volume.VolumeInfo.MaxCapacity, model.GetVolumeInfo(file.SourcePath).MaxCapacity);
    }

    [Fact]
    public void LiveViewSendsFramesUntilItEnds()
    {
        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("StartLiveView", EventArgs.Empty));
        // Re-read so that the model's output device reflects the started live view.
        controller.actionPerformedSync("getproperty", new PropertyChangedEventArgs(EDSDK.PropID_Evf_OutputDevice, 0));
        Assert.NotEqual(0u, model.EvfOutputDevice & EDSDK.EvfOutputDevice_PC);

        // The request carries a zero pointer, and the frame comes back in the event with a length
        // that must be positive.
        EvfImageEventArgs frame = Wait<EvfImageEventArgs>(h => model.EvfImageCreated += (s, e) => h(e),
            e => true, () => controller.actionPerformed("DownloadEvfImage", new EvfImageEventArgs(IntPtr.Zero)));
        uint length;
        EDSDK.EdsGetLength(frame.EvfImage, out length);
        Assert.True(length > 0);

        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("EndLiveView", EventArgs.Empty));
        Assert.Equal(0u, model.EvfOutputDevice & EDSDK.EvfOutputDevice_PC);
    }

    [Fact]
    public void UILockCountsUntilTheLastUnlock()
    {
        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("UILock", new UILockedEventArgs()));
        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("UILock", new UILockedEventArgs()));
        // Each UILock adds one to the count and each UIUnLock takes one off, so the count returns
        // to zero only after the last unlock.
        Assert.Equal(2, model.UILockCount);
        // While the UI lock holds the camera, a command's own lock is not taken again.
        Assert.Equal(EDSDK.EDS_ERR_OK, controller.actionPerformedSync("getproperty", new PropertyChangedEventArgs(EDSDK.PropID_AEMode, 0)));
        Assert.Equal(2, model.UILockCount);
        controller.actionPerformedSync("UIUnLock", new UILockedEventArgs());
        controller.actionPerformedSync("UIUnLock", new UILockedEventArgs());
        Assert.Equal(0, model.UILockCount);
    }

    [Fact]
    public void TerminateClosesTheSession()
    {
        bool closed = false;
        model.SessionClosed += (s, e) => closed = true;
        uint result = 1;
        using (ManualResetEvent done = new ManualResetEvent(false))
        {
            // The callback receives the command's result code in AsyncState, and the test waits up
            // to 10 seconds for it.
            controller.actionPerformed("terminate", EventArgs.Empty, ar => { result = Convert.ToUInt32(ar.AsyncState); done.Set(); });
            Assert.True(done.WaitOne(10000));
        }
        Assert.Equal(EDSDK.EDS_ERR_OK, result);
        Assert.True(closed);
        // Once the session is closed, further commands return EDS_ERR_SESSION_NOT_OPEN instead of
        // running.
        Assert.Equal(EDSDK.EDS_ERR_SESSION_NOT_OPEN, controller.actionPerformedSync("getproperty", new PropertyChangedEventArgs(EDSDK.PropID_Tv, 0)));
    }
}
