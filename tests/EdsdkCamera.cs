/*
 * Drives the simulated camera through the EDSDK binding and the program's wrappers against a card
 * directory copied fresh for every test. xUnit builds a new instance per test, so the constructor
 * runs for each one. It points EDSDK_CARD at the copy, starts the SDK and takes the only camera
 * from the list. Dispose closes the session and releases the camera. Child and Volume walk the
 * card tree from the camera's first child for the download tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using EDSDKLib;
using Xunit;

// The camera stand-in is one camera for the whole process: tests that use it run one at a time.
[CollectionDefinition("Camera", DisableParallelization = true)]
public class CameraCollection
{
}

/// <summary>The simulated camera (libEDSDK.so) through the binding and the program's wrappers.</summary>
[Collection("Camera")]
public class EdsdkCameraTests : IDisposable
{
    const uint OK = EDSDK.EDS_ERR_OK;
    /// <summary>
    /// card is this test's copy of the card. camera is the handle taken in the constructor and
    /// released in Dispose.
    /// </summary>
    readonly string card;
    readonly IntPtr camera;

    public EdsdkCameraTests()
    {
        card = CopyCard();
        // The card variable is set before the SDK starts and the camera list is read, and exactly
        // one camera must be found. The list handle is released at once because only the camera is
        // kept.
        Environment.SetEnvironmentVariable("EDSDK_CARD", card);
        Assert.Equal(OK, EDSDK.EdsInitializeSDK());
        IntPtr list;
        int count;
        Assert.Equal(OK, EDSDK.EdsGetCameraList(out list));
        Assert.Equal(OK, EDSDK.EdsGetChildCount(list, out count));
        Assert.Equal(1, count);
        Assert.Equal(OK, EDSDK.EdsGetChildAtIndex(list, 0, out camera));
        EDSDK.EdsRelease(list);
    }

    public void Dispose()
    {
        // EdsCloseSession is called whether or not the test opened a session, and its result is
        // not checked. Clearing the variable leaves no card setting behind for later code.
        EDSDK.EdsCloseSession(camera);
        EDSDK.EdsRelease(camera);
        Environment.SetEnvironmentVariable("EDSDK_CARD", null);
    }

    /// <summary>A fresh copy of the default card that the build puts beside the library.</summary>
    internal static string CopyCard()
    {
        string from = Path.Combine(Path.GetDirectoryName(typeof(EdsdkCameraTests).Assembly.Location), "card");
        string to = Path.Combine(Path.GetTempPath(), "card-" + Guid.NewGuid().ToString("N"));
        // Every subdirectory is recreated first, then every file is copied, by swapping the source
        // prefix for the destination in each path. Folders come first because File.Copy needs the
        // target folder to exist.
        foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
            Directory.CreateDirectory(dir.Replace(from, to));
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            File.Copy(file, file.Replace(from, to));
        return to;
    }

    /// <summary>
    /// Scans the children of parent by index and compares each szFileName exactly with name. The
    /// match is returned still referenced, for the caller to own. Each child that does not match is
    /// released before the next index, and no match fails the test.
    /// </summary>
    IntPtr Child(IntPtr parent, string name)
    {
        int count;
        Assert.Equal(OK, EDSDK.EdsGetChildCount(parent, out count));
        for (int i = 0; i < count; i++)
        {
            IntPtr child;
            EDSDK.EdsDirectoryItemInfo info;
            Assert.Equal(OK, EDSDK.EdsGetChildAtIndex(parent, i, out child));
            Assert.Equal(OK, EDSDK.EdsGetDirectoryItemInfo(child, out info));
            if (info.szFileName == name)
                return child;
            EDSDK.EdsRelease(child);
        }
        throw new Xunit.Sdk.XunitException(name + " is not on the card");
    }

    /// <summary>
    /// The camera's child at index 0 is taken as the card volume.
    /// </summary>
    IntPtr Volume()
    {
        IntPtr volume;
        Assert.Equal(OK, EDSDK.EdsGetChildAtIndex(camera, 0, out volume));
        return volume;
    }

    [Fact]
    public void CameraListGivesTheCameraAndItsDeviceInfo()
    {
        EDSDK.EdsDeviceInfo info;
        Assert.Equal(OK, EDSDK.EdsGetDeviceInfo(camera, out info));
        Assert.NotEqual("", info.szPortName);
        Assert.NotEqual("", info.szDeviceDescription);
    }

    [Fact]
    public void CallsNeedAnOpenSession()
    {
        uint value;
        // Both a property read and a command must be refused with SESSION_NOT_OPEN while no
        // session is open, and the read must succeed once one is.
        Assert.Equal(EDSDK.EDS_ERR_SESSION_NOT_OPEN, EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_ISOSpeed, 0, out value));
        Assert.Equal(OK, EDSDK.EdsOpenSession(camera));
        Assert.Equal(OK, EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_ISOSpeed, 0, out value));
        Assert.Equal(OK, EDSDK.EdsCloseSession(camera));
        Assert.Equal(EDSDK.EDS_ERR_SESSION_NOT_OPEN, EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_TakePicture, 0));
    }

    [Fact]
    public void SettingAnAllowedValueChangesItAndRaisesThePropertyEvent()
    {
        var events = new List<uint>();
        // The handler records only the property ID of each event. GC.KeepAlive at the end keeps
        // the delegate reachable for as long as native code may call it.
        EDSDK.EdsPropertyEventHandler handler = (ev, id, param, context) => { events.Add(id); return OK; };
        Assert.Equal(OK, EDSDK.EdsOpenSession(camera));
        Assert.Equal(OK, EDSDK.EdsSetPropertyEventHandler(camera, EDSDK.PropertyEvent_All, handler, IntPtr.Zero));
        EDSDK.EdsPropertyDesc desc;
        Assert.Equal(OK, EDSDK.EdsGetPropertyDesc(camera, EDSDK.PropID_ISOSpeed, out desc));
        Assert.True(desc.NumElements > 1);
        // The new value is taken from the description's allowed list, so setting it must succeed.
        uint wanted = (uint)desc.PropDesc[desc.NumElements - 1], value;

        // Size 4 matches the uint passed. The handler is expected to have run once for ISO by the
        // time EdsGetEvent returns.
        Assert.Equal(OK, EDSDK.EdsSetPropertyData(camera, EDSDK.PropID_ISOSpeed, 0, 4, (object)wanted));
        Assert.Equal(OK, EDSDK.EdsGetEvent());
        Assert.Equal(new[] { EDSDK.PropID_ISOSpeed }, events);
        Assert.Equal(OK, EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_ISOSpeed, 0, out value));
        Assert.Equal(wanted, value);

        // A value outside the description is refused and changes nothing.
        Assert.Equal(EDSDK.EDS_ERR_INVALID_PARAMETER, EDSDK.EdsSetPropertyData(camera, EDSDK.PropID_ISOSpeed, 0, 4, (object)0x12345u));
        Assert.Equal(OK, EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_ISOSpeed, 0, out value));
        Assert.Equal(wanted, value);
        GC.KeepAlive(handler);
    }

    [Fact]
    public void CardImageDownloadsInChunksToAFile()
    {
        Assert.Equal(OK, EDSDK.EdsOpenSession(camera));
        // The image is found by walking volume, DCIM, 100IMAGE and the file name with Child.
        IntPtr item = Child(Child(Child(Volume(), "DCIM"), "100IMAGE"), "IMG_0001.JPG");
        EDSDK.EdsDirectoryItemInfo info;
        Assert.Equal(OK, EDSDK.EdsGetDirectoryItemInfo(item, out info));
        string target = Path.Combine(card, "copy.jpg");
        var percents = new List<int>();
        EDSDK.EdsProgressCallback progress = (int percent, IntPtr context, ref bool cancel) => { percents.Add(percent); return OK; };
        using (EdsStream stream = new EdsStream())
        {
            // The stream is closed by the using block before its file is compared with the card
            // image.
            Assert.Equal(OK, stream.CreateFileStream(target, EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDK.EdsAccess.ReadWrite));
            Assert.Equal(OK, stream.SetProgressCallback(progress, EDSDK.EdsProgressOption.Periodically, IntPtr.Zero));
            // Requests 1000 bytes at a time, and done counts the bytes already asked for. For a
            // 2500-byte item the loop asks for 1000, 1000 and 500, with Math.Min cutting the last
            // request to what remains.
            for (uint done = 0; done < info.Size; done += 1000)
                Assert.Equal(OK, EDSDK.EdsDownload(item, Math.Min(1000, info.Size - done), stream.StreamRef));
            // After the last chunk the stream length must equal the item size. The file must then
            // match the card image byte for byte, with 100 as the last progress report.
            Assert.Equal(OK, EDSDK.EdsDownloadComplete(item));
            Assert.Equal(info.Size, stream.Length());
        }
        Assert.Equal(File.ReadAllBytes(Path.Combine(card, "DCIM", "100IMAGE", "IMG_0001.JPG")), File.ReadAllBytes(target));
        Assert.Equal(100, percents[percents.Count - 1]);
        GC.KeepAlive(progress);
    }

    [Fact]
    public void EdsImageDecodesAJpeg()
    {
        Bitmap bmp;
        // The card image is expected to be 240x160. Its centre pixel (120, 80) must be strongly
        // red and green with little blue, and the corner must be bluer than red.
        Assert.True(EdsImageTools.GetImage(Path.Combine(card, "DCIM", "100IMAGE", "IMG_0001.JPG"), EDSDK.EdsImageSource.FullView, out bmp));
        Assert.Equal(new Size(240, 160), bmp.Size);
        Color centre = bmp.GetPixel(120, 80), corner = bmp.GetPixel(5, 5);
        Assert.True(centre.R > 200 && centre.G > 150 && centre.B < 100, centre.ToString());
        Assert.True(corner.B > corner.R, corner.ToString());
    }

    [Fact]
    public void RotationIsWrittenToTheFileAndReadBack()
    {
        string path = Path.Combine(card, "DCIM", "100IMAGE", "IMG_0002.JPG");
        Assert.Equal(RotateFlipType.RotateNoneFlipNone, EdsImageTools.GetRotateFlip(path));
        // After the 90-degree rotation is written, the read-back must return it. The decoded image
        // must have its sides swapped to 160x240, so GetImage applies the stored rotation.
        EdsImageTools.SetRotateFlip(path, RotateFlipType.Rotate90FlipNone);
        Assert.Equal(RotateFlipType.Rotate90FlipNone, EdsImageTools.GetRotateFlip(path));
        Bitmap bmp;
        Assert.True(EdsImageTools.GetImage(path, EDSDK.EdsImageSource.FullView, out bmp));
        Assert.Equal(new Size(160, 240), bmp.Size);
    }

    [Fact]
    public void TakenPictureLandsOnTheCardWithItsObjectEvent()
    {
        var created = new List<string>();
        // Records the camera path for created items whose info can be read, and releases every
        // item it is given, whatever the event.
        EDSDK.EdsObjectEventHandler handler = (ev, item, context) =>
        {
            EDSDK.EdsDirectoryItemInfo info;
            if (ev == EDSDK.ObjectEvent_DirItemCreated && EDSDK.EdsGetDirectoryItemInfo(item, out info) == OK)
                created.Add(EDSDK.CameraPath(item));
            EDSDK.EdsRelease(item);
            return OK;
        };
        Assert.Equal(OK, EDSDK.EdsOpenSession(camera));
        Assert.Equal(OK, EDSDK.EdsSetObjectEventHandler(camera, EDSDK.ObjectEvent_All, handler, IntPtr.Zero));
        // With SaveTo set to the camera, the shot must raise one created event for
        // SD:\DCIM\100IMAGE and appear as IMG_0003.JPG after the two images already there.
        Assert.Equal(OK, EDSDK.EdsSetPropertyData(camera, EDSDK.PropID_SaveTo, 0, 4, (object)EDSDK.EdsSaveTo_Camera));
        Assert.Equal(OK, EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_TakePicture, 0));
        Assert.Equal(OK, EDSDK.EdsGetEvent());
        Assert.Equal(new[] { @"SD:\DCIM\100IMAGE" }, created);
        Assert.True(File.Exists(Path.Combine(card, "DCIM", "100IMAGE", "IMG_0003.JPG")));
        GC.KeepAlive(handler);
    }

    [Fact]
    public void PictureForTheHostIsOfferedForTransferAndLeavesTheCameraOnceDownloaded()
    {
        var offered = new List<IntPtr>();
        EDSDK.EdsObjectEventHandler handler = (ev, item, context) =>
        {
            // Transfer requests are kept unreleased because the test downloads from them later.
            // Items from every other event are released at once.
            if (ev == EDSDK.ObjectEvent_DirItemRequestTransfer)
                offered.Add(item);
            else
                EDSDK.EdsRelease(item);
            return OK;
        };
        Assert.Equal(OK, EDSDK.EdsOpenSession(camera));
        Assert.Equal(OK, EDSDK.EdsSetObjectEventHandler(camera, EDSDK.ObjectEvent_All, handler, IntPtr.Zero));
        // With SaveTo set to the host, exactly one transfer offer is expected after EdsGetEvent.
        Assert.Equal(OK, EDSDK.EdsSetPropertyData(camera, EDSDK.PropID_SaveTo, 0, 4, (object)EDSDK.EdsSaveTo_Host));
        Assert.Equal(OK, EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_TakePicture, 0));
        Assert.Equal(OK, EDSDK.EdsGetEvent());
        Assert.Single(offered);

        EDSDK.EdsDirectoryItemInfo info;
        IntPtr stream;
        Assert.Equal(OK, EDSDK.EdsGetDirectoryItemInfo(offered[0], out info));
        // A memory stream sized to the item takes the whole file in one EdsDownload. EdsGetPointer
        // gives its buffer, whose info.Size bytes are written to host.jpg so that GetImage can
        // decode a thumbnail from a path.
        Assert.Equal(OK, EDSDK.EdsCreateMemoryStream(info.Size, out stream));
        Assert.Equal(OK, EDSDK.EdsDownload(offered[0], info.Size, stream));
        Assert.Equal(OK, EDSDK.EdsDownloadComplete(offered[0]));
        Bitmap bmp;
        string saved = Path.Combine(card, "host.jpg");
        IntPtr data;
        Assert.Equal(OK, EDSDK.EdsGetPointer(stream, out data));
        byte[] bytes = new byte[info.Size];
        System.Runtime.InteropServices.Marshal.Copy(data, bytes, 0, bytes.Length);
        File.WriteAllBytes(saved, bytes);
        Assert.True(EdsImageTools.GetImage(saved, EDSDK.EdsImageSource.Thumbnail, out bmp));

        // Not on the card, and gone from the camera once the downloaded reference is released.
        Assert.Equal(2, Directory.GetFiles(Path.Combine(card, "DCIM", "100IMAGE")).Length);
        // The info call still succeeds before the release. After it, the same handle must be
        // refused.
        Assert.Equal(OK, EDSDK.EdsGetDirectoryItemInfo(offered[0], out info));
        EDSDK.EdsRelease(offered[0]);
        Assert.Equal(EDSDK.EDS_ERR_INVALID_HANDLE, EDSDK.EdsGetDirectoryItemInfo(offered[0], out info));
        EDSDK.EdsRelease(stream);
        GC.KeepAlive(handler);
    }

    [Fact]
    public void LiveViewGivesAJpegFrameOnceOutputGoesToThePc()
    {
        Assert.Equal(OK, EDSDK.EdsOpenSession(camera));
        IntPtr stream, evf;
        Assert.Equal(OK, EDSDK.EdsCreateMemoryStream(0, out stream));
        Assert.Equal(OK, EDSDK.EdsCreateEvfImageRef(stream, out evf));
        // The frame is refused with OBJECT_NOTREADY until the output device is set to the PC. The
        // frame goes into the stream created with size 0.
        Assert.Equal(EDSDK.EDS_ERR_OBJECT_NOTREADY, EDSDK.EdsDownloadEvfImage(camera, evf));

        Assert.Equal(OK, EDSDK.EdsSetPropertyData(camera, EDSDK.PropID_Evf_OutputDevice, 0, 4, (object)EDSDK.EvfOutputDevice_PC));
        Assert.Equal(OK, EDSDK.EdsDownloadEvfImage(camera, evf));
        uint zoom;
        int[] histogram;
        // Zoom and histogram are read from the evf reference, not from the camera.
        Assert.Equal(OK, EDSDK.EdsGetPropertyData(evf, EDSDK.PropID_Evf_Zoom, 0, out zoom));
        Assert.Equal(1u, zoom);
        Assert.Equal(OK, EDSDK.EdsGetPropertyData(evf, EDSDK.PropID_Evf_Histogram, 0, out histogram));
        using (EdsImage image = new EdsImage())
        {
            Assert.Equal(OK, image.Create(new EdsStream(stream)));
            EDSDK.EdsImageInfo info;
            Assert.Equal(OK, image.Get(EDSDK.EdsImageSource.FullView, out info));
            int pixels = 0;
            // Only the first 256 histogram values are summed. Their total must equal width times
            // height, so each pixel is counted once there.
            for (int i = 0; i < 256; i++)
                pixels += histogram[i];
            Assert.Equal((int)(info.Width * info.Height), pixels);
        }
        EDSDK.EdsRelease(evf);
    }
}
