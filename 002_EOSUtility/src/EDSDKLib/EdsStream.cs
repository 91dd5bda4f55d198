/*
 * Wraps one native EDSDK stream reference and forwards stream calls to the matching EDSDK
 * functions, returning their result codes unchanged. A reference is either adopted through the
 * constructor or made by one of the Create methods, and each Create method first releases any
 * reference already held. Read, Write, Seek and the query methods then act on that reference.
 * Dispose and the finalizer share one release path, and the field is reset to zero after release,
 * so a second call releases nothing.
 */
using System;

namespace EDSDKLib
{
	public class EdsStream: IDisposable
	{
		/// <summary>
		/// Native stream reference owned by this instance; IntPtr.Zero means none is held, and
		/// every release path checks for that value.
		/// </summary>
		private IntPtr streamRef = IntPtr.Zero;

		/// <summary>
		/// 空のストリームを生成する
		/// </summary>
		public EdsStream()
		{
			streamRef = IntPtr.Zero;
		}

		/// <summary>
		/// 受け取った参照から、変数を生成
		/// </summary>
		/// <param name="objref">オブジェクトへの参照</param>
		public EdsStream(IntPtr objref)
		{
			streamRef = objref;
		}

		/// <summary>
		/// Runs Dispose at collection; because Dispose zeroes the field, an explicit Dispose
		/// followed by finalization releases the reference only once.
		/// </summary>
		~EdsStream()
		{
			Dispose();
		}
	
		/// <summary>
		/// ストリームへの参照
		/// </summary>
		public IntPtr StreamRef
		{
			get { return streamRef; }
		}

		/// <summary>
		/// ファイル・ストリームを作成します。
		/// </summary>
		/// <param name="inFileName">作成するファイル名。有効な絶対パスで記述する必要があります。</param>
		/// <param name="inCreateDisposition">ファイルが存在するか否かでの動作を指定してください。</param>
		/// <param name="inAccess">取得するストリームに対するアクセスを指定してください。</param>
		public uint CreateFileStream(string inFileName,
			EDSDK.EdsFileCreateDisposition inCreateDisposition,
			EDSDK.EdsAccess inAccess)
		{
			// Releases the stream already held before creating the new one, so reusing the object
			// does not keep the old reference alive; zeroing it next keeps the field from pointing
			// at a released object.
			if(streamRef != IntPtr.Zero)
				EDSDK.EdsRelease(streamRef);

			streamRef = IntPtr.Zero;

			// The SDK writes the new reference straight into the field, and its error code is
			// returned as is.
			uint res = EDSDK.EdsCreateFileStream(inFileName,inCreateDisposition,
				inAccess,out streamRef);
			return res;
		}


		/// <summary>
		/// メモリ・ストリームを作成します。
		/// </summary>
		/// <param name="inBufferSize">メモリ領域のサイズをバイト単位で指定する。</param>
		public uint CreateMemoryStream(uint inBufferSize)
		{
			if(streamRef != IntPtr.Zero)
				EDSDK.EdsRelease(streamRef);

			streamRef = IntPtr.Zero;

			uint res = EDSDK.EdsCreateMemoryStream(inBufferSize,out streamRef);
			return res;
		}


		/// <summary>
		/// メモリ・ストリームを作成します。
		/// </summary>
		/// <param name="inBuffer">input buffer</param>
		/// <param name="inBufferSize">メモリ領域のサイズをバイト単位で指定する。</param>
		public uint CreateMemoryStream(byte[] inBuffer,uint inBufferSize)
		{
			if(streamRef != IntPtr.Zero)
				EDSDK.EdsRelease(streamRef);

			streamRef = IntPtr.Zero;

			// Builds the stream over the caller's array instead of a new block; inBufferSize is
			// how many bytes of inBuffer the stream covers, e.g. 4096 for a whole 4096-byte array.
			uint res = EDSDK.EdsCreateMemoryStreamFromPointer(inBuffer,inBufferSize,out streamRef);
			return res;
		}		

