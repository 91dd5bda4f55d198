using System;
using System.IO;
using System.Runtime.InteropServices;

using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// Summary description for StorageCapacityController.
	/// </summary>
	class StorageCapacityController
	{
		//Record a drive now recorded on it.
		private string                  saveDrive;

		private long                            freeBytesAvailable;

		//Information sent to the camera.
		private EDSDK.EdsCapacity       capacity;

		//I support to judge whether an accessory drive was exchanged.
		private bool                            driveChange;

		/// <summary>
		/// No CharSet is given, so strings are marshalled as ANSI, matching the A suffix.
		/// GetDiskFreeSpace below binds to its ANSI entry point the same way.
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern bool GetDiskFreeSpaceExA(string DirectoryName,
									out long FreeBytesAvailable,
									out long TotalNumberOfBytes,
									out long TotalNumberOfFreeBytes);

		[DllImport("kernel32.dll")]
		public static extern int GetDiskFreeSpace(string RootPathName,
									out int SectorsPerCluster, 
									out int BytesPerSector,
									out int NumberOfFreeClusters,
									out int TotalNumberOfClusters);

		public void Downloaded(string path, uint size, bool forceReset)
		{
			int iSectorPerCluster;      //Sum of the sectors per cluster. 
			int iBytesPerSector;        //Sum of the bytes per sector.
			int iFreeClusters;                  //Free cluster number.
			int iTotalClusters;         //Cluster sum in the drive.

			long totalBytes, totalFreeBytes;          //Storage for other information of GetDiskFreeSpaceExA.

			// An empty path, or one with no root, falls back to the drive of the current
			// directory.
			string path_root = string.IsNullOrEmpty(path) ? string.Empty : System.IO.Path.GetPathRoot(path);
			if (path_root == string.Empty)
			{
				path_root = System.IO.Path.GetPathRoot(System.Environment.CurrentDirectory);    //Assume the current folder to be the root when getting a drive failed.
			}

			//Judge whether an accessory drive was exchanged.
			if (saveDrive != null && path_root != saveDrive)
			{
				//The drive is exchanged --> save the flag to driveChange.
				driveChange = true;
			}
			else
			{
				// The first call (saveDrive still null) and a same-drive call both clear the flag.
				driveChange = false;
			}


			//If drive is different to the drive saved previously, it is specified by getting information from an API. If Reset is 1 even on a drive same as before, information is acquired similarly.
			if ((path_root != saveDrive) || forceReset == true)
			{
				//Initialize the information sent to a camera.
				if (Directory.Exists(path_root))
				{
					GetDiskFreeSpace(path_root, out iSectorPerCluster, out iBytesPerSector, out iFreeClusters, out iTotalClusters);
					GetDiskFreeSpaceExA(path_root, out freeBytesAvailable, out totalBytes, out totalFreeBytes);
				}
				else
				{
					iSectorPerCluster = 0;
					iBytesPerSector = 0;
					iTotalClusters = 0;
					freeBytesAvailable = 0;
					totalBytes = 0;
					totalFreeBytes = 0;
				}

				//It is stored on a drive to save.
				saveDrive = path_root;

				//The EdsCapacity structure is specified. The first is GetBytesPerSector.
				capacity = new EDSDK.EdsCapacity();
				// Despite its name, BytesPerSector holds bytes per cluster, e.g. 8 sectors × 512
				// bytes = 4096. It is zero when the drive was not found.
				capacity.BytesPerSector = iSectorPerCluster * iBytesPerSector;
				if (capacity.BytesPerSector != 0)
				{
					// Free clusters come from the caller-available free bytes, not from
					// iFreeClusters, e.g. 1,000,000,000 / 4096 = 244,140.
					capacity.NumberOfFreeClusters = (int)(freeBytesAvailable / capacity.BytesPerSector);            //The number of available clusters of a drive.
					// Reset is On after every drive change or forced reset, whether or not the
					// drive exists.
					capacity.Reset = (int)EDSDK.EdsSwitch.On;                                                       //Please be no storage information on a camera side, and carry out from the beginning, and flag.
				}
				else
				{
					capacity.NumberOfFreeClusters = 0;            //The number of available clusters of a drive.
					capacity.Reset = (int)EDSDK.EdsSwitch.On;                                                       //Please be no storage information on a camera side, and carry out from the beginning, and flag.
				}
			}
			else
			{
				//The drive is the same as before and size information exists, storage information is updated. (How to update with this variable because of the latest information value is not so known.)
				long latest;
				// Same drive and no forced reset: free space is re-read to adjust for this
				// download. If the cluster size is zero, capacity is left unchanged.
				if (Directory.Exists(path_root))
				{
					GetDiskFreeSpaceExA(path_root, out latest, out totalBytes, out totalFreeBytes);
				}
				else
				{
					latest = 0;
					totalBytes = 0;
					totalFreeBytes = 0;
				}

				//It is checked whether EDSDeviceInfo has been specified beforehand.
				if (capacity.BytesPerSector != 0)
				{
					// Clusters the file took, rounded up: 10,000 bytes with 4096-byte clusters
					// gives 2 + 1 = 3.
					int consume = (int)(size / capacity.BytesPerSector) + (size % capacity.BytesPerSector == 0 ? 0 : 1); //Number of consumption clusters
					int remain = (int)(freeBytesAvailable / capacity.BytesPerSector) - consume;        //Brand-new available number of clusters
					int latestr = (int)(latest / capacity.BytesPerSector);           //The number of current available clusters
					// This sends a difference, not a total. With 1,000 free clusters before, 3
					// consumed and 998 now, remain is 997 and 1 is sent.
					capacity.NumberOfFreeClusters = latestr - remain;       //Let me assume free capacity to be a low value, if recording speed is fast than transfer.
					// Becomes the baseline for the next download on this drive.
					freeBytesAvailable = latest;                        //Keep the latest free size for the next calculation.
					capacity.Reset = (int)EDSDK.EdsSwitch.Off;
				}
			}

		}

		public EDSDK.EdsCapacity  Capacity
		{
			get
			{
				return this.capacity;
			}
		}

		public bool IsSend
		{
			get
			{
				// Nothing is sent until a non-zero cluster size is known. After that, a reset or a
				// non-zero cluster count is sent.
				if(this.capacity.BytesPerSector == 0){return false;}
				return (this.capacity.Reset == (int)EDSDK.EdsSwitch.On) || (this.capacity.NumberOfFreeClusters != 0);
			}
		}

		public bool DriveChange
		{
			get
			{
				return this.driveChange;
			}
		}
	}
}
