/*
 * Declares the camera's events and one public notify method per event. Each notify method passes
 * its arguments to the shared raise helper with this model as sender. The helper calls each
 * subscriber on its own through reflection. An exception from a subscriber that is a Windows Forms
 * control without a created handle is dropped; any other subscriber's exception is rethrown as
 * itself. notifyShutDown is the one notify method that raises two events, and in a fixed order.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// The events a camera raises towards the screens. Each notify method raises one of them;
    /// commands and the controller call these from the camera thread.
    /// </summary>
    public partial class CameraModel
    {
        /// <summary>
        /// Each field-like event stays null until something subscribes, so every notify method may
        /// be called when no screen is listening; raise returns at once in that case.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyDescChangedEventHandler PropertyDescChanged;
        public event SpecialPropertyChangedEventHandler SpecialPropertyChanged;
        public event WarningEventHandler Warning;
        public event ErrorEventHandler Error;
        public event StateEventHandler JobStatusChanged;
        public event StatusChangedEventHandler StatusChanged;
        public event EventHandler ShutDown;
        public event EventHandler SessionClosed;
        public event EventHandler CaptureClosing;
        public event EventHandler CaptureClosed;
        public event VirtualCameraEventHandler AfOnResult;
        public event TakePictureResultEventHandler TakePictureResult;
        public event BulbExposureTimeEventHandler BulbExposureTime;
        public event TimerSettingReadyEventHandler TimerSettingReady;
        public event DownloadStartEventHandler DownloadStart;
        public event DownloadEventHandler DownloadStartDT;
        public event DownloadEventHandler DownloadComplete;
        public event DownloadEventHandler CompleteDT;
        public event DownloadEventHandler DownloadCompleteThumbnail;
        public event DownloadEventHandler DownloadCompleteSimple;
        public event DownloadEventHandler DownloadTestPictureComplete;
        public event DownloadEventHandler DownloadStartObjectList;
        public event DownloadEventHandler DownloadCompleteObjectList;
        /// <summary>
        /// Unlike most events here this one carries a plain EventHandler, so its listeners get
        /// whatever EventArgs the caller passes, with no download details.
        /// </summary>
        public event EventHandler DownloadFinishObjectList;
        public event ProgressEventHandler Progress;
        public event ProgressEventHandler ProgressDT;
        public event ProgressEventHandler ProgressTS;
        public event ProgressEventHandler ProgressObjectList;
        public event CtgInfoEventHandler CtgInfoChanged;
        public event ObjectEventHandler CtgInfoCheckCompleted;
        public event ObjectEventHandler QuickPreview;
        public event ObjectEventHandler RequestTransferDT;
        public event ObjectItemInfoListHandler DirectoryItemChange;
        public event VolumeInfoChangedEventHandler VolumeInfoChanged;
        public event EvfImageEventHandler EvfImageCreated;

        // Each listener gets the event in turn. A window without a handle (closed, or not yet shown)
        // answers InvokeRequired under Mono and its BeginInvoke throws, where under .NET its handler
        // runs on this thread; what its handler throws stops no other listener.
        private void raise(Delegate handlers, object e)
        {
            // Instance overload: the sender every listener sees is always this model.
            raise(handlers, this, e);
        }

        /// <summary>
        /// Internal and static so other classes in this assembly can raise an event under the same
        /// per-listener rules with a sender of their own.
        /// </summary>
        internal static void raise(Delegate handlers, object sender, object e)
        {
            // An event with no subscribers is a null delegate; calling GetInvocationList on it
            // would throw NullReferenceException.
            if (handlers == null)
            {
                return;
            }
            // Splitting the multicast delegate lets each call's failure be judged by that
            // listener's own Target. A single call on the combined delegate would hide which
            // listener threw.
            foreach (Delegate handler in handlers.GetInvocationList())
            {
                try
                {
                    // DynamicInvoke wraps whatever the handler throws in a
                    // TargetInvocationException. Arguments that do not fit the handler's signature
                    // throw ArgumentException or TargetParameterCountException instead, and this
                    // catch does not handle those.
                    handler.DynamicInvoke(sender, e);
                }
                catch (TargetInvocationException x)
                {
                    // The exception is dropped only when the target is a Control whose
                    // IsHandleCreated is false. A static handler has a null Target, so it fails
                    // the Control test and its exception is rethrown. A handler on a form that is
                    // shown and has a handle is rethrown as well.
                    if (!(handler.Target is Control window) || window.IsHandleCreated)
                    {
                        // Throws the handler's own exception rather than the reflection wrapper,
                        // keeping its original stack trace. Callers of the notify methods
                        // therefore catch the same exception types a direct delegate call would
                        // give them.
                        ExceptionDispatchInfo.Capture(x.InnerException).Throw();
                    }
                }
            }
        }

        /// <summary>
        /// Every notify method follows this pattern: one args object, one event, no other work.
        /// </summary>
        public void notifyPropertyChanged(PropertyChangedEventArgs e)
        {
            raise(PropertyChanged, e);
        }

        public void notifyPropertyDescChanged(PropertyDescChangedEventArgs e)
        {
            raise(PropertyDescChanged, e);
        }

        public void notifySpecialPropertyChanged(SpecialPropertyChangedEventArgs e)
        {
            raise(SpecialPropertyChanged, e);
        }

        public void notifyWarning(WarningEventArgs e)
        {
            raise(Warning, e);
        }

        public void notifyError(ErrorEventArgs e)
        {
            raise(Error, e);
        }

        public void notifyJobStatusChanged(StateEventArgs e)
        {
            raise(JobStatusChanged, e);
        }

        public void notifyStatus(StatusChangedEventArgs e)
        {
            raise(StatusChanged, e);
        }

        /// <summary>
        /// The two events are raised in order: ShutDown listeners run first, then property
        /// listeners.
        /// </summary>
        public void notifyShutDown(EventArgs e)
        {
            raise(ShutDown, e);
            // Raising a DisconnectCamera property change also informs screens that watch only
            // PropertyChanged. This line is reached only if no ShutDown listener's exception was
            // rethrown.
            notifyPropertyChanged(new PropertyChangedEventArgs(PropertyID.DisconnectCamera));
        }

        public void notifySessionClosed(EventArgs e)
        {
            raise(SessionClosed, e);
        }

        public void notifyCaptureClosing(EventArgs e)
        {
            raise(CaptureClosing, e);
        }

        public void notifyCaptureClosed(EventArgs e)
        {
            raise(CaptureClosed, e);
        }

        public void notifyAfOnResult(VirtualCameraEventArgs e)
        {
            raise(AfOnResult, e);
        }

        public void notifyTakePictureResult(TakePictureResultEventArgs e)
        {
            raise(TakePictureResult, e);
        }

        public void notifyBulbExposureTime(BulbExposureTimeEventArgs e)
        {
            raise(BulbExposureTime, e);
        }

        public void notifyTimerSettingReady(TimerSettingReadyEventArgs e)
        {
            raise(TimerSettingReady, e);
        }

        public void notifyDownloadStart(DownloadStartEventArgs e)
        {
            raise(DownloadStart, e);
        }

        public void notifyDownloadComplete(DownloadEventArgs e)
        {
            raise(DownloadComplete, e);
        }

        public void notifyRequestTransferDT(ObjectEventArgs e)
        {
            raise(RequestTransferDT, e);
        }

        public void notifyDownloadStartDT(DownloadEventArgs e)
        {
            raise(DownloadStartDT, e);
        }

        public void notifyProgressDT(ProgressEventArgs e)
        {
            raise(ProgressDT, e);
        }

        public void notifyCompleteDT(DownloadEventArgs e)
        {
            raise(CompleteDT, e);
        }

        public void notifyDownloadCompleteThumbnail(DownloadEventArgs e)
        {
            raise(DownloadCompleteThumbnail, e);
        }

        public void notifyDownloadCompleteSimple(DownloadEventArgs e)
        {
            raise(DownloadCompleteSimple, e);
        }

        public void notifyDownloadTestPictureComplete(DownloadEventArgs e)
        {
            raise(DownloadTestPictureComplete, e);
        }

        public void notifyDownloadStartObjectList(DownloadEventArgs e)
        {
            raise(DownloadStartObjectList, e);
        }

        public void notifyDownloadCompleteObjectList(DownloadEventArgs e)
        {
            raise(DownloadCompleteObjectList, e);
        }

        /// <summary>
        /// The caller chooses e; raise passes it through unchanged, including null.
        /// </summary>
        public void notifyDownloadFinishObjectList(EventArgs e)
        {
            raise(DownloadFinishObjectList, e);
        }

        public void notifyProgress(ProgressEventArgs e)
        {
            raise(Progress, e);
        }

        public void notifyProgressTS(ProgressEventArgs e)
        {
            raise(ProgressTS, e);
        }

        public void notifyProgressObjectList(ProgressEventArgs e)
        {
            raise(ProgressObjectList, e);
        }

        public void notifyCtgInfoChanged(CtgInfoEventArgs e)
        {
            raise(CtgInfoChanged, e);
        }

        public void notifyQuickPreview(ObjectEventArgs e)
        {
            raise(QuickPreview, e);
        }

        public void notifyDirectoryItemChange(ObjectItemInfoListArgs e)
        {
            raise(DirectoryItemChange, e);
        }

        public void notifyVolumeInfoChanged(VolumeInfoChangedEventArgs e)
        {
            raise(VolumeInfoChanged, e);
        }

        public void notifyEvfImageCreated(EvfImageEventArgs e)
        {
            raise(EvfImageCreated, e);
        }
    }
}
