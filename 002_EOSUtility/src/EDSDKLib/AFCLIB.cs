namespace EDSDKLib
{
	#region

	using System;
	using System.IO;
	using System.Runtime.InteropServices;

	#endregion

	/// <summary>
	/// EdsAFC (音声ファイル圧縮) API のラッパークラス
	/// </summary>
	public class AFCLIB : IDisposable
	{
		/// <summary>
		/// Shared by every instance. The first constructor initializes EdsAFC and the last
		/// finalizer to run terminates it, so the library stays up while any AFCLIB is alive.
		/// </summary>
		private static int count;
		private static readonly object countLock = new object();
		private IntPtr parseRef = IntPtr.Zero;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AFCLIB()
		{
			// Only the call that raises the count from 0 to 1 initializes the library.
			lock (countLock)
			{
				if (count++ == 0)
				{
					EdsAFC.EdsAfcInitialize();
				}
			}
			this.parseRef = IntPtr.Zero;
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~AFCLIB()
		{
			// Runs only from the finalizer, so termination waits on garbage collection, not on
			// Dispose.
			lock (countLock)
			{
				if (--count == 0)
				{
					EdsAFC.EdsAfcTerminate();
				}
			}
		}

		/// <summary>
		/// 現在処理対象となっているWaveファイルの情報を保持する、
		/// WaveファイルオブジェクトへのIntPtr  参照値を取得します。
		/// </summary>
		/// <value>
		/// 現在処理対象となっているWaveファイルの情報を保持する、WaveファイルオブジェクトへのIntPtr参照値
		/// </value>
		public IntPtr ParseRef
		{
			get
			{
				return this.parseRef;
			}
		}

		/// <summary>
		/// 現在処理対象となっている。Wavファイルが開かれているか確認します。
		/// </summary>
		/// <returns>現在Wavファイルが開かれていなければ　true  　それ以外は、 false  を返します</returns>
		public bool IsEmpty()
		{
			return (this.parseRef == IntPtr.Zero);
		}

		/// <summary>
		/// 処理の為、Wavファイルを開く。<para/>
		/// Wavファイル以外は、非対応。<para/>
		/// 新しいファイルを開いた場合、既に開かれているWavファイルは破棄されます。
		/// </summary>
		/// <param name="fileName">開くWavファイルのフルパスを含めたパス</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_FILE_NOT_FOUND : 指定のファイルが見つからない<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint Create(string fileName)
		{
			// Opening a new file first releases the reference to the previous one. Only one Wav
			// file is held at a time.
			if (this.parseRef != IntPtr.Zero)
			{
				EdsAFC.EdsAfcRelease(this.parseRef);
			}

			// Cleared before the open so a reference that was just released is not kept if the
			// open fails.
			this.parseRef = IntPtr.Zero;

			IntPtr stream;
			uint err = EdsAFC.EdsAfcCreateRef(fileName, EDSDK.EdsFileCreateDisposition.OpenExisting, EDSDK.EdsAccess.Read, out stream);
			this.parseRef = stream;

			return err;
		}

		/// <summary>
		/// Wavファイルの圧縮後のサイズを返します。<para/>
		/// この関数は、圧縮を実行せずに、元ファイルの情報と再生時間から圧縮後のサイズを予測します。
		/// </summary>
		/// <param name="fileName">サイズを算出するファイル</param>
		/// <param name="freq">圧縮する周波数</param>
		/// <param name="bit">圧縮するビット数</param>
		/// <param name="ch">圧縮するチャンネル数</param>
		/// <returns>失敗時、-1L</returns>
		public static long PredictFileSize(string fileName, int freq, int bit, int ch)
		{
			long ret = 0L;
			IntPtr parseRef;
			bool beenCompression = false;

			uint err = EdsAFC.EdsAfcCreateRef(fileName, EDSDK.EdsFileCreateDisposition.OpenExisting, EDSDK.EdsAccess.Read, out parseRef);

			int orgFreq = 0;
			int orgBit = 0;
			int orgCh = 0;

			// ファイルをオープンし、基本情報を取得 //
			if (err == EDSDK.EDS_ERR_OK)
			{
				// The source file's own values are read into orgFreq, orgBit and orgCh to compare
				// with the requested format.
				err = EdsAFC.EdsAfcGetPropertyData(parseRef, 32768u, 0, out orgFreq);
				err = EdsAFC.EdsAfcGetPropertyData(parseRef, 32769u, 0, out orgBit);
				err = EdsAFC.EdsAfcGetPropertyData(parseRef, 32770u, 0, out orgCh);

				// When the requested format equals the source format, conversion leaves the data
				// unchanged, so the real file length is the answer.
				if ((orgFreq == freq) && (orgBit == bit) && (orgCh == ch))
				{
					beenCompression = true;
				}
			}

			if (err != EDSDK.EDS_ERR_OK)
			{
				return -1L;
			}

			// The reference is needed only for the three reads and is released before the size
			// estimate.
			EdsAFC.EdsAfcRelease(parseRef);

			/////////////////////////////////////////////////
			// ココからが、サイズ予測 //

			if (beenCompression)
			{
				// 変換しても、データは変わらないので、実ファイルサイズを取得 //
				FileInfo file = new FileInfo(fileName);
				ret = file.Length;
			}
			else
			{
				// 一回、長さから、予測を試みる //
				DirectShowNet.SoundTools st = new DirectShowNet.SoundTools();
				double retf = st.GetTime(fileName);
				if (retf != 0.0)
				{
					// Duration times bytes per second, e.g. 10.0 s × 48000 × (16 / 8) × 2 =
					// 1,920,000 bytes.
					ret = (int)(retf * freq * (bit / 8) * ch);
				}
				else
				{
					FileInfo file = new FileInfo(fileName);
					// Used when no duration is available: the file length is scaled by the format
					// ratios, e.g. 1,000,000 bytes from 44100 to 22050 at the same bit and channel
					// values gives 500,000.
					ret = file.Length * (bit / orgBit) * (ch / orgCh) * freq / orgFreq;
				}
			}

			return ret;
		}

		/// <summary>
		/// Wavファイルを圧縮し、圧縮されたファイルを指定パスに保存する。<para/>
		/// 既に指定パスに他のファイルがある場合は、例外無く上書きされます。
		/// </summary>
		/// <param name="fileName">圧縮した音を保存するファイル名(フルパスを含めたパス)</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正<para/>EDS_ERR_OUT_OF_MEMORY    : メモリ不足エラー<para/>EDS_ERR_BUSY             : 圧縮中<para/>EDS_ERR_FILE_WRITE      : 書き込みエラー<para/>EDS_ERR_FILE_OPEN_ERROR   : 出力ファイルのオープンに失敗</returns>
		public uint Convert(string fileName)
		{
			// Without an open file this returns EDS_ERR_INVALID_HANDLE and does not call the
			// library.
			uint err = EDSDK.EDS_ERR_INVALID_HANDLE;

			if (this.parseRef != IntPtr.Zero)
			{
				err = EdsAFC.EdsAfcConvert(this.parseRef, fileName);
			}

			return err;
		}

		#region GetProperty

		/// <summary>
		/// 録音情報IDに対応する。録音情報を今設定されている値を取得する。
		/// </summary>
		/// <param name="inPropertyID">取得情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="outPropertyData">取得されたInformationは、pPropertyDataアドレスに格納されます。</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint GetProperty(uint inPropertyID, int inParam, out int outPropertyData)
		{
			uint err = EdsAFC.EdsAfcGetPropertyData(this.parseRef, inPropertyID, inParam, out outPropertyData);
			return err;
		}

		/// <summary>
		/// 録音情報IDに対応する。録音情報を今設定されている値を取得する。
		/// </summary>
		/// <param name="inPropertyID">取得情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="outPropertyData">取得されたInformationは、pPropertyDataアドレスに格納されます。</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint GetProperty(uint inPropertyID, int inParam, out byte outPropertyData)
		{
			uint err = EdsAFC.EdsAfcGetPropertyData(this.parseRef, inPropertyID, inParam, out outPropertyData);
			return err;
		}

		/// <summary>
		/// 録音情報IDに対応する。録音情報を今設定されている値を取得する。
		/// </summary>
		/// <param name="inPropertyID">取得情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="outPropertyData">取得されたInformationは、pPropertyDataアドレスに格納されます。</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint GetProperty(uint inPropertyID, int inParam, out string outPropertyData)
		{
			uint err = EdsAFC.EdsAfcGetPropertyData(this.parseRef, inPropertyID, inParam, out outPropertyData);
			return err;
		}

		/// <summary>
		/// 録音情報IDに対応する。録音情報を今設定されている値を取得する。
		/// </summary>
		/// <param name="inPropertyID">取得情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="propertyData">取得されたInformationのバイト列</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint GetProperty(uint inPropertyID, int inParam, out byte[] propertyData)
		{
			EDSDK.EdsDataType outDataType = EDSDK.EdsDataType.Unknown;
			propertyData = null;
			int outSize;
			// The size is queried first so the buffer matches the data. propertyData stays null
			// when this query fails.
			uint err = EdsAFC.EdsAfcGetPropertySize(this.parseRef, inPropertyID, inParam, out outDataType, out outSize);

			if (err == EDSDK.EDS_ERR_OK)
			{
				IntPtr iPtr = Marshal.AllocHGlobal(outSize);
				err = EdsAFC.EdsAfcGetPropertyData(this.parseRef, inPropertyID, inParam, outSize, iPtr);
				propertyData = new byte[outSize];
				Marshal.Copy(iPtr, propertyData, 0, propertyData.Length);
				// The unmanaged buffer is freed only after its contents have been copied into the
				// managed array.
				Marshal.FreeHGlobal(iPtr);
			}

			return err;
		}

		/// <summary>
		/// 録音情報IDに対応する。録音情報を今設定されている値を取得する。
		/// </summary>
		/// <param name="inPropertyID">取得情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="propertyData">情報取得用オブジェクト</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint GetProperty(uint inPropertyID, int inParam, ref int[] propertyData)
		{
			// The caller's array length sets the buffer size, e.g. 4 ints give 16 bytes. An empty
			// array throws at propertyData[0].
			int size = Marshal.SizeOf(propertyData[0]) * propertyData.Length;

			IntPtr iPtr = Marshal.AllocHGlobal(size);

			uint err = EdsAFC.EdsAfcGetPropertyData(this.parseRef, inPropertyID, inParam, size, iPtr);
			Marshal.Copy(iPtr, propertyData, 0, propertyData.Length);
			Marshal.FreeHGlobal(iPtr);

			return err;
		}

		/// <summary>
		/// 録音情報IDのサイズと型のみを取得する。
		/// </summary>
		/// <param name="inPropertyID">取得情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="outDataType">取得されたInformation型を格納するEdsDataType型のアドレスを指定します。</param>
		/// <param name="outSize">取得されたInformationサイズを格納するint型のアドレスを指定します。</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint GetPropertySize(uint inPropertyID, int inParam, out EDSDK.EdsDataType outDataType, out int outSize)
		{
			uint err = EdsAFC.EdsAfcGetPropertySize(this.parseRef, inPropertyID, inParam, out outDataType, out outSize);
			return err;
		}
		#endregion

		#region SetProperty
		/// <summary>
		/// 録音情報IDに対応する。I録音情報に値を設定します。
		/// </summary>
		/// <param name="inPropertyID">設定情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="propertyData">設定するInformationを格納したアドレスを指定します。</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint SetProperty(uint inPropertyID, int inParam, int[] propertyData)
		{
			int size = Marshal.SizeOf(propertyData[0]) * propertyData.Length;
			uint err = EdsAFC.EdsAfcSetPropertyData(this.parseRef, inPropertyID, inParam, size, propertyData);
			return err;
		}

		/// <summary>
		/// 録音情報IDに対応する。I録音情報に値を設定します。
		/// </summary>
		/// <param name="inPropertyID">設定情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="propertyData">設定するInformationを格納したアドレスを指定します。</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint SetProperty(uint inPropertyID, int inParam, string propertyData)
		{
			// One more than the character count, e.g. 4 for "abc", to leave room for a terminator.
			uint err = EdsAFC.EdsAfcSetPropertyData(this.parseRef, inPropertyID, inParam, propertyData.Length + 1, propertyData);
			return err;
		}

		/// <summary>
		/// 録音情報IDに対応する。I録音情報に値を設定します。
		/// </summary>
		/// <param name="inPropertyID">設定情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="propertyData">設定するInformationを格納したアドレスを指定します。</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint SetProperty(uint inPropertyID, int inParam, byte[] propertyData)
		{
			// A byte is 1 byte, so size equals the array length. An empty array throws at
			// propertyData[0].
			int size = Marshal.SizeOf(propertyData[0]) * propertyData.Length;
			uint err = EdsAFC.EdsAfcSetPropertyData(this.parseRef, inPropertyID, inParam, size, propertyData);
			return err;
		}

		/// <summary>
		/// 録音情報IDに対応する。I録音情報に値を設定します。
		/// </summary>
		/// <param name="inPropertyID">設定情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="propertyData">設定するInformationを格納したアドレスを指定します。</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint SetProperty(uint inPropertyID, int inParam, object propertyData)
		{
			// Marshal.SizeOf throws ArgumentException for a value that has no marshalable layout.
			int size = Marshal.SizeOf(propertyData);
			uint err = EdsAFC.EdsAfcSetPropertyData(this.parseRef, inPropertyID, inParam, size, propertyData);
			return err;
		}

		/// <summary>
		/// 録音情報IDに対応する。I録音情報に値を設定します。
		/// </summary>
		/// <param name="inPropertyID">設定情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="userdata">設定するInformationを格納したアドレスを指定します。</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint SetProperty(uint inPropertyID, int inParam, EDSDK.EdsUsersetData userdata)
		{
			return this.SetProperty(inPropertyID, inParam, EDSDK.CnvUsersetData(userdata));
		}

		/// <summary>
		/// 録音情報IDに対応する。I録音情報に値を設定します。
		/// </summary>
		/// <param name="inPropertyID">設定情報のInformation IDを指定します。</param>
		/// <param name="inParam">Information IDに追加情報が必要な場合はパラメータに対応した追加情報を指定します。</param>
		/// <param name="propertyData">設定するInformationを格納したアドレスを指定します。</param>
		/// <returns>EDS_ERR_OK    : 実行に成功<para/>EDS_ERR_INTERNAL_ERROR : 内部エラー発生<para/>EDS_ERR_INVALID_PARAMETER : 引数の値が不正<para/>EDS_ERR_INVALID_HANDLE  : ハンドルが不正</returns>
		public uint SetProperty(uint inPropertyID, int inParam, byte propertyData)
		{
			int size = Marshal.SizeOf(propertyData);
			uint err = EdsAFC.EdsAfcSetPropertyData(this.parseRef, inPropertyID, inParam, size, propertyData);
			return err;
		}
		#endregion SetProperty

		/// <summary>
		/// 開いているWavファイルの参照を解放します。
		/// </summary>
		public void Dispose()
		{
			// Releases only the file reference. Library termination is still left to the finalizer
			// and the shared count.
			if (this.parseRef != IntPtr.Zero)
			{
				EdsAFC.EdsAfcRelease(this.parseRef);
			}

			this.parseRef = IntPtr.Zero;
		}
	}
}
