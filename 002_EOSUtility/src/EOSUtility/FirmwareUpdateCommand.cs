/*
 * Sends a firmware file to the camera in pass-through chunks after checking that it fits. The
 * model ID in the file's 32-byte header must match the connected camera, and checkDiskSpace must
 * then find a usable volume with room for the file. Each chunk is sent as a 0x911F pass-through
 * operation whose write buffer begins with the file name. The first failing step stops everything
 * after it, and the outcome is left in LastError.
 */
namespace EOSUtility
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.IO;
    using System.Runtime.InteropServices;
    using EDSDKLib;

    class FirmwareUpdateCommand : CameraCommand
    {
        private string firName;
        /// <summary>
        /// Read from the first four bytes of the file and compared with model.ModelID.
        /// </summary>
        private uint firModelID;
        private byte[] firReserve;
        private byte[] firVersion;

        public FirmwareUpdateCommand(CameraModel model, string fir)
            : base(model)
        {
            firName = fir;
        }

        public override bool execute()
        {
            uint size = 0;
            uint modelID = 0;
            uint err = 0;

            // The result of checkHeader is not checked; a missing or short file is reported
            // as a file error.
            if (err == 0)
            {
                try
                {
                    checkHeader();
                }
                catch
                {
                    err = EDSDK.EDS_ERR_FILE_IO_ERROR;
                }
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                // This property must download without error before ModelID is read; a failure
                // skips every later step.
                err = model.DownloadProperty(0x01000001u, 0);
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                modelID = model.ModelID;
            }
            if (err == EDSDK.EDS_ERR_OK && modelID != firModelID)
            {
                err = EDSDK.EDS_ERR_NOT_SUPPORTED;
            }
            byte[] buf;
            if (err == EDSDK.EDS_ERR_OK)
            {
                bool anser = checkDiskSpace();
                if (!anser)
                {
                    err = 42u;
                }
            }
            if (err == EDSDK.EDS_ERR_OK)    // If there is a disk capacity.
            {
                FileInfo fi = new FileInfo(firName);
                size = (uint)fi.Length;
                BinaryReader bReader = null;
                try
                {
                    bReader = new BinaryReader(File.OpenRead(firName));
                    byte[] data = bReader.ReadBytes((int)fi.Length);
                    bReader.Close();
                    byte[] f = Encoding.ASCII.GetBytes(Path.GetFileName(firName));
                    // The buffer holds a 32-byte prefix plus room for one 1,024,000-byte chunk;
                    // the ASCII file name is copied into the prefix once and stays there, while
                    // each pass overwrites the data area starting at offset 32.
                    buf = new byte[1024 * 1000 * 1 + 32];
                    f.CopyTo(buf, 0);
                    uint i = 0;
                    // Example: a 2,500,000-byte file goes out as three sends at offsets 0,
                    // 1,024,000 and 2,048,000, carrying 1,024,000, 1,024,000 and 452,000 data
                    // bytes, each with an inWriteDataSize 32 bytes larger; inParams0 carries the
                    // total size and inParams1 the offset.
                    for (i = 0; i < size && err == EDSDK.EDS_ERR_OK;
                         i += 1024 * 1000 * 1)
                    {
                        EdsPassThrough.PassThrough pt = new EdsPassThrough.PassThrough();
                        pt.inOperationCode = 0x911F;
                        pt.inParams0 = size;
                        pt.inParams1 = i;
                        pt.inNumParams = 2;
                        pt.inNextPhase = 0x2;
                        uint pass = Math.Min(size - i, 1024 * 1000 * 1);
                        pt.inWriteDataSize = pass + 32;
                        Array.Copy(data, i, buf, 32, pass);
                        // The buffer and the boxed request structure are both pinned, so the
                        // addresses handed to the native call stay valid during the send; both
                        // handles are freed once the response has been read back.
                        GCHandle gch = GCHandle.Alloc(buf, GCHandleType.Pinned);
                        pt.inWriteData = gch.AddrOfPinnedObject();
                        GCHandle ptgh = GCHandle.Alloc(pt, GCHandleType.Pinned);
                        IntPtr ptptr = ptgh.AddrOfPinnedObject();
                        err = EDSDK.EdsSendCommand(model.Camera, 0x1000, ptptr);
                        // The structure is copied back from pinned memory to read outResponseCode;
                        // a send that succeeds but returns any response other than 0x2001 makes
                        // that response the error.
                        pt = (EdsPassThrough.PassThrough)Marshal.PtrToStructure(ptptr,
                             typeof(EdsPassThrough.PassThrough));
                        if (err == EDSDK.EDS_ERR_OK && pt.outResponseCode != 0x2001)
                        {
                            err = pt.outResponseCode;
                        }
                        ptgh.Free();
                        gch.Free();
                    }
                    // Because i moves past the chunk before the loop exits, a disconnect on the
                    // final send counts as success: with 2,500,000 bytes, i reaches 3,072,000,
                    // which is at least size. A disconnect on the first chunk leaves i at
                    // 1,024,000 and keeps the error.
                    if (err == EDSDK.EDS_ERR_COMM_DISCONNECTED || err == EDSDK.EDS_ERR_DEVICE_NOT_FOUND)
                    {
                        if (i >= size)
                        {
                            err = EDSDK.EDS_ERR_OK;
                        }
                    }

                }
                catch
                {
                    err = EDSDK.EDS_ERR_FILE_IO_ERROR;
                }
            }
            this.LastError = err;
            return true;
        }
        /// <summary>
        /// Reads the header as a 4-byte model ID, 12 reserved bytes and 16 version bytes; a file
        /// shorter than four bytes throws, and execute turns that into a file error.
        /// </summary>
        private bool checkHeader()
        {
            using (BinaryReader bReader = new BinaryReader(File.OpenRead(firName)))
            {
                firModelID = bReader.ReadUInt32();
                firReserve = bReader.ReadBytes(12);
                firVersion = bReader.ReadBytes(16);
            }
            return true;
        }
        /// <summary>
        /// Runs GetVolumeInfoCommand inline to refresh model.VolumeInfo, then accepts the first
        /// volume that matches CurrentStorage by label, ignoring case, or any volume when
        /// CurrentStorage is empty, provided it is not an HDD, is accessible, has nonzero capacity
        /// and FreeSpaceInBytes times 1024 exceeds the file length.
        /// </summary>
        private bool checkDiskSpace()
        {
            bool check = false;
            FileInfo fi = new FileInfo(firName);
            ulong fileSize = (ulong)fi.Length;
            CameraCommand cmd = new GetVolumeInfoCommand(model, EventArgs.Empty);
            cmd.execute();
            List<EDSDK.EdsVolumeInfo> volume = model.VolumeInfo;
            string current = model.CurrentStorage;
            foreach (EDSDK.EdsVolumeInfo ev in volume)
            {
                if (String.Compare(ev.szVolumeLabel, current, true) == 0 || String.IsNullOrEmpty(current))
                {
                    if (ev.StorageType != EDSDK.EdsStorageType.HDD && ev.Access != 0 &&
                        ev.Access != EDSDK.EdsAccess.Error && ev.MaxCapacity > 0 &&
                        ev.FreeSpaceInBytes * 1024 > fileSize)
                    {
                        check = true;
                        break;
                    }
                }
            }
            return check;
                 
        }
    }
}
