/*
 * Converts a bitmap from one ICC color profile to another through the UCS color-matching library
 * and returns the result as a new bitmap. A constructor picks the input profile file from a
 * color-space number and always sets the output profile to sRGB; both are paths in the entry
 * assembly's folder. ApplyColorManagement locks both bitmaps as 24-bit RGB and hands their pixel
 * buffers to Apply. Apply initializes UCS, opens both profiles, builds a transform, matches the
 * pixels and then releases every handle it got. SetDisplayProfile can replace the output profile
 * with the screen's ICC profile.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

namespace TestShoot
{
    class ColorManagement
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

        [DllImport("gdi32")]
        public static extern int GetICMProfile(IntPtr hDC, ref int dw, [Out] StringBuilder lpStr);

        /// <summary>
        /// Character capacity of the buffer that GetICMProfile fills, and the starting size passed
        /// to it by reference.
        /// </summary>
        private const int MAX_PATH = 512;
        private string inputProfileName;
        private string outputProfileName;
        /// <summary>
        /// Full path of the source profile that Apply opens; setting it before ApplyColorManagement
        /// overrides the path the constructor chose.
        /// </summary>
        public string InputProfileName
        {
            get
            {
                return inputProfileName;
            }
            set
            {
                inputProfileName = value;
            }
        }

        public string OutputProfileName
        {
            get
            {
                return outputProfileName;
            }
            set
            {
                outputProfileName = value;
            }
        }

        /// <summary>
        /// Both names begin with a backslash because SetColorProfile appends them straight to the
        /// directory path without adding a separator.
        /// </summary>
        private string SProfileName = @"\sRGB Color Space Profile.icm";
        private string AdobeProfileName = @"\AdobeRGB1998.icc";

        // デフォルトの色空間はsRGB
        public ColorManagement()
        {
            SetColorProfile(1);
        }

        // 引数付きはその色空間
        public ColorManagement(uint colorSpace)
        {
            // A colorSpace other than 1 or 2 sets only the output profile and leaves
            // inputProfileName null.
            SetColorProfile(colorSpace);
        }
        // 画像の色空間を変更したものを返す
        public Bitmap ApplyColorManagement(Bitmap inBmp)
        {
            bool rtn;
            // 出力先Bmp
            Bitmap outBmp = new Bitmap(inBmp.Width, inBmp.Height);

            // 入力先画像
            BitmapData bmpData = inBmp.LockBits(new Rectangle(0, 0, inBmp.Width, inBmp.Height),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            // 出力先画像
            BitmapData outBmpData = outBmp.LockBits(new Rectangle(0, 0, outBmp.Width, outBmp.Height),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            // The output bitmap was created with the input's size, so its locked width and height
            // also describe the input. Passing true selects the row-by-row path that handles
            // padded bitmap rows.
            rtn = Apply((uint)outBmpData.Width, (uint)outBmpData.Height,
                bmpData.Scan0, outBmpData.Scan0, true);

            // 後始末
            inBmp.UnlockBits(bmpData);
            // Both buffers are unlocked only after Apply returns, because the Scan0 pointers are
            // valid only while the bits stay locked.
            outBmp.UnlockBits(outBmpData);

            if (rtn)
            {
                return outBmp;
            }
            else
            {
                return null;
            }

        }
        // 本体
        private bool Apply(uint dwWidth, uint dwHeight, IntPtr pSrc, IntPtr pDst, bool bBmp)
        {
            uint dwStep;
            uint rtn = 0;
            UCS.ucsInitInfo initInfo; // uColorSyncを初期化するための初期化データ構造体
            initInfo.reqVersion = 0;
            initInfo.reserved = new int[128];

            UCS.ucsProfileDescriptor profSrcDesc; // 読み込むプロファイルの情報を格納するための記述子
            uint pSrcH = 0; // プロファイルのハンドル
            UCS.ucsProfileDescriptor profDstDesc;
            uint pDstH = 0;
            uint pxH = 0;

            initInfo.reqVersion = 0x02010000;
            // Each later step runs only if the one before it returned 0, so rtn ends up holding
            // the first nonzero status.
            rtn = UCS.UCSInitialize(ref initInfo); // カラーマッチングシステムの初期化
            if (rtn == 0)
            {
                profSrcDesc = new UCS.ucsProfileDescriptor();
                profDstDesc = new UCS.ucsProfileDescriptor();
                profSrcDesc.filename = inputProfileName;
                profSrcDesc.version = 0x02000000;
                profSrcDesc.type = 0;
                profSrcDesc.byteOrder = 0;
                profSrcDesc.reqVersion = 0x02010000;
                profSrcDesc.reserved = new int[19];
                profSrcDesc.openMode = 1;

                profDstDesc.filename = outputProfileName;
                profDstDesc.version = 0x02000000;
                profDstDesc.type = 0;
                profDstDesc.byteOrder = 0;
                profDstDesc.reqVersion = 0x02010000;
                profDstDesc.reserved = new int[19];
                profDstDesc.openMode = 1;

                // A nonzero handle stored here tells the cleanup code below that this profile was
                // opened and must be closed.
                rtn = UCS.UCSOpenProfile(ref profSrcDesc, ref pSrcH, 1);
                if (rtn == 0)
                {
                    rtn = UCS.UCSOpenProfile(ref profDstDesc, ref pDstH, 1);
                    if (rtn == 0)
                    {
                        // Builds the transform from the source descriptor to the destination
                        // descriptor and stores its handle in pxH.
                        rtn = UCS.UCSCreateColorMatchingXform(ref profSrcDesc, ref profDstDesc, 0, ref pxH, 0, 0, 0, 1);
                        if (rtn == 0)
                        {
                            rtn = UCS.UCSEnableCache(pxH, 2);
                            if (rtn == 0)
                            {
                                UCS.ucsPixmap pSrcPix;
                                UCS.ucsPixmap pDstPix;
                                pSrcPix = new UCS.ucsPixmap();
                                pDstPix = new UCS.ucsPixmap();

                                // Four slots are allocated for each array, but numComps is 3, so
                                // only the first three channels are used.
                                pSrcPix.bits = new UInt16[4];
                                pSrcPix.baseAddr = new IntPtr[4];
                                pSrcPix.bitOffsets = new UInt16[4];
                                pDstPix.bits = new UInt16[4];
                                pDstPix.baseAddr = new IntPtr[4];
                                pDstPix.bitOffsets = new UInt16[4];
                                pSrcPix.version = 1;
                                pSrcPix.numComps = 3;
                                pSrcPix.numPixels = dwWidth * dwHeight;
                                // Each channel is 8 bits and pixels are 3 bytes apart, which
                                // matches Format24bppRgb.
                                pSrcPix.bits[0] = pSrcPix.bits[1] = pSrcPix.bits[2] = pSrcPix.bits[3] = 8;
                                pSrcPix.pixelDist = 3;
                                pSrcPix.rowBytes = dwWidth * 3;
                                pSrcPix.baseAddr[0] = pSrc;
                                // The channels are interleaved, so every component's base address
                                // points into the same buffer, offset by one byte from the
                                // previous one.
                                pSrcPix.baseAddr[1] = (IntPtr)((Int32)pSrc + 1);
                                pSrcPix.baseAddr[2] = (IntPtr)((Int32)pSrc + 2);

                                pDstPix.version = 1;
                                pDstPix.numComps = 3;
                                pDstPix.numPixels = dwWidth * dwHeight;
                                pDstPix.bits[0] = pDstPix.bits[1] = pDstPix.bits[2] = pDstPix.bits[3] = 8;
                                pDstPix.pixelDist = 3;
                                pDstPix.rowBytes = dwWidth * 3;
                                pDstPix.baseAddr[0] = pDst;
                                pDstPix.baseAddr[1] = (IntPtr)((Int32)pDst + 1);
                                pDstPix.baseAddr[2] = (IntPtr)((Int32)pDst + 2);

                                // This overrides the whole-image pixel count and addresses set
                                // above and converts one scan line per call.
                                if (bBmp)
                                {
                                    // BMPデータの色域変換なら１ラインずつ処理
                                    pSrcPix.numPixels = dwWidth;
                                    pDstPix.numPixels = dwWidth;
                                    // The row stride rounds 24 bits per pixel up to a multiple of
                                    // 4 bytes. For example, width 5 gives (120+31)/32 = 4 words,
                                    // or 16 bytes, while the pixels fill only 15. Because of this
                                    // padding the image is not one contiguous run of pixels.
                                    dwStep = ((24 * dwWidth + 31) / 32) * 4;

                                    for (UInt32 i = 0; i < dwHeight; i++)
                                    {
                                        // GDI+ stores 24bpp pixels in blue-green-red byte order,
                                        // so component 0 points at byte offset 2 and component 2
                                        // at offset 0.
                                        pSrcPix.baseAddr[0] = (IntPtr)((Int32)pSrc + i * dwStep + 2);
                                        pSrcPix.baseAddr[1] = (IntPtr)((Int32)pSrc + i * dwStep + 1);
                                        pSrcPix.baseAddr[2] = (IntPtr)((Int32)pSrc + i * dwStep);
                                        pDstPix.baseAddr[0] = (IntPtr)((Int32)pDst + i * dwStep + 2);
                                        pDstPix.baseAddr[1] = (IntPtr)((Int32)pDst + i * dwStep + 1);
                                        pDstPix.baseAddr[2] = (IntPtr)((Int32)pDst + i * dwStep);

                                        rtn = UCS.UCSMatchPixmap(pxH, ref pSrcPix, ref pDstPix, IntPtr.Zero, 0);
                                        // The loop stops at the first row that fails. Later rows
                                        // are left unconverted and the method returns false.
                                        if (rtn != 0) break;
                                    }
                                }
                                else
                                {
                                    // Here the buffer is treated as width times height contiguous
                                    // pixels with no row padding.
                                    rtn = UCS.UCSMatchPixmap(pxH, ref pSrcPix, ref pDstPix, IntPtr.Zero, 0);
                                }
                            }
                        }
                    }
                }
            }

            // Cleanup runs whichever step failed. A handle that is still 0 was never obtained and
            // is skipped.
            if (pxH != 0)
            {
                UCS.UCSDisableCache(pxH);
                UCS.UCSDisposeXform(pxH);
            }
            if (pSrcH != 0) UCS.UCSCloseProfile(pSrcH);
            if (pDstH != 0) UCS.UCSCloseProfile(pDstH);

            // UCSTerminate is called even when UCSInitialize itself failed.
            UCS.UCSTerminate();

            // Returns true only if every step, including every row match, returned 0.
            return rtn == 0;

        }

        private void SetColorProfile(uint ColorSpace)
        {
            // Profile files are looked up in the folder that holds the entry assembly.
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetEntryAssembly();
            string dir = System.IO.Path.GetDirectoryName(asm.Location);

            // 1 selects the sRGB profile and 2 the Adobe RGB profile. Any other value leaves
            // inputProfileName as it was.
            if (ColorSpace == 1)
            {
                inputProfileName = dir + SProfileName;

            }
            else if (ColorSpace == 2)
            {
                inputProfileName = dir + AdobeProfileName;
            }
            // The output profile is always sRGB, whatever color space was chosen.
            outputProfileName = dir + SProfileName;
        }

        /// <summary>
        /// Asks for the ICM profile of the device context for the whole screen, which GetDC returns
        /// for a null window handle; buffSize passes the buffer capacity in by reference.
        /// </summary>
        private void SetDisplayProfile()
        {
            StringBuilder buf = new StringBuilder(MAX_PATH);
            int buffSize = MAX_PATH;

            // Windows APIを使って、デバイスコンテキスト（GDI対象）から
            // ICCプロファイル名を取得する.
            int retv = GetICMProfile(GetDC(IntPtr.Zero), ref buffSize, buf);
            // A return of 0 means the call failed, and then the existing output profile is kept.
            if (retv != 0)
            {
                outputProfileName = buf.ToString();
            }
        }
    }
}
