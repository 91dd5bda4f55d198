using System;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// The events a camera raises towards the screens. Each notify method raises one of them;
    /// commands and the controller call these from the camera thread.
    /// </summary>
    public partial class CameraModel
    {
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

        public void notifyPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        public void notifyPropertyDescChanged(PropertyDescChangedEventArgs e)
        {
            PropertyDescChanged?.Invoke(this, e);
        }

        public void notifySpecialPropertyChanged(SpecialPropertyChangedEventArgs e)
        {
            SpecialPropertyChanged?.Invoke(this, e);
        }

        public void notifyWarning(WarningEventArgs e)
        {
            Warning?.Invoke(this, e);
        }

        public void notifyError(ErrorEventArgs e)
        {
            Error?.Invoke(this, e);
        }

        public void notifyJobStatusChanged(StateEventArgs e)
        {
            JobStatusChanged?.Invoke(this, e);
        }

        public void notifyStatus(StatusChangedEventArgs e)
        {
            StatusChanged?.Invoke(this, e);
        }

        public void notifyShutDown(EventArgs e)
        {
            ShutDown?.Invoke(this, e);
            notifyPropertyChanged(new PropertyChangedEventArgs(PropertyID.DisconnectCamera));
        }

        public void notifySessionClosed(EventArgs e)
        {
            SessionClosed?.Invoke(this, e);
        }

        public void notifyCaptureClosing(EventArgs e)
        {
            CaptureClosing?.Invoke(this, e);
        }

        public void notifyCaptureClosed(EventArgs e)
        {
            CaptureClosed?.Invoke(this, e);
        }

        public void notifyAfOnResult(VirtualCameraEventArgs e)
        {
            AfOnResult?.Invoke(this, e);
        }

        public void notifyTakePictureResult(TakePictureResultEventArgs e)
        {
            TakePictureResult?.Invoke(this, e);
        }

        public void notifyBulbExposureTime(BulbExposureTimeEventArgs e)
        {
            BulbExposureTime?.Invoke(this, e);
        }

        public void notifyTimerSettingReady(TimerSettingReadyEventArgs e)
        {
            TimerSettingReady?.Invoke(this, e);
        }

        public void notifyDownloadStart(DownloadStartEventArgs e)
        {
            DownloadStart?.Invoke(this, e);
        }

        public void notifyDownloadComplete(DownloadEventArgs e)
        {
            DownloadComplete?.Invoke(this, e);
        }

        public void notifyRequestTransferDT(ObjectEventArgs e)
        {
            RequestTransferDT?.Invoke(this, e);
        }

        public void notifyDownloadStartDT(DownloadEventArgs e)
        {
            DownloadStartDT?.Invoke(this, e);
        }

        public void notifyProgressDT(ProgressEventArgs e)
        {
            ProgressDT?.Invoke(this, e);
        }

        public void notifyCompleteDT(DownloadEventArgs e)
        {
            CompleteDT?.Invoke(this, e);
        }

        public void notifyDownloadCompleteThumbnail(DownloadEventArgs e)
        {
            DownloadCompleteThumbnail?.Invoke(this, e);
        }

        public void notifyDownloadCompleteSimple(DownloadEventArgs e)
        {
            DownloadCompleteSimple?.Invoke(this, e);
        }

        public void notifyDownloadTestPictureComplete(DownloadEventArgs e)
        {
            DownloadTestPictureComplete?.Invoke(this, e);
        }

        public void notifyDownloadStartObjectList(DownloadEventArgs e)
        {
            DownloadStartObjectList?.Invoke(this, e);
        }

        public void notifyDownloadCompleteObjectList(DownloadEventArgs e)
        {
            DownloadCompleteObjectList?.Invoke(this, e);
        }

        public void notifyDownloadFinishObjectList(EventArgs e)
        {
            DownloadFinishObjectList?.Invoke(this, e);
        }

        public void notifyProgress(ProgressEventArgs e)
        {
            Progress?.Invoke(this, e);
        }

        public void notifyProgressTS(ProgressEventArgs e)
        {
            ProgressTS?.Invoke(this, e);
        }

        public void notifyProgressObjectList(ProgressEventArgs e)
        {
            ProgressObjectList?.Invoke(this, e);
        }

        public void notifyCtgInfoChanged(CtgInfoEventArgs e)
        {
            CtgInfoChanged?.Invoke(this, e);
        }

        public void notifyQuickPreview(ObjectEventArgs e)
        {
            QuickPreview?.Invoke(this, e);
        }

        public void notifyDirectoryItemChange(ObjectItemInfoListArgs e)
        {
            DirectoryItemChange?.Invoke(this, e);
        }

        public void notifyVolumeInfoChanged(VolumeInfoChangedEventArgs e)
        {
            VolumeInfoChanged?.Invoke(this, e);
        }

        public void notifyEvfImageCreated(EvfImageEventArgs e)
        {
            EvfImageCreated?.Invoke(this, e);
        }
    }
}
