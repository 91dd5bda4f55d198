/*
 * Decodes camera images that the EDSDK writes into memory streams and hands the decoded images out
 * on a background thread. Initialize pins two 1 MB managed buffers and wraps each in an EDSDK
 * memory stream. A producer takes a free stream with popFreeStream, fills it, and queues it with
 * pushDecodeEvent. Each start call runs one pass of run, which takes the queued event, decodes it
 * with getImage, raises EvfImageUpdate and gives the stream back with pushFreeStream. Shared state
 * is guarded by syncObject, and Dispose releases both streams.
 */
using System;
using System.Drawing;
using EDSDKLib;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Threading;

namespace EOSUtility {
    public class DecodeEvfImageThread : IDisposable {

        #region プロパティ

        /// <summary>
        /// Raised on the decode thread, not the caller's thread, after the event's Bitmap has been
        /// filled in.
        /// </summary>
        public event EvfImageEventHandler EvfImageUpdate;			// with cb

        /// <summary>
        /// Holds at most one pending event, because each push replaces the one before it.
        /// </summary>
        public EvfImageEventArgs EvfEventArgs;

        public int TypeOfZoomRect {
            set { typeOfZoomRect = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Each stream is created only while its pointer is still zero, so calling this again
        /// neither leaks nor replaces a stream. The buffer is pinned so its address stays fixed
        /// while the SDK writes through it.
        /// </summary>
        public void Initialize() {
            if (streamA == IntPtr.Zero) {
                bufferA = new byte[1024 * 1024];
                gcHandleA = GCHandle.Alloc(bufferA, GCHandleType.Pinned);
                IntPtr pointerA = gcHandleA.AddrOfPinnedObject();
                EDSDK.EdsCreateMemoryStreamFromPointer(pointerA, 1024 * 1024, out streamA);
            }            
            if (streamB == IntPtr.Zero) {
                bufferB = new byte[1024 * 1024];
                gcHandleB = GCHandle.Alloc(bufferB, GCHandleType.Pinned);
                IntPtr pointerB = gcHandleB.AddrOfPinnedObject();
                EDSDK.EdsCreateMemoryStreamFromPointer(pointerB, 1024 * 1024, out streamB);
            }            
        }

        /// <summary>
        /// Each stream is released before its buffer is unpinned, so the SDK stops referring to the
        /// memory first. Zeroing the pointer makes a second Dispose call do nothing.
        /// </summary>
        public void Dispose() {
            Monitor.Enter(syncObject);
            if (streamA != IntPtr.Zero) {
                EDSDK.EdsRelease(streamA);
                streamA = IntPtr.Zero;
                gcHandleA.Free();
                bufferA = null;
            }
            if (streamB != IntPtr.Zero) {
                EDSDK.EdsRelease(streamB);
                streamB = IntPtr.Zero;
                gcHandleB.Free();
                bufferB = null;
            }
            Monitor.Exit(syncObject);
        }

        /// <summary>
        /// The two pooled streams are only marked free again. Any other stream pointer is released
        /// here instead. This is also called from inside pushDecodeEvent while the lock is held,
        /// which works because Monitor locks are reentrant.
        /// </summary>
        public void pushFreeStream(IntPtr stream) {
            Monitor.Enter(syncObject);
            if (stream == streamA) {
                bUsedA = false;
            } else if (stream == streamB) {
                bUsedB = false;
            } else {
                EDSDK.EdsRelease(stream);
            }
            Monitor.Exit(syncObject);
        }

        /// <summary>
        /// Gives out stream A first, then stream B. When both are in use, stream comes back as
        /// IntPtr.Zero, so the caller must check it.
        /// </summary>
        public void popFreeStream(out IntPtr stream) {
            Monitor.Enter(syncObject);
            stream = IntPtr.Zero;
            if (bUsedA == false) {
                bUsedA = true;
                stream = streamA;
            }
            else if (bUsedB == false) {
                bUsedB = true;
                stream = streamB;
            }
            Monitor.Exit(syncObject);
        }

        /// <summary>
        /// Keeps only the newest event. If an older event was never taken, its stream goes back to
        /// the pool. For example, if frames 1 and 2 are pushed before run executes, frame 1's
        /// stream is freed and only frame 2 is decoded.
        /// </summary>
        public void pushDecodeEvent(EvfImageEventArgs inEvent) {
            Monitor.Enter(syncObject);
            if (EvfEventArgs != null) {
                pushFreeStream(EvfEventArgs.EvfImage);
            }
            EvfEventArgs = inEvent;
            Monitor.Exit(syncObject);
        }

        /// <summary>
        /// Clears the slot as it takes the event, so the same event cannot be decoded twice. The
        /// result is null when nothing is pending.
        /// </summary>
        public void popDecodeEvent(out EvfImageEventArgs outEvent) {
            Monitor.Enter(syncObject);
            outEvent = EvfEventArgs;
            EvfEventArgs = null;
            Monitor.Exit(syncObject);
        }

        /// <summary>
        /// Any value assigned sets terminate to true and clears Active.
        /// </summary>
        public bool Terminate {
            set {
                terminate = true;
                Active = false;
            }
        }

        public bool Active {
            get {
                Monitor.Enter(syncObject);
                bool bActive = running;
                Monitor.Exit(syncObject);
                return bActive;
            }
            set {
                Monitor.Enter(syncObject);
                try {
                    running = value;
                    // Wakes any thread waiting on syncObject so it sees the new value.
                    Monitor.PulseAll(syncObject);
                }
                catch {
                }
                finally {
                    Monitor.Exit(syncObject);
                }
            }
        }


        public void join() {
            if (thread != null) {
                thread.Join();
            }
        }

        /// <summary>
        /// A thread is created only when none is held. Because run sets thread back to null when it
        /// finishes, a later call can start a new pass.
        /// </summary>
        public bool start() {
            if (thread == null) {
                thread = new Thread(run);
                thread.IsBackground = true;
                thread.Start();
            }
            return thread != null;
        }

        /// <summary>
        /// Handles at most one pending event and then exits, since there is no loop.
        /// </summary>
        private void run() {
            running = true;
            EvfImageEventArgs decodeEvent = null;
            EvfImageEventArgs outEvent = null;

            popDecodeEvent(out decodeEvent);
            if (decodeEvent != null) {
                outEvent = decodeEvent;
                outEvent.Bitmap = getImage(decodeEvent);
                if (EvfImageUpdate != null) {
                    EvfImageUpdate(this, outEvent);
                }
                // The stream is returned only after the handlers have run, so its buffer stays
                // reserved while they execute.
                pushFreeStream(decodeEvent.EvfImage);
            }
            running = false;
            thread = null;
        }

        /// <summary>
        /// Copies the stream's bytes into a managed array and decodes them. It returns null when
        /// the pointer is zero or when decoding throws.
        /// </summary>
        public Image getImage(EvfImageEventArgs decodeEvent) {
            System.IO.MemoryStream stream = null;
            IntPtr pointer;
            EDSDK.EdsGetPointer(decodeEvent.EvfImage, out pointer);
            uint length;
            EDSDK.EdsGetLength(decodeEvent.EvfImage, out length);
            byte[] managedArray = new byte[length];
            if (managedArray != null && pointer != IntPtr.Zero) {
                Marshal.Copy(pointer, managedArray, 0, (int)length);
                stream = new System.IO.MemoryStream(managedArray);
                if (stream != null) {
                    try {
                        Image image = System.Drawing.Image.FromStream(stream);
                        // Centre of the zoom rectangle. For example, ZoomRect (100, 50, 200, 100)
                        // gives (200, 100).
                        Point zoomCenter = new Point(decodeEvent.ZoomRect.X + decodeEvent.ZoomRect.Width / 2, decodeEvent.ZoomRect.Y + decodeEvent.ZoomRect.Height / 2);
                        Point imageCenter = new Point(decodeEvent.ImagePoint.X + image.Width / 2,
                                        decodeEvent.ImagePoint.Y + image.Height / 2);
                        Point offsetPoint = Point.Empty;
                        // At zoom factor 1 the centre is taken from ImageSize instead of the
                        // decoded image's pixel size.
                        if (decodeEvent.ZoomFactor == 1) {
                            imageCenter = new Point(decodeEvent.ImagePoint.X + decodeEvent.ImageSize.Width / 2,
                                imageCenter.Y = decodeEvent.ImagePoint.Y + decodeEvent.ImageSize.Height / 2);
                        }
                        if (zoomCenter != imageCenter) {
                            // Holds how far the zoom centre lies from the image centre. Equal
                            // centres leave it empty.
                            offsetPoint = new Point(zoomCenter.X - imageCenter.X, zoomCenter.Y - imageCenter.Y);
                        }
                        // At factor 10 the image is redrawn at double size onto a bitmap padded by
                        // twice the doubled offset on each axis. For example, a 640x480 image with
                        // offset (10, 5) becomes 1280x960 with offset (20, 10), on a 1320x980
                        // bitmap with the image at the top left.
                        if (decodeEvent.ZoomFactor == 10) {
                            Image oritgineImage = image;
                            Size correctSize = oritgineImage.Size;

                            // A zoom rect type of 0 drops the padding, so the bitmap is exactly
                            // twice the image size.
                            if (typeOfZoomRect == 0) {
                                offsetPoint = Point.Empty;
                            }

                            if (decodeEvent.ZoomFactor == 10) {
                                correctSize.Width *= 2;
                                correctSize.Height *= 2;
                                offsetPoint.X *= 2;
                                offsetPoint.Y *= 2;
                            }
                            image = new Bitmap(correctSize.Width + offsetPoint.X * 2, correctSize.Height + offsetPoint.Y * 2);
                            Graphics graphics = Graphics.FromImage(image);
                            graphics.InterpolationMode = InterpolationMode.Low;
                            graphics.DrawImage(oritgineImage, 0, 0, correctSize.Width, correctSize.Height);
                            oritgineImage.Dispose();
                            // The copy no longer reads the stream; an image read from it keeps it
                            // open for as long as it lives.
                            stream.Dispose();
                        }
                        // For other zoom factors, the returned image still reads from the
                        // MemoryStream, which is left open for it.
                        return image;
                    }
                    catch {
                    }
                }
            }
            return null;
        }
        
        #endregion

        #region メンバー変数

        /// <summary>
        /// Marked volatile so other threads see the latest value even without taking the lock.
        /// </summary>
        private volatile bool running;
        private volatile bool terminate;
        private System.Threading.Thread thread;
        private readonly object syncObject = new object();

        /// <summary>
        /// Handles to the SDK memory streams. Zero means the stream has not been created yet or has
        /// been released.
        /// </summary>
        private IntPtr streamA = IntPtr.Zero;
        private IntPtr streamB = IntPtr.Zero;
        private IntPtr streamC = IntPtr.Zero;

        byte[] bufferA;
        GCHandle gcHandleA;
        /// <summary>
        /// True while stream A is handed out and has not been pushed back.
        /// </summary>
        bool bUsedA = false;

        byte[] bufferB;
        GCHandle gcHandleB;
        bool bUsedB = false;

        /// <summary>
        /// Set through TypeOfZoomRect. Only the value 0 is tested, and it removes the offset at
        /// factor 10.
        /// </summary>
        private int typeOfZoomRect;
    
        #endregion
    }
}
