/*
 * Lists the cameras the EDSDK currently reports, either to find one by its port name or to refresh
 * a snapshot of connected devices. Both methods walk the SDK camera list by index, read each
 * device's info and release the handles they no longer need. updateConnectedCameraList replaces
 * the connected snapshot after each scan and rebuilds the added list, checking it against the
 * previous snapshot and the selected device.
 */
using System;
using System.Collections.Generic;
using EDSDKLib;

namespace EOSUtility
{
    internal class CameraListController
    {
        public List<EDSDK.EdsDeviceInfo> ConnectedDeviceList
        {
            get { return this.connectedDeviceList; }
        }

        public List<EDSDK.EdsDeviceInfo> AddedDeviceList
        {
            get { return this.addedDeviceList; }
        }

        EDSDK.EdsDeviceInfo selectedDeviceInfo;
        public EDSDK.EdsDeviceInfo SelectedDeviceInfo
        {
            get { return this.selectedDeviceInfo; }
            set { this.selectedDeviceInfo = value; }
        }

        /// <summary>
        /// Holds the snapshot from the last updateConnectedCameraList call; each refresh replaces
        /// the list rather than changing it.
        /// </summary>
        List<EDSDK.EdsDeviceInfo> connectedDeviceList = new List<EDSDK.EdsDeviceInfo>();
        List<EDSDK.EdsDeviceInfo> addedDeviceList = new List<EDSDK.EdsDeviceInfo>();

        /// <summary>
        /// Returns the first camera whose port name matches, compared case-insensitively, with its
        /// handle left open so the caller owns it and must release it; if nothing matches, each
        /// handle is released and IntPtr.Zero is returned.
        /// </summary>
        public IntPtr findCameraFromPort(string port)
        {
            uint err = EDSDK.EDS_ERR_OK;
            int count = 0;
            IntPtr cameraList = IntPtr.Zero, camera = IntPtr.Zero;

            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsGetCameraList(out cameraList);
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsGetChildCount(cameraList, out count);
            }
            // The loop stops at the first SDK error, and err is not returned to the caller.
            for (int i = 0; i < count && err == EDSDK.EDS_ERR_OK; i++)
            {
                EDSDK.EdsDeviceInfo deviceInfo = new EDSDK.EdsDeviceInfo();
                if (err == EDSDK.EDS_ERR_OK)
                {
                    err = EDSDK.EdsGetChildAtIndex(cameraList, i, out camera);
                }
                if (err == EDSDK.EDS_ERR_OK)
                {
                    err = EDSDK.EdsGetDeviceInfo(camera, out deviceInfo);
                }
                if (String.Compare(deviceInfo.szPortName, port, true) == 0)
                {
                    // Breaking here skips the release below, which keeps the matched handle alive
                    // for the return value.
                    break;
                }
                if (camera != IntPtr.Zero)
                {
                    EDSDK.EdsRelease(camera);
                    camera = IntPtr.Zero;
                }
            }

            if (cameraList != IntPtr.Zero)
            {
                EDSDK.EdsRelease(cameraList);
                cameraList = IntPtr.Zero;
            }

            return camera;
        }

        /// <summary>
        /// Returns the first SDK error code, or EDS_ERR_OK. The scan stops at that error, but
        /// devices read before it still go into the new snapshot.
        /// </summary>
        public uint updateConnectedCameraList()
        {
            List<EDSDK.EdsDeviceInfo> discoveredDeviceList = new List<EDSDK.EdsDeviceInfo>();
            IntPtr cameraList = IntPtr.Zero, camera = IntPtr.Zero;
            int count = 0;

            uint err = EDSDK.EDS_ERR_OK;
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsGetCameraList(out cameraList);
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsGetChildCount(cameraList, out count);
            }

            // Because the list is cleared before the loop, it is empty on the first device, which
            // is then added through the else branch.
            this.addedDeviceList.Clear();

            for (int i = 0; i < count && err == EDSDK.EDS_ERR_OK; i++)
            {
                EDSDK.EdsDeviceInfo deviceInfo = new EDSDK.EdsDeviceInfo();
                if (err == EDSDK.EDS_ERR_OK)
                {
                    err = EDSDK.EdsGetChildAtIndex(cameraList, i, out camera);
                }
                if (err == EDSDK.EDS_ERR_OK)
                {
                    err = EDSDK.EdsGetDeviceInfo(camera, out deviceInfo);
                }
                if (err == EDSDK.EDS_ERR_OK)
                {
                    discoveredDeviceList.Add(deviceInfo);
                }
                if (camera != IntPtr.Zero)
                {
                    EDSDK.EdsRelease(camera);
                    camera = IntPtr.Zero;
                }

                // Once the previous snapshot is non-empty and something was added this pass, the
                // added list is cleared and the current device is added only if its description or
                // port differs from the selected device. Example: previous snapshot of one camera,
                // now cameras A and B, selected A: A is added on the first pass, then cleared, and
                // B is added, leaving just B.
                if ((this.connectedDeviceList.Count > 0) && (this.AddedDeviceList.Count > 0))
                {
                    this.AddedDeviceList.Clear();

                    Boolean bAdded = false;
                    foreach (EDSDK.EdsDeviceInfo edsDeviceInfo in this.connectedDeviceList)
                    {
                        if ( (String.Equals(deviceInfo.szDeviceDescription, this.selectedDeviceInfo.szDeviceDescription)) &&
                            (String.Equals(deviceInfo.szPortName, this.selectedDeviceInfo.szPortName)) )
                        {
                            bAdded = true;
                            break;
                        }
                    }
                    if (bAdded == false)
                    {
                        this.addedDeviceList.Add(deviceInfo);
                    }
                }
                else
                {
                    this.addedDeviceList.Add(deviceInfo);
                }

            }

            if (cameraList != IntPtr.Zero)
            {
                EDSDK.EdsRelease(cameraList);
                cameraList = IntPtr.Zero;
            }

            // Assigned only after the loop, so the checks above see the previous snapshot
            // throughout the scan.
            this.connectedDeviceList = discoveredDeviceList;

            return err;
        }

    }
}
