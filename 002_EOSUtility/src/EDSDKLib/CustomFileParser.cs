/*
 * Wraps one native parser handle from EdsCFParse in an object that creates it, reads and writes
 * its properties, and releases it, returning the library's raw uint error codes instead of
 * throwing. A static instance counter, shared by all instances and guarded by a lock, calls
 * EdsCfpInitialize when the first instance is constructed and EdsCfpTerminate when the last one is
 * finalized. One of the Create overloads must run before any property call, because every call
 * passes parseRef as it stands. Dispose releases the handle and zeroes it, after which another
 * Create can open a new one.
 */
using System;
using System.Runtime.InteropServices;

namespace EDSDKLib
{
	public class CustomFileParser : IDisposable
	{
		/// <summary>
		/// Live-instance count across all parsers; it is only read or changed inside countLock.
		/// Terminate is tied to finalization, not to Dispose, so the library stays initialized
		/// until the garbage collector finalizes the last instance.
		/// </summary>
		static private int count = 0;
		static private readonly object countLock = new object();

		private IntPtr parseRef = System.IntPtr.Zero;

		public CustomFileParser()
		{
			lock (countLock)
			{
				// Post-increment compares the old value, so only the instance that moves the count
				// from 0 to 1 initializes the library.
				if ((count++) == 0)
				{
					EdsCFParse.EdsCfpInitialize();
				}
			}
			parseRef = IntPtr.Zero;
		}

		~CustomFileParser()
		{
			lock (countLock)
			{
				// Pre-decrement compares the new value: the finalizer that brings the count to 0
				// terminates the library, and a later constructor would initialize it again.
				if ((--count) == 0)
				{
					EdsCFParse.EdsCfpTerminate();
				}
			}
		}

		public IntPtr ParseRef
		{
			get { return parseRef; } 
		}

		public bool IsEmpty()
		{
			return (parseRef == IntPtr.Zero);
		}


		/// <summary>
		/// Opens an existing file for reading only. Any handle already held is released first, so
		/// calling Create twice in a row does not keep the old handle alive.
		/// </summary>
		public uint Create(string fileName)
		{
			if (parseRef != System.IntPtr.Zero)
			{
				EdsCFParse.EdsCfpRelease(parseRef);
			}
			parseRef = IntPtr.Zero;

			IntPtr _parseRef;
			uint err = EdsCFParse.EdsCfpCreateRef(fileName, EDSDK.EdsFileCreateDisposition.OpenExisting, EDSDK.EdsAccess.Read, out _parseRef);
			// The handle is stored whatever the error code, so a caller should check the returned
			// code or IsEmpty before use.
			parseRef = _parseRef;
			return err;
		}


		public uint Create(string fileName, EDSDK.EdsFileCreateDisposition disposition, EDSDK.EdsAccess access)
		{
			if(parseRef != System.IntPtr.Zero)
			{
				EdsCFParse.EdsCfpRelease(parseRef);
			}
			parseRef = IntPtr.Zero;

			IntPtr _parseRef;
			uint err =  EdsCFParse.EdsCfpCreateRef(fileName, disposition, access,out _parseRef);		
			parseRef = _parseRef;
			return err;
		
		
		}

		/// <summary>
		/// Builds a parser of the given TYPE with no file behind it, for example TYPE.STB for a
		/// strobe data block; param goes to the native call unchanged.
		/// </summary>
		public uint Create(EdsCFParse.TYPE type, int param)
		{
			if(parseRef != System.IntPtr.Zero)
			{
				EdsCFParse.EdsCfpRelease(parseRef);
			}
			parseRef = IntPtr.Zero;

			IntPtr _parseRef;
			uint err =  EdsCFParse.EdsCfpCreateEmptyRef(type, param, out _parseRef);
			parseRef = _parseRef;
			return err;
		}



		public uint GetProperty(uint inPropertyID, int inParam, out uint outPropertyData)
		{
			return EdsCFParse.EdsCfpGetPropertyData(parseRef, inPropertyID, inParam, out outPropertyData); 
		}

		public uint GetProperty(uint inPropertyID, int inParam, out byte outPropertyData)
		{
			return EdsCFParse.EdsCfpGetPropertyData(parseRef, inPropertyID, inParam, out outPropertyData); 
		}

