/*
 * Runs camera commands against a CameraModel. Each command stores its EDSDK result in LastError
 * and returns true. SetPropertyCommand takes the model's temporary lock and spaces out rapid
 * writes to the same property. It then uploads the value, and on failure re-announces the model's
 * current value and raises a warning or an error. SetSaveModeCommand reuses that write and then
 * refreshes capacity for some destinations, and StartEvfCommand adds PC output to the live view
 * output device. FirmwareUpdateCommand checks the file header against the camera and checks card
 * space, then streams the file to the camera in pass-through chunks.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// プロパティ変更コマンド
	/// </summary>
	class SetPropertyCommand : CameraCommand
	{
		// 遅延チェック
		private static uint previousID;
		/// <summary>
		/// These two fields are shared by all instances: the ID and tick count of the last upload,
		/// used to hold back a second write to the same property that follows within 200 ms.
		/// </summary>
		private static int tickCount;

		#region constructor

		/// <summary>
		/// All public properties read and write through this args object, so changing Data or Size
		/// on the command alters what execute uploads.
		/// </summary>
		private PropertyChangedEventArgs e;

		public SetPropertyCommand(CameraModel model, PropertyChangedEventArgs e) : base(model)
		{
			this.e = e;
		}
		#endregion

		#region public member

		public override CommandType CommandType { get { return CommandType.SetProperty; } }
		public uint PorpertyID { get { return e.PropertyID; } set { e.PropertyID = value; } }
		public int Param { get { return e.Param; } set { e.Param = value; } }
		public int Size { get { return e.Size; } set { e.Size = value; } }
		public object Data { get { return e.Data; } set { e.Data = value; } }

		#endregion

		/// <summary>
		/// Each step runs only while err is still OK. The unlock depends on whether the lock was
		/// obtained, not on err, so a failed upload still releases the lock.
		/// </summary>
		public override bool execute()
		{
			// パラメータ格納のためのローカル変数
			uint id = e.PropertyID;
			int Param = e.Param;
			int size = e.Size;
			object d = e.Data;
			uint err = EDSDK.EDS_ERR_OK;

			// --- Lockに入る
			bool isLocked = false;
			if (err == EDSDK.EDS_ERR_OK)
			{
				err = model.TemporaryLock();
			}

			if (err == EDSDK.EDS_ERR_OK)
			{
				isLocked = true;
			}
			// ---

			// プロパティ変更遅延の実装
			if (err == EDSDK.EDS_ERR_OK)
			{
				// Example: a write to the same ID 150 ms after the previous one sleeps 50 ms
				// first; at 250 ms, or for a different ID, it goes straight through.
				if ((previousID == id)
					&& ((Environment.TickCount - tickCount) < 200))
				{
					System.Threading.Thread.Sleep(50);
				}
			}

			// write properity
			if (err == EDSDK.EDS_ERR_OK)
			{
				err = model.UploadProperty(id, Param, size, d);

				// Recorded even when the upload fails, so a retry of the same property is also
				// delayed.
				previousID = id;
				tickCount = Environment.TickCount;
			}

			// Property の書き込みが終わったらLockを解除
			if (isLocked)
			{
				model.TemporaryUnLock();
			}

			if (err != EDSDK.EDS_ERR_OK)
			{
				// Listeners get the value the model still holds, so the rejected value is replaced
				// by the current one.
				model.notifyPropertyChanged(
					new PropertyChangedEventArgs(id, Param, model.getProperty(id, Param)));

				if (err == EDSDK.EDS_ERR_DEVICE_BUSY)
				{
					model.notifyWarning(new WarningEventArgs(err));
				}
				else
				{
					model.notifyError(new ErrorEventArgs(err));
				}
			}

			LastError = err;
			// The return value carries no status; callers must read LastError.
			return true;
		}
	}

	class SetSaveModeCommand : SetPropertyCommand
	{
		public SetSaveModeCommand(CameraModel model, uint saveTo) : 
			base(model, 
				new PropertyChangedEventArgs(EDSDK.PropID_SaveTo, 0, 4, saveTo))
		{
		}

		public override bool execute()
		{
			uint err = EDSDK.EDS_ERR_OK;

			// Execute base command
			base.execute();
			err = LastError;


			// 保存先の変更に成功したら、容量情報を反映
			if (err == EDSDK.EDS_ERR_OK)
			{
				// Data is the boxed uint from the constructor. Only save-to values 2 and 3 trigger
				// the 300 ms wait and a synchronous capacity refresh, whose error then replaces
				// the result.
				if ((uint)Data == 2u ||
					(uint)Data == 3u)
				{
					System.Threading.Thread.Sleep(300);

					SendCapacityCommand c = new SendCapacityCommand(model, 0, true);
					c.execute();

					err = c.LastError;
				}
			}

			LastError = err;
			return true;
		}

	}

	class StartEvfCommand : CameraCommand
	{
		public StartEvfCommand(CameraModel model) : base(model)
		{
		}

		public override bool execute()
		{
			uint err = EDSDK.EDS_ERR_OK;

			uint outputDevice = model.EvfOutputDevice;
			// OR-ing keeps the output devices already set and adds the PC bit. The model lock is
			// not taken here, unlike in SetPropertyCommand.
			err = model.UploadProperty(EDSDK.PropID_Evf_OutputDevice, 0, (int)sizeof(uint), outputDevice | EDSDK.EvfOutputDevice_PC);

			// notify result
			if (err != EDSDK.EDS_ERR_OK)
			{
				// EVFの開始に失敗したら、通知
				if (err == EDSDK.EDS_ERR_DEVICE_BUSY)
				{
					model.notifyWarning(new WarningEventArgs(err));
				}
				else
				{
					model.notifyError(new ErrorEventArgs(err));
				}
			}

			LastError = err;
			return true;
		}

	}

	/// <summary>
	/// コマンド
	/// </summary>
	class FirmwareUpdateCommand : CameraCommand
	{
		#region member

		/// <summary>
		/// Filled by checkHeader from the first 32 bytes of the file: a 4-byte model ID, 12
		/// reserved bytes and 16 version bytes.
		/// </summary>
		private string firName;
		private uint firModelID;
		private byte[] firReserve;
		private byte[] firVersion;

		#endregion

		#region construct

		public FirmwareUpdateCommand(EOSUtility.CameraModel model, string fir) : base(model)
		{
			this.firName = fir;
		}

		#endregion

		#region overrides

		/// <summary>
		/// Checks run in order, and each one stops the rest by leaving err non-OK: header read,
		/// camera property download, model ID match, free space, then the chunked transfer.
		/// </summary>
		public override bool execute()
		{
			uint fir_size = 0;
			uint err = EDSDK.EDS_ERR_OK;
			uint model_id=0;
			// ファイルチェック
			if (err == EDSDK.EDS_ERR_OK)
			{
				checkHeader();
			}

			// カメラチェック
			if (err == EDSDK.EDS_ERR_OK)
			{
				err = model.DownloadProperty(0x01000001, 0);
			}
			if (err == EDSDK.EDS_ERR_OK)
			{
				model_id = model.ModelID;
			}
			if (err == EDSDK.EDS_ERR_OK)
			{
				// A file whose header model ID differs from the camera's stops the update with
				// error 7.
				if (model_id != firModelID)
				{
					err = 7;
				}
			}

			// カード空き容量のチェック
			if (err == EDSDK.EDS_ERR_OK)
			{
				bool isEnough = checkDiskSpace();
				if (isEnough == false)
				{
					err = 0x2A;
				}
			}



			// ファームアップ本体
			if (err == EDSDK.EDS_ERR_OK)
			{
				// ファイル情報
				System.IO.FileInfo f = new FileInfo(firName);
				fir_size = (uint)f.Length;

				// ファイルオープン
				BinaryReader br = null;
				// Any exception while reading or sending ends up in the catch below, which sets
				// error 0x20.
				try
				{
					br = new BinaryReader(File.OpenRead(firName));

					// ファイル読み込み
					byte[] fir = br.ReadBytes((int)f.Length);
					br.Close();

					// ファイル名
					byte[] fir_name = System.Text.Encoding.ASCII.GetBytes(Path.GetFileName(firName));
					// One reusable buffer: the ASCII file name sits at offset 0, and each chunk of
					// up to 1,024,000 bytes is copied in at offset 32. Example: a 2,500,000-byte
					// file goes out at offsets 0, 1,024,000 and 2,048,000 with chunk sizes
					// 1,024,000, 1,024,000 and 452,000, each sent with 32 more bytes.
					byte[] firdata = new byte[1024000 + 32];
					fir_name.CopyTo(firdata, 0);

					// ファームウェアー書き込み
					uint nextaddress;
					for (nextaddress = 0; nextaddress < fir_size && err == EDSDK.EDS_ERR_OK;
						nextaddress += 1024000u)
					{
						EDSDKLib.EdsPassThrough.PassThrough pass = new EDSDKLib.EdsPassThrough.PassThrough();
						pass.inOperationCode = 0x911F;
						pass.inParams0 = fir_size;
						pass.inParams1 = nextaddress;
						pass.inNumParams = 2;
						pass.inNextPhase = 2;
						uint c = Math.Min(fir_size - nextaddress, 1024000u);

						pass.inWriteDataSize = c + 32;
						Array.Copy(fir, nextaddress, firdata, 32, c);
						// The data buffer and the struct are both pinned so the native call sees
						// fixed addresses, and both handles are freed at the end of each pass.
						GCHandle myGCHandle = GCHandle.Alloc(firdata, GCHandleType.Pinned);
						IntPtr fir_buffer = myGCHandle.AddrOfPinnedObject();
						pass.inWriteData = fir_buffer;

						GCHandle myGCHandlepass = GCHandle.Alloc(pass, GCHandleType.Pinned);
						IntPtr pass_buffer = myGCHandlepass.AddrOfPinnedObject();

						err = EDSDK.EdsSendCommand(model.Camera, 0x1000, pass_buffer);

						// The struct is read back from pinned memory to get the camera's response.
						// Any code other than 0x2001 becomes the error and ends the loop.
						pass = (EDSDKLib.EdsPassThrough.PassThrough)Marshal.PtrToStructure(pass_buffer, typeof(EDSDKLib.EdsPassThrough.PassThrough));
						if (err == EDSDK.EDS_ERR_OK)
						{
							if (pass.outResponseCode != 0x2001)
							{
								err = pass.outResponseCode;
							}
						}

						myGCHandlepass.Free();
						myGCHandle.Free();
					}
					// The loop increment runs before the condition, so an error on the last chunk
					// leaves nextaddress at or past fir_size. Example: with 2,500,000 bytes, 0xC1
					// on the chunk at 2,048,000 gives 3,072,000 and counts as success. On the
					// chunk at 1,024,000 it gives 2,048,000 and the error stands.
					if (err == 0xC1 || err == 0x80)
					{
						if (nextaddress >= fir_size)
						{
							err = EDSDK.EDS_ERR_OK;
						}
					}
				}
				catch
				{
					// ファイルオープンエラー
					err = 0x20;
				}
			}

			LastError = err;
			return true;
		}

		#endregion

		#region private method
		/// <summary>
		/// ファームウェアのデータチェック
		/// </summary>
		private bool checkHeader()
		{
			using (BinaryReader br = new BinaryReader(File.OpenRead(firName)))
			{
				firModelID = br.ReadUInt32();
				firReserve = br.ReadBytes(12);
				firVersion = br.ReadBytes(16);
			}
			return true;
		}


		/// <summary>
		/// 空き容量チェック
		/// </summary>
		/// <returns></returns>
		private bool checkDiskSpace()
		{
			// Refreshes model.VolumeInfo through GetVolumeInfoCommand, then scans volumes whose
			// label matches the current storage case-insensitively, or all volumes when no storage
			// is set. HDD, read-only, error and zero-capacity volumes are skipped. The first
			// volume whose FreeSpaceInBytes times 1024 exceeds the file size gives true (2,000 ×
			// 1024 = 2,048,000 passes a 2,000,000-byte file), and an empty list gives false.
			bool result = false;

			// ファイルサイズチェック
			System.IO.FileInfo fileinfo = new FileInfo(firName);
			ulong fir_size = (ulong)fileinfo.Length;

			// ボリュームの情報取得
			EventArgs args = System.EventArgs.Empty;
			CameraCommand command = new GetVolumeInfoCommand(model, args);
			command.execute();

			// ストレージのファイルサイズチェック
			List<EDSDK.EdsVolumeInfo> volume = model.VolumeInfo;
			string storageLabel = model.CurrentStorage;

			foreach (EDSDK.EdsVolumeInfo v in volume)
			{
				if (String.Compare(v.szVolumeLabel, storageLabel, true) == 0
					|| String.IsNullOrEmpty(storageLabel))
				{
					// PC
					if (v.StorageType == EDSDK.EdsStorageType.HDD)
					{
						continue;
					}

					// 読み取り専用
					if (v.Access == EDSDK.EdsAccess.Read)
					{
						continue;
					}

					// Error
					if (v.Access == EDSDK.EdsAccess.Error)
					{
						continue;
					}

					// 容量
					if (v.MaxCapacity <= (ulong)0)
					{
						continue;
					}

					if (v.FreeSpaceInBytes * 1024 > fir_size)
					{
						result = true;
						break;
					}
				}
			}


			return result;
		}
		#endregion
	}
}