		/// <summary>
		/// メモリ・ストリームを作成します。
		/// </summary>
		/// <param name="inBuffer">input buffer</param>
		/// <param name="inBufferSize">メモリ領域のサイズをバイト単位で指定する。</param>
		public uint CreateMemoryStream(IntPtr inBuffer,uint inBufferSize)
		{
			if(streamRef != IntPtr.Zero)
				EDSDK.EdsRelease(streamRef);

			streamRef = IntPtr.Zero;

			// Same as the byte[] overload but for unmanaged memory; DownloadSaveThread uses this
			// form to view another stream's data through the pointer from EdsGetPointer.
			uint res = EDSDK.EdsCreateMemoryStreamFromPointer(inBuffer,inBufferSize,out streamRef);
			return res;
		}


		/// <summary>
		/// ストリームからデータを読み出します。
		/// </summary>
		/// <param name="inReadSize">読み出すサイズ</param>
		/// <param name="outBuffer">outReadSizeサイズ分のサイズの読み出し可能なメモリブロックを指定してください。</param>
		/// <param name="outReadSize">実際に読み出されたサイズを受け取ります。</param>
		public uint Read(uint inReadSize, byte[] outBuffer, out uint outReadSize)
		{
			// outReadSize may come back smaller than inReadSize, and outBuffer must have room for
			// inReadSize bytes.
			uint err = EDSDK.EdsRead(streamRef,inReadSize,outBuffer,out outReadSize);
			return err;
		}
		

		/// <summary>
		/// ストリームにデータを書き込みます。
		/// </summary>
		/// <param name="inWriteSize">書き込むサイズ</param>
		/// <param name="inBuffer">書き込むデータが格納されたメモリブロックを指定してください。</param>
		/// <param name="outWrittenSize">実際に書き込まれたサイズを受け取ります。</param>
		public uint Write(uint inWriteSize, byte[] inBuffer, out uint outWrittenSize)
		{
			uint err = EDSDK.EdsWrite(streamRef,inWriteSize,inBuffer,out outWrittenSize);
			return err;
		}


		/// <summary>
		/// ストリームの読み書き位置を移動させます。
		/// </summary>
		/// <param name="inSeekOffset">読み書き位置を移動させるバイト数を指定してください。</param>
		/// <param name="inSeekOrigin">読み書き位置を移動させる起点を指定してください。</param>
		public uint Seek(int inSeekOffset, EDSDK.EdsSeekOrigin inSeekOrigin)
		{
			// inSeekOffset is signed, so a negative value moves the position back from the chosen
			// origin.
			uint err = EDSDK.EdsSeek(streamRef,inSeekOffset,inSeekOrigin);
			return err;
		}


		/// <summary>
		/// ストリームの現在の読み出し位置または書き込み位置を取得します。
		/// </summary>
		public uint Position()
		{
			uint res=0;
	
			EDSDK.EdsGetPosition(streamRef,out res);

			return res;
		}


		/// <summary>
		/// ストリームの総サイズを取得します。
		/// </summary>
		public uint Length()
		{
			uint res=0;
	
			EDSDK.EdsGetLength(streamRef,out res);

			return res;
		}


		/// <summary>
		/// プログレス・コールバック関数を登録します。
		/// </summary>
		/// <param name="inProgressFunc">inOption にて指定された条件によりコールバックされるコールバック関数を登録してください。</param>
		/// <param name="inProgressOption">プログレス・コールバック関数が呼ばれるタイミングを指定してください。</param>
		/// <param name="inContext">プログレス・コールバック関数の引数に渡す、アプリケーションのid情報を指定してください。</param>
		public uint SetProgressCallback(EDSDK.EdsProgressCallback inProgressFunc, EDSDK.EdsProgressOption inProgressOption, IntPtr inContext)
		{
			uint err = EDSDK.EdsSetProgressCallback(streamRef,inProgressFunc,inProgressOption,inContext);
			return err;
		}


		/// <summary>
		/// ストリーム内データへのポインタを取得します。
		/// </summary>
		/// <param name="ptr">data</param>
		public uint Pointer(out IntPtr ptr)
		{
			uint err = EDSDK.EdsGetPointer(streamRef,out ptr);
			return err;
		}


		/// <summary>
		/// Releases the held reference if any and resets the field, so repeated calls release
		/// nothing further.
		/// </summary>
		public void Dispose()
		{
			if(streamRef != IntPtr.Zero)
				EDSDK.EdsRelease(streamRef);
	
			streamRef = IntPtr.Zero;
		}
	}
}