		public uint GetProperty(uint inPropertyID, int inParam, out string outPropertyData)
		{
			return EdsCFParse.EdsCfpGetPropertyData(parseRef, inPropertyID, inParam, out outPropertyData); 
		}

		/// <summary>
		/// Asks for the byte size first and allocates exactly that much. If the size query fails,
		/// propertyData stays null and that error is returned.
		/// </summary>
		public uint GetProperty(uint inPropertyID, int inParam, out byte[] propertyData)
		{
			EDSDK.EdsDataType type = EDSDK.EdsDataType.Unknown;
			propertyData = null;
			int size;
			uint err = EdsCFParse.EdsCfpGetPropertySize(parseRef, inPropertyID, inParam, out type, out size);
			if (err == EDSDK.EDS_ERR_OK)
			{
				IntPtr ptr = Marshal.AllocHGlobal(size);
				err = EdsCFParse.EdsCfpGetPropertyData(parseRef, inPropertyID, inParam, size, ptr);
				propertyData = new byte[size];
				
				Marshal.Copy(ptr, propertyData, 0, propertyData.Length);
				Marshal.FreeHGlobal(ptr);
			}
			return err;
		}
		/// <summary>
		/// The unmanaged buffer is sized to the marshalled struct, and the result is built from
		/// that buffer before it is freed.
		/// </summary>
		public uint GetProperty(uint inPropertyID, int inParam, ref EDSDK.EdsPictureStyleDesc outPropertyData)
		{
			IntPtr dataPtr	= Marshal.AllocHGlobal(Marshal.SizeOf(outPropertyData));
			uint err		= EdsCFParse.EdsCfpGetPropertyData(parseRef, inPropertyID,inParam,Marshal.SizeOf(outPropertyData),dataPtr);
			outPropertyData = (EDSDK.EdsPictureStyleDesc)Marshal.PtrToStructure(dataPtr, typeof(EDSDK.EdsPictureStyleDesc));
			Marshal.FreeHGlobal(dataPtr);
			return err;
		}


		public uint GetProperty(uint inPropertyID, int inParam,ref EDSDK.EdsRational outPropertyData)
		{
			IntPtr dataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(outPropertyData));
			uint err = EdsCFParse.EdsCfpGetPropertyData(parseRef, inPropertyID,inParam,Marshal.SizeOf(outPropertyData),dataPtr);
			outPropertyData = (EDSDK.EdsRational)Marshal.PtrToStructure(dataPtr, typeof(EDSDK.EdsRational));
			Marshal.FreeHGlobal(dataPtr);
			return err;
		}

