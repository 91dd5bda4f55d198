/*
 * Wraps a native EDSDK image reference in a disposable class and adds static helpers that decode
 * images into GDI+ bitmaps and read or write the orientation property. EdsImage owns one native
 * handle. Create releases any previous handle before making a new one from a stream, and Dispose
 * or the finalizer releases it and resets it to zero. Its GetProperty overloads either pass out
 * parameters straight to the SDK or marshal through a temporary unmanaged buffer that is freed
 * after copying. EdsImageTools opens a file stream and creates an EdsImage from it. It then
 * decodes into a memory stream laid over locked bitmap pixels and rotates the bitmap according to
 * the orientation value.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EDSDKLib {
	public class EdsImage: IDisposable {
		/// <summary>
		/// Native image handle. Zero means there is no image, which IsEmpty reports and Dispose
		/// checks so the handle is never released twice.
		/// </summary>
		private IntPtr imageRef = IntPtr.Zero;

		/// <summary>
		/// Constructor
		/// </summary>
		public EdsImage() {
			this.imageRef = IntPtr.Zero;
		}

		/// <summary>
		/// Finalizer
		/// </summary>
		~EdsImage() {
			// Releases the handle if the object was never disposed. Dispose zeroes the field, so a
			// later call does nothing.
			this.Dispose();
		}

		public IntPtr ImageRef {
			get {
				return this.imageRef;
			}
		}

		public bool IsEmpty() {
			return this.imageRef == IntPtr.Zero;
		}

		public uint Create(EdsStream stream) {
			// Releasing any earlier handle first lets one EdsImage be reused for another stream
			// without keeping the old reference alive.
			if (this.imageRef != IntPtr.Zero) {
				EDSDK.EdsRelease(this.imageRef);
			}
			this.imageRef = IntPtr.Zero;

			uint err = EDSDK.EdsCreateImageRef(stream.StreamRef, out this.imageRef);
			return err;
		}

		public uint Get(EDSDK.EdsImageSource inImageSource, out EDSDK.EdsImageInfo outImageInfo) {
			return EDSDK.EdsGetImageInfo(this.imageRef, inImageSource, out outImageInfo);
		}

		public uint CacheImage(bool cache) {
			return EDSDK.EdsCacheImage(this.imageRef, cache);
		}

		public uint GetImage(EDSDK.EdsImageSource inImageSource, EDSDK.EdsTargetImageType inImageType,
			System.Drawing.Rectangle inSrcRect, System.Drawing.Size inDstSize, EdsStream stream) {

			// Copies the managed rectangle and size field by field into the SDK's own structs,
			// which the native call takes.
			EDSDK.EdsRect rect;
			rect.x = inSrcRect.X;
			rect.y = inSrcRect.Y;
			rect.width = inSrcRect.Width;
			rect.height = inSrcRect.Height;

			EDSDK.EdsSize size;
			size.width = inDstSize.Width;
			size.height = inDstSize.Height;
			return EDSDK.EdsGetImage(this.imageRef, inImageSource, inImageType, rect, size, stream.StreamRef);
		}

		public uint ReflectImageProperty() {
			return EDSDK.EdsReflectImageProperty(this.imageRef);
		}

		public uint GetProperty(uint inPropertyID, int inParam, out uint outPropertyData) {
			return EDSDK.EdsGetPropertyData(this.imageRef, inPropertyID, inParam, out outPropertyData);
		}

		public uint GetProperty(uint inPropertyID, int inParam, out EDSDK.EdsTime outPropertyData) {
			return EDSDK.EdsGetPropertyData(this.imageRef, inPropertyID, inParam, out outPropertyData);
		}

		public uint GetProperty(uint inPropertyID, int inParam, out string outPropertyData) {
			return EDSDK.EdsGetPropertyData(this.imageRef, inPropertyID, inParam, out outPropertyData);
		}

		public uint GetProperty(uint inPropertyID, int inParam, ref EDSDK.EdsPictureStyleDesc outPropertyData) {
			// A buffer of the struct's marshalled size is allocated, filled by the SDK, converted
			// with PtrToStructure and freed. The conversion runs even when err is not EDS_ERR_OK,
			// so callers must check the return value before using the struct.
			IntPtr tmpPtr = Marshal.AllocHGlobal(Marshal.SizeOf(outPropertyData));
			uint err = EDSDK.EdsGetPropertyData(this.imageRef, inPropertyID, inParam, Marshal.SizeOf(outPropertyData), tmpPtr);
			outPropertyData = (EDSDK.EdsPictureStyleDesc)Marshal.PtrToStructure(tmpPtr, typeof(EDSDK.EdsPictureStyleDesc));
			Marshal.FreeHGlobal(tmpPtr);
			return err;
		}

		public uint GetProperty(uint inPropertyID, int inParam, ref EDSDK.EdsRational outPropertyData) {
			IntPtr tmpPtr = Marshal.AllocHGlobal(Marshal.SizeOf(outPropertyData));
			uint err = EDSDK.EdsGetPropertyData(this.imageRef, inPropertyID, inParam, Marshal.SizeOf(outPropertyData), tmpPtr);
			outPropertyData = (EDSDK.EdsRational)Marshal.PtrToStructure(tmpPtr, typeof (EDSDK.EdsRational));
			Marshal.FreeHGlobal(tmpPtr);
			return err;
		}

		public uint GetProperty(uint inPropertyID, int inParam, ref int[] propertyData) {
			// The buffer size comes from the caller's array: 4 ints give 16 bytes. An empty array
			// throws at propertyData[0] before any native call, and only as many values as the
			// array holds are copied back.
			int tmpLength = Marshal.SizeOf(propertyData[0]) * propertyData.Length;
			IntPtr tmpPtr = Marshal.AllocHGlobal(tmpLength);
			uint err = EDSDK.EdsGetPropertyData(this.imageRef, inPropertyID, inParam, tmpLength, tmpPtr);
			Marshal.Copy(tmpPtr, propertyData, 0, propertyData.Length);
			Marshal.FreeHGlobal(tmpPtr);
			return err;
		}

		public uint GetProperty(uint inPropertyID, int inParam, ref EDSDK.EdsUsersetData propertyData) {
			EDSDK.EdsDataType tmpPropertyType = EDSDK.EdsDataType.Unknown;
			int tmpPropertySize;
			// The size is queried first because user-set data has no fixed marshalled size. Data
			// is read and converted only when both calls succeed; otherwise propertyData is left
			// untouched.
			uint err = EDSDK.EdsGetPropertySize(this.imageRef, inPropertyID, inParam, out tmpPropertyType, out tmpPropertySize);
			if (err == EDSDK.EDS_ERR_OK) {
				IntPtr tmpPtr = Marshal.AllocHGlobal(tmpPropertySize);
				err = EDSDK.EdsGetPropertyData(this.imageRef, inPropertyID, inParam, tmpPropertySize, tmpPtr);
				if (err == EDSDK.EDS_ERR_OK) {
					propertyData = EDSDK.MarshalPtrToUsersetData(tmpPtr);
				}
				Marshal.FreeHGlobal(tmpPtr);
			}
			return err;
		}

		public uint SetProperty(uint inPropertyID, int inParam, int[] propertyData) {
			int tmpLength = Marshal.SizeOf(propertyData[0]) * propertyData.Length;
			return EDSDK.EdsSetPropertyData(this.imageRef, inPropertyID, inParam, tmpLength, propertyData);
		}

		public uint SetProperty(uint inPropertyID, int inParam, object propertyData) {
			// Marshal.SizeOf of the boxed value gives its unmanaged size, for example 4 bytes for
			// the boxed uint that SetRotateFlip passes.
			int tmpLength = Marshal.SizeOf(propertyData);
			return EDSDK.EdsSetPropertyData(this.imageRef, inPropertyID, inParam, tmpLength, propertyData);
		}

		#region IDisposable Members
		public void Dispose() {
			if (this.imageRef != IntPtr.Zero) {
				EDSDK.EdsRelease(this.imageRef);
				this.imageRef = IntPtr.Zero;
			}
		}
		#endregion
	}

	/// <summary>
	/// Static helpers that combine EdsStream and EdsImage to decode pictures and to read or change
	/// the property stored under OrientationPropertyId.
	/// </summary>
	public class EdsImageTools {
		private const uint OrientationPropertyId = 0x102;

		#region Methods

		/// <summary>
		/// Decodes an already created image into a new bitmap. Passing (RotateFlipType)(-1) applies
		/// the image's own orientation value, while any other value overrides it. bmp is null
		/// whenever the result is not EDS_ERR_OK.
		/// </summary>
		public static uint GetImage(EdsImage imageObj, EDSDK.EdsImageSource source, RotateFlipType rotateFlipType, bool quick, out Bitmap bmp) {
			bmp = null;
			EDSDK.EdsImageInfo tmpImageInfo;
			Bitmap tmpBmp = null;
			UInt32 rotation = 1;
			imageObj.GetProperty(OrientationPropertyId, 0, out rotation);
			// An explicit rotateFlipType replaces the read orientation with 0xFFFF, which selects
			// the last case of the switch below.
			if (rotateFlipType != (RotateFlipType) (-1)) {
				rotation = 0xFFFF;
			}
			uint err = imageObj.Get(source, out tmpImageInfo);
			if (err != 0) {
				return err;
			}
			if (err == EDSDK.EDS_ERR_OK) {
				System.Drawing.Rectangle tmpRect = new System.Drawing.Rectangle(tmpImageInfo.EffectiveRect.x, tmpImageInfo.EffectiveRect.y, tmpImageInfo.EffectiveRect.width, tmpImageInfo.EffectiveRect.height);
				System.Drawing.Size tmpSize = new System.Drawing.Size(tmpImageInfo.EffectiveRect.width, tmpImageInfo.EffectiveRect.height);

				// Quick mode halves both sides of large images. For example, 4000 by 3000 is
				// 12,000,000 pixels, which is at least 6348928, so the SDK is asked to scale the
				// same source rectangle to 2000 by 1500.
				if (quick && ((tmpSize.Width*tmpSize.Height) >= 6348928)) {
					tmpSize.Width /= 2;
					tmpSize.Height /= 2;
				}

				tmpBmp = new Bitmap(tmpSize.Width, tmpSize.Height);
				// The pixels are locked as 24-bit RGB, which GDI+ stores in blue, green, red byte
				// order to match the BGR target type. The memory stream over Scan0 lets the SDK
				// write straight into the bitmap. Stride times Height includes row padding: a
				// width of 1001 needs 3003 bytes, padded to a stride of 3004.
				BitmapData tmpBitmapData = tmpBmp.LockBits(new System.Drawing.Rectangle(0, 0, tmpSize.Width, tmpSize.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
				int tmpBmpSize = tmpBitmapData.Stride*tmpBitmapData.Height;
				EdsStream tmpStream = new EdsStream();
				err = tmpStream.CreateMemoryStream(tmpBitmapData.Scan0, (uint) tmpBmpSize);

				if (err == EDSDK.EDS_ERR_OK) {
					err = imageObj.GetImage(source, EDSDK.EdsTargetImageType.BGR, tmpRect, tmpSize, tmpStream);
				}

				// The bitmap is unlocked and the stream released on both the success and failure
				// paths before the bitmap is rotated or disposed.
				tmpBmp.UnlockBits(tmpBitmapData);
				tmpStream.Dispose();

				if (err == EDSDK.EDS_ERR_OK) {
					// Orientation 6 turns the bitmap 90 degrees clockwise, 8 turns it 270 and 3
					// turns it 180. The values 1, 2, 7 and any unlisted value leave it as decoded.
					switch (rotation) {
						case 1:
						case 2:
						case 7:
							break;

						case 6:
							tmpBmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
							break;

						case 8:
							tmpBmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
							break;

						case 3:
							tmpBmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
							break;
						case 0xFFFF:
							tmpBmp.RotateFlip(rotateFlipType);
							break;
					}
				}
				else {
					// A failed decode discards the partly filled bitmap, so callers get only null.
					tmpBmp.Dispose();
					tmpBmp = null;
				}
			}
			bmp = tmpBmp;

			return err;
		}

		/// <summary>
		/// Same as the next overload, with auto-rotation turned on.
		/// </summary>
		public static bool GetImage(string path, EDSDK.EdsImageSource source, out Bitmap bmp) {
			return GetImage(path, source, true, out bmp);
		}

		/// <summary>
		/// Opens the file read-only, creates an image and decodes the effective rectangle at full
		/// size, without quick halving. Returns true with bmp set only when decoding succeeds;
		/// otherwise it returns false and bmp is null.
		/// </summary>
		public static bool GetImage(string path, EDSDK.EdsImageSource source, bool bAutoRotete, out Bitmap bmp) {
			bmp = null;
			EdsImage tmpImage = new EdsImage();
			EDSDK.EdsImageInfo tmpImageInfo;
			EdsStream tmpStream = new EdsStream();

			uint err = tmpStream.CreateFileStream(path, EDSDK.EdsFileCreateDisposition.OpenExisting, EDSDK.EdsAccess.Read);
			if (err == EDSDK.EDS_ERR_OK) {
				err = tmpImage.Create(tmpStream);
			}
			// A failed open or Create is not returned here. The error from the Get call below
			// decides whether the method exits with false.
			tmpStream.Dispose();

			Bitmap tmpBmp = null;
			UInt32 rotation = 1;
			tmpImage.GetProperty(OrientationPropertyId, 0, out rotation);

			// Get image information
			err = tmpImage.Get(source, out tmpImageInfo);
			// The image is released before this early return.
			if (err != 0) {
				tmpImage.Dispose();
				return false;
			}
			if (err == EDSDK.EDS_ERR_OK) {
				System.Drawing.Rectangle tmpRect = new System.Drawing.Rectangle(tmpImageInfo.EffectiveRect.x, tmpImageInfo.EffectiveRect.y, tmpImageInfo.EffectiveRect.width, tmpImageInfo.EffectiveRect.height);
				System.Drawing.Size tmpSize = new System.Drawing.Size(tmpImageInfo.EffectiveRect.width, tmpImageInfo.EffectiveRect.height);
				tmpBmp = new Bitmap(tmpSize.Width, tmpSize.Height);

				BitmapData tmpBitmapData = tmpBmp.LockBits(new System.Drawing.Rectangle(0, 0, tmpSize.Width, tmpSize.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
				int tmpBmpSize = tmpBitmapData.Stride*tmpBitmapData.Height;
				EdsStream tmpStream2 = new EdsStream();
				err = tmpStream2.CreateMemoryStream(tmpBitmapData.Scan0, (uint) tmpBmpSize);

				if (err == EDSDK.EDS_ERR_OK) {
					err = tmpImage.GetImage(source, EDSDK.EdsTargetImageType.BGR, tmpRect, tmpSize, tmpStream2);
				}

				tmpBmp.UnlockBits(tmpBitmapData);
				tmpStream2.Dispose();

				if (err == EDSDK.EDS_ERR_OK) {
					if (bAutoRotete) {
						// The mapping matches the other overload, except that 0 is listed
						// explicitly. The values 0, 1, 2 and any unlisted value, including 7,
						// leave the bitmap unrotated.
						switch (rotation) {
							case 0:
							case 1:
							case 2:
								break;

							case 6:
								tmpBmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
								break;

							case 8:
								tmpBmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
								break;

							case 3:
								tmpBmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
								break;
						}
					}
				}
				else {
					tmpBmp.Dispose();
					tmpBmp = null;
				}
			}

			tmpImage.Dispose();

			bmp = tmpBmp;
			return (err == EDSDK.EDS_ERR_OK) ? true : false;
		}

		/// <summary>
		/// Sets the orientation property for flipType and calls ReflectImageProperty through a
		/// read-write stream. Only the 90, 270 and 180 rotations map to 6, 8 and 3. Every other
		/// RotateFlipType, including all flips, writes 1. Errors are not reported to the caller.
		/// </summary>
		public static void SetRotateFlip(string path, RotateFlipType flipType) {
			EdsImage tmpImage = new EdsImage();
			EdsStream tmpStream = new EdsStream();
			uint err = tmpStream.CreateFileStream(path, EDSDK.EdsFileCreateDisposition.OpenExisting, EDSDK.EdsAccess.ReadWrite);
			if (err == EDSDK.EDS_ERR_OK) {
				err = tmpImage.Create(tmpStream);
			}
			tmpStream.Dispose();
			if (err == EDSDK.EDS_ERR_OK) {
				UInt32 flip = 1;
				switch (flipType) {
					case RotateFlipType.Rotate90FlipNone:
						flip = 6;
						break;

					case RotateFlipType.Rotate270FlipNone:
						flip = 8;
						break;

					case RotateFlipType.Rotate180FlipNone:
						flip = 3;
						break;

					case RotateFlipType.RotateNoneFlipNone:
						flip = 1;
						break;
				}

				err = tmpImage.SetProperty(OrientationPropertyId, 0, (object) flip);
				tmpImage.ReflectImageProperty();
				// Dispose runs only when the image was created; otherwise the handle is still zero
				// and there is nothing to release.
				tmpImage.Dispose();
			}
		}

		/// <summary>
		/// Reads the orientation and maps 6, 8, 3 and 1 back to the matching rotation. The values
		/// 2, 7, any other value, and a failed open or create all yield RotateNoneFlipNone.
		/// </summary>
		public static RotateFlipType GetRotateFlip(string path) {
			RotateFlipType flipType = RotateFlipType.RotateNoneFlipNone;
			EdsImage tmpImage = new EdsImage();
			EdsStream tmpStream = new EdsStream();
			uint err = tmpStream.CreateFileStream(path, EDSDK.EdsFileCreateDisposition.OpenExisting, EDSDK.EdsAccess.Read);
			if (err == EDSDK.EDS_ERR_OK) {
				err = tmpImage.Create(tmpStream);
			}
			tmpStream.Dispose();
			if (err == EDSDK.EDS_ERR_OK) {
				UInt32 rotation;
				err = tmpImage.GetProperty(OrientationPropertyId, 0, out rotation);
				switch (rotation) {
					case 6:
						flipType = RotateFlipType.Rotate90FlipNone;
						break;

					case 8:
						flipType = RotateFlipType.Rotate270FlipNone;
						break;

					case 3:
						flipType = RotateFlipType.Rotate180FlipNone;
						break;

					case 1:
						flipType = RotateFlipType.RotateNoneFlipNone;
						break;

					case 2:
					case 7:
						break;
				}
				tmpImage.Dispose();
			}

			return flipType;
		}
		#endregion
	}
}