		public uint GetProperty(uint inPropertyID, int inParam,ref EdsCFParse.EdsCfpLensInfo outPropertyData)
		{
			IntPtr dataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(outPropertyData));
			uint err = EdsCFParse.EdsCfpGetPropertyData(parseRef, inPropertyID,inParam,Marshal.SizeOf(outPropertyData),dataPtr);
			outPropertyData = (EdsCFParse.EdsCfpLensInfo)Marshal.PtrToStructure(dataPtr, typeof(EdsCFParse.EdsCfpLensInfo));
			Marshal.FreeHGlobal(dataPtr);
			return err;
		}

		/// <summary>
		/// The caller allocates the array, and its length fixes how much is requested: 4 elements
		/// ask for 4 × 4 = 16 bytes. An empty array throws at propertyData[0] before any native
		/// call.
		/// </summary>
		public uint GetProperty(uint inPropertyID, int inParam,ref int[] propertyData)
		{
			int size = (Marshal.SizeOf(propertyData[0]) * propertyData.Length);
			IntPtr ptr = Marshal.AllocHGlobal(size);
			uint err = EdsCFParse.EdsCfpGetPropertyData(parseRef, inPropertyID, inParam, size, ptr);
			Marshal.Copy(ptr, propertyData, 0, propertyData.Length);
			Marshal.FreeHGlobal(ptr);
			return err;
		}






		public uint GetPropertySize(uint inPropertyID, int inParam, out EDSDK.EdsDataType outDataType, out int outSize)
		{
			uint err = EdsCFParse.EdsCfpGetPropertySize(parseRef, inPropertyID, inParam ,out outDataType, out outSize);
			return err;
		}

		/// <summary>
		/// propertyData is replaced only when both the size call and the data call succeed;
		/// otherwise the caller's value is left as it was.
		/// </summary>
		public uint GetProperty(uint inPropertyID, int inParam, ref EDSDK.EdsUsersetData propertyData)
		{
			EDSDK.EdsDataType type = EDSDK.EdsDataType.Unknown;
			int size;
			uint err = EdsCFParse.EdsCfpGetPropertySize(parseRef, inPropertyID, inParam ,out type, out size);

			if (err == EDSDK.EDS_ERR_OK)
			{
				IntPtr ptr = Marshal.AllocHGlobal(size);
				err = EdsCFParse.EdsCfpGetPropertyData(parseRef, inPropertyID, inParam, size, ptr);
				if (err == EDSDK.EDS_ERR_OK)
				{
					propertyData = EDSDK.MarshalPtrToUsersetData(ptr);
				}
				Marshal.FreeHGlobal(ptr);
			}
			return err;
		}
		public uint GetPropertyDesc(uint inPropertyID, out EDSDK.EdsPropertyDesc outPropertyDesc)
		{
			return EdsCFParse.EdsCfpGetPropertyDesc(parseRef, inPropertyID, out outPropertyDesc);
		}



		/// <summary>
		/// size is a byte count, not an element count: 3 ints give 12. An empty array throws at
		/// propertyData[0].
		/// </summary>
		public uint SetProperty(uint inPropertyID, int inParam, int[] propertyData)
		{
			int size = (Marshal.SizeOf(propertyData[0]) * propertyData.Length);
			return EdsCFParse.EdsCfpSetPropertyData(parseRef, inPropertyID, inParam, size, propertyData);
		}

		public uint SetProperty(uint inPropertyID, int inParam, string propertyData)
		{
			// Length + 1 adds room for the terminating NUL, so "ABC" is sent as 4 bytes; the
			// string goes through the AsAny overload.
			return EdsCFParse.EdsCfpSetPropertyData(parseRef, inPropertyID, inParam, propertyData.Length+1, propertyData);
		}
		
		public uint SetProperty(uint inPropertyID, int inParam, byte[] propertyData)
		{
			int size = (Marshal.SizeOf(propertyData[0]) * propertyData.Length);
			return EdsCFParse.EdsCfpSetPropertyData(parseRef, inPropertyID, inParam, size, propertyData);
		}

		public uint SetProperty(uint inPropertyID, int inParam, object propertyData)
		{
			// Marshal.SizeOf on an object needs a type with a marshalling layout; the boxed value
			// is then passed through the AsAny overload.
			int size = (Marshal.SizeOf(propertyData));
			return EdsCFParse.EdsCfpSetPropertyData(parseRef, inPropertyID, inParam, size, propertyData);
		}

		public uint SetProperty(uint inPropertyID, int inParam, EDSDK.EdsUsersetData userdata)
		{
			// The user-set struct is converted by CnvUsersetData, and overload resolution on the
			// static type of that result picks which SetProperty overload runs.
			return SetProperty(inPropertyID, inParam, EDSDK.CnvUsersetData(userdata));
		}

		public uint SetProperty(uint inPropertyID, int inParam, byte propertyData)
		{
			// The byte fits only the object overload of EdsCfpSetPropertyData, so it is boxed and
			// sent through AsAny with a size of 1.
			int size = (Marshal.SizeOf(propertyData));
			return EdsCFParse.EdsCfpSetPropertyData(parseRef, inPropertyID, inParam, size, propertyData);
		}

		public uint ReflectProperty()
		{
			return EdsCFParse.EdsCfpReflectProperty(parseRef);
		}
		
		/// <summary>
		/// Only the handle is released; the library's Initialize/Terminate count changes only in
		/// the constructor and finalizer.
		/// </summary>
		public void Dispose()
		{
			if (parseRef != System.IntPtr.Zero)
			{
				EdsCFParse.EdsCfpRelease(parseRef);
			}
			parseRef = IntPtr.Zero;
		}

	}
}
