/*
 * Runs all camera work on one background thread, in the order it was asked for. Screens name an
 * action or pass a command: createCommand turns names into CameraCommand objects, and enqueue
 * appends them to a locked linked list that run takes from the front. On each pass run also calls
 * EdsGetEvent so the SDK can deliver camera events to the handlers, which turn them into more
 * queued commands or into direct notifications on the model. Synchronous calls wait on a
 * ManualResetEvent that run sets when their command finishes. The first queued command opens the
 * session; a TerminateCommand or join ends the loop, which then releases waiting callers and
 * unregisters the handlers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// Runs every camera operation on one thread, in the order asked. The screens hand it an
    /// action name (or a command) and get the result through a callback; the camera's own
    /// events come in on the same thread and become commands and notifications of the model.
    /// </summary>
    public class CameraController : IActionListener
    {
        // Events of the SDK that the binding does not name.
        private const uint StateEvent_InternalError = 0x00000306;

        /// <summary>
        /// The current model, used by createCommand and the event handlers; queued commands keep
        /// the model they were built with.
        /// </summary>
        private CameraModel model;
        /// <summary>
        /// Shared by every calling thread and the camera thread; every access locks the list
        /// itself, and the camera thread uses it as the monitor for Wait and Pulse.
        /// </summary>
        private readonly LinkedList<Entry> queue = new LinkedList<Entry>();
        private readonly Thread thread;
        /// <summary>
        /// Written by join and by run when a TerminateCommand finishes, and read from other threads
        /// by actionPerformedSync, so it is volatile.
        /// </summary>
        private volatile bool running = true;

        // Kept here so the SDK's callbacks stay alive as long as the controller.
        private readonly EDSDK.EdsPropertyEventHandler propertyEventHandler;
        private readonly EDSDK.EdsObjectEventHandler objectEventHandler;
        private readonly EDSDK.EdsStateEventHandler stateEventHandler;

        /// <summary>
        /// One queued command, the callback that wants its result and, for a synchronous call,
        /// the signal that it is done.
        /// </summary>
        private class Entry
        {
            public CameraCommand Command;
            /// <summary>
            /// Null for asynchronous entries; only synchronous callers wait on it.
            /// </summary>
            public ManualResetEvent Done;
        }

        /// <summary>
        /// Takes charge of a connected camera: chooses its model, listens to its events and opens
        /// the session as the first command.
        /// </summary>
        public CameraController(IntPtr camera)
            : this(CreateModel(camera))
        {
        }

        /// <summary>
        /// The handlers are registered before the thread starts, so events the thread pumps later
        /// already have a target.
        /// </summary>
        public CameraController(CameraModel model)
        {
            this.model = model;
            propertyEventHandler = new EDSDK.EdsPropertyEventHandler(onPropertyEvent);
            objectEventHandler = new EDSDK.EdsObjectEventHandler(onObjectEvent);
            stateEventHandler = new EDSDK.EdsStateEventHandler(onStateEvent);
            EDSDK.EdsSetPropertyEventHandler(model.Camera, EDSDK.PropertyEvent_All, propertyEventHandler, IntPtr.Zero);
            EDSDK.EdsSetObjectEventHandler(model.Camera, EDSDK.ObjectEvent_All, objectEventHandler, IntPtr.Zero);
            EDSDK.EdsSetCameraStateEventHandler(model.Camera, EDSDK.StateEvent_All, stateEventHandler, IntPtr.Zero);
            // Queued before the thread exists, so it is at the head of the queue when the loop
            // first looks.
            actionPerformed(new OpenSessionCommand(model));
            thread = new Thread(run);
            // As a background thread it does not keep the process alive once the foreground
            // threads end.
            thread.IsBackground = true;
            thread.Name = "Camera";
            thread.Start();
        }

        /// <summary>
        /// Replacing the model affects commands created afterwards and the handlers' notifications;
        /// run's cleanup unregisters handlers on whichever model is current when the loop ends.
        /// </summary>
        public CameraModel CameraModel
        {
            get { return model; }
            set { model = value; }
        }

        #region Choosing the model

        /// <summary>
        /// The model class of a camera: CameraModelKNNN for model ID 0x80000NNN; a camera without
        /// one gets the plain model of its protocol.
        /// </summary>
        public static CameraModel CreateModel(IntPtr camera)
        {
            EDSDK.EdsDeviceInfo deviceInfo;
            EDSDK.EdsGetDeviceInfo(camera, out deviceInfo);
            uint modelID = 0;
            // A temporary session is opened only to read the model ID. If it cannot be opened,
            // modelID stays 0 and the protocol's default model is chosen.
            if (EDSDK.EdsOpenSession(camera) == EDSDK.EDS_ERR_OK)
            {
                EDSDK.EdsGetPropertyData(camera, CameraModel.ModelIDPropertyID, 0, out modelID);
                // The session is closed again so that the queued OpenSessionCommand can open it
                // for real.
                EDSDK.EdsCloseSession(camera);
            }
            CameraModel model = CreateModel(modelID, (Protocol)deviceInfo.DeviceSubType);
            model.Camera = camera;
            model.DeviceInfo = deviceInfo;
            return model;
        }

        internal static CameraModel CreateModel(uint modelID, Protocol protocol)
        {
            Type type = null;
            // Example: 0x80000250 passes the mask, and 0x250 formatted as X3 gives the type name
            // EOSUtility.CameraModelK250; 0x80001250 fails the mask and gets the default.
            if ((modelID & 0xFFFFF000) == 0x80000000)
            {
                // Assembly.GetType returns null when no such type exists, which leads to the
                // fallback below.
                type = typeof(CameraModel).Assembly.GetType("EOSUtility.CameraModelK" + (modelID & 0xFFF).ToString("X3"));
            }
            // A type of that name that is not a CameraModel is ignored. Activator needs a public
            // parameterless constructor.
            if (type != null && typeof(CameraModel).IsAssignableFrom(type))
            {
                return (CameraModel)Activator.CreateInstance(type);
            }
            return protocol == Protocol.RAPI ? new CameraModelRAPI() : new CameraModel();
        }

        #endregion

        #region Actions

        public void actionPerformed(string action)
        {
            actionPerformed(action, EventArgs.Empty, null);
        }

        public void actionPerformed(string action, EventArgs e)
        {
            actionPerformed(action, e, null);
        }

        public void actionPerformed(string action, EventArgs e, AsyncCallback callback)
        {
            // join is not queued: it stops the loop from the caller's thread and returns once the
            // camera thread has ended.
            if (action == "join")
            {
                join();
                return;
            }
            CameraCommand command = createCommand(action, e);
            // An unknown name queues nothing, so its callback is never called.
            if (command != null)
            {
                actionPerformed(command, callback);
            }
        }

        public void actionPerformed(CameraCommand command)
        {
            actionPerformed(command, null);
        }

        public void actionPerformed(CameraCommand command, AsyncCallback callback)
        {
            if (callback != null)
            {
                // The callback is attached before the command is queued, so the camera thread
                // cannot finish the command before the callback is in place.
                command.Complete += callback;
            }
            enqueue(new Entry { Command = command });
        }

        /// <summary>
        /// Runs the action and returns its error code once it is done.
        /// </summary>
        public uint actionPerformedSync(string action, EventArgs e)
        {
            CameraCommand command = createCommand(action, e);
            // An unknown name returns EDS_ERR_NOT_SUPPORTED without touching the queue.
            return command == null ? EDSDK.EDS_ERR_NOT_SUPPORTED : actionPerformedSync(command);
        }

        public uint actionPerformedSync(CameraCommand command)
        {
            // On the camera thread, waiting for its own queue would block forever, and after the
            // loop has stopped nothing would set the event; in both cases the command runs inline.
            // An unfinished command is not retried here, and its current LastError is returned.
            if (Thread.CurrentThread == thread || !running)
            {
                runCommand(command);
                return command.LastError;
            }
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                enqueue(new Entry { Command = command, Done = done });
                // Released when the camera thread finishes the command, or when the ended loop
                // drains the queue and sets EDS_ERR_SESSION_NOT_OPEN.
                done.WaitOne();
            }
            return command.LastError;
        }

        /// <summary>
        /// The command behind each action name that the screens send.
        /// </summary>
        private CameraCommand createCommand(string action, EventArgs e)
        {
            // Names are case-sensitive. Direct casts throw on EventArgs of the wrong type;
            // DownloadEvfImage uses as, so a wrong type gives the command null.
            switch (action)
            {
                case "setproperty":
                    return new SetPropertyCommand(model, (PropertyChangedEventArgs)e);
                case "getproperty":
                    return new GetPropertyCommand(model, (PropertyChangedEventArgs)e);
                case "getpropertydesc":
                    return new GetPropertyDescCommand(model, (PropertyDescChangedEventArgs)e);
                case "SetSpecialProperty":
                    return new SetSpecialPropertyCommand(model, (SpecialPropertyChangedEventArgs)e);
                case "GetSpecialProperty":
                    return new GetSpecialPropertyCommand(model, (SpecialPropertyChangedEventArgs)e);
                case "takepicture":
                    return new TakePictureCommand(model);
                case "BulbStart":
                    return new BulbTakePictureCommand(model, true);
                case "BulbEnd":
                    return new BulbTakePictureCommand(model, false);
                case "BulbExposureTime":
                    return new BulbExposureTimeCommand(model, (BulbExposureTimeEventArgs)e);
                case "ReleaseSwitch":
                    return new ReleaseSwitchCommand(model, (SendCommandEventArgs)e);
                case "TakeTestPicture":
                    return new TakeTestPictureCommand(model);
                case "AFOn":
                    return new DoAfCommand(model, 1);
                case "AFOff":
                    return new DoAfCommand(model, 0);
                case "StartLiveView":
                    return new StartEvfCommand(model);
                case "EndLiveView":
                    return new EndEvfCommand(model);
                case "DownloadEvfImage":
                    return new DownloadEvfCommand(model, e as EvfImageEventArgs);
                case "SendEvfCommand":
                    return new SendEvfCommand(model, (SendCommandEventArgs)e);
                case "SelectMovieOn":
                    return new SelectMovieCommand(model, 1);
                case "SelectMovieOff":
                    return new SelectMovieCommand(model, 0);
                case "PopUpStrobo":
                    return new PopUpStroboCommand(model);
                case "directoryTree":
                    return new DirectoryTreeCommand(model);
                case "downloadThumbnail":
                    return new DownloadThumbnailCommand(model, (ObjectEventArgs)e);
                case "deleteDirectoryItem":
                    return new DeleteDirectoryItemCommand(model, (ObjectEventArgs)e);
                case "DownloadCtgInfo":
                // Both category downloads share one command and differ only in the args passed.
                case "DownloadMusicCtgInfo":
                    return new DownloadCtgInfoCommand(model, (CtgInfoEventArgs)e);
                case "getVolumeInfo":
                    return new GetVolumeInfoCommand(model, e);
                case "updateCapacity":
                    return new SendCapacityCommand(model, 0, true);
                case "UILock":
                    return new UILockCommand(model, true);
                case "UIUnLock":
                    return new UILockCommand(model, false);
                case "Warning":
                    return new WarningCommand(model, (WarningEventArgs)e);
                case "delay":
                    return new DelayCommand(model, (DelayEventArgs)e);
                case "terminate":
                    return new TerminateCommand(model);
            }
            return null;
        }

        #endregion

        #region The camera thread

        private void enqueue(Entry entry)
        {
            lock (queue)
            {
                queue.AddLast(entry);
                // Wakes the camera thread if it is idling in Monitor.Wait.
                Monitor.Pulse(queue);
            }
        }

        /// <summary>
        /// Takes the commands in turn; between them it lets the SDK deliver the camera's events.
        /// A command that is not finished (execute returned false) goes to the back of the queue
        /// and runs again.
        /// </summary>
        private void run()
        {
            while (running)
            {
                Entry entry = null;
                lock (queue)
                {
                    if (queue.Count == 0)
                    {
                        // With the 50 ms timeout, an idle loop still wakes about twenty times a
                        // second to pump SDK events.
                        Monitor.Wait(queue, 50);
                    }
                    if (queue.Count > 0)
                    {
                        entry = queue.First.Value;
                        queue.RemoveFirst();
                    }
                }
                // Called on every pass, with or without a command, and outside the lock so other
                // threads can keep queuing. Handlers run here and append their commands to the
                // back of the queue.
                EDSDK.EdsGetEvent();
                if (entry == null)
                {
                    continue;
                }
                // Example: with the queue at [A, B], an unfinished A goes behind B, giving [B, A],
                // so the other entries are not starved while it waits.
                if (!runCommand(entry.Command))
                {
                    enqueue(entry);
                    continue;
                }
                if (entry.Done != null)
                {
                    entry.Done.Set();
                }
                // The loop ends after the TerminateCommand has finished; entries still queued are
                // not run.
                if (entry.Command is TerminateCommand)
                {
                    running = false;
                }
            }
            // Whoever still waits for a command gets its answer.
            lock (queue)
            {
                // Asynchronous entries (Done is null) are dropped without their callbacks.
                foreach (Entry entry in queue)
                {
                    if (entry.Done != null)
                    {
                        entry.Command.LastError = EDSDK.EDS_ERR_SESSION_NOT_OPEN;
                        entry.Done.Set();
                    }
                }
                queue.Clear();
            }
            // The SDK must not call back into handlers that go away with this controller.
            EDSDK.EdsSetPropertyEventHandler(model.Camera, EDSDK.PropertyEvent_All, null, IntPtr.Zero);
            EDSDK.EdsSetObjectEventHandler(model.Camera, EDSDK.ObjectEvent_All, null, IntPtr.Zero);
            EDSDK.EdsSetCameraStateEventHandler(model.Camera, EDSDK.StateEvent_All, null, IntPtr.Zero);
        }

        /// <summary>
        /// Runs a command once; when it is finished, its callbacks get the result.
        /// </summary>
        private bool runCommand(CameraCommand command)
        {
            bool finished;
            try
            {
                // The thrown exception is mapped to EDS_ERR_INTERNAL_ERROR and the command counted
                // as finished, so a throwing command is not requeued forever.
                finished = command.execute();
            }
            catch (Exception)
            {
                command.LastError = EDSDK.EDS_ERR_INTERNAL_ERROR;
                finished = true;
            }
            if (finished)
            {
                command.CompleteCallBack(command.LastError, true);
            }
            return finished;
        }

        /// <summary>
        /// Stops the camera thread after the command in hand and waits for it.
        /// </summary>
        private void join()
        {
            // The loop finishes the command in hand before it sees the flag.
            running = false;
            lock (queue)
            {
                // The pulse ends an idle Wait at once instead of after up to 50 ms.
                Monitor.Pulse(queue);
            }
            // A thread joining itself would block forever, so a join issued from a command on the
            // camera thread only sets the flag.
            if (Thread.CurrentThread != thread)
            {
                thread.Join();
            }
        }

        #endregion

        #region Camera events

        /// <summary>
        /// Values are not read inside the callback; each change queues a read command, which keeps
        /// all SDK reads on the command queue.
        /// </summary>
        private uint onPropertyEvent(uint inEvent, uint inPropertyID, uint inParam, IntPtr inContext)
        {
            switch (inEvent)
            {
                case EDSDK.PropertyEvent_PropertyChanged:
                    actionPerformed(new GetPropertyCommand(model, new PropertyChangedEventArgs(inPropertyID, (int)inParam)));
                    break;
                case EDSDK.PropertyEvent_PropertyDescChanged:
                    actionPerformed(new GetPropertyDescCommand(model, new PropertyDescChangedEventArgs(inPropertyID)));
                    break;
            }
            return EDSDK.EDS_ERR_OK;
        }

        private uint onObjectEvent(uint inEvent, IntPtr inRef, IntPtr inContext)
        {
            switch (inEvent)
            {
                case EDSDK.ObjectEvent_DirItemRequestTransfer:
                    // When a test picture is being taken, the download and the end of the test
                    // shot are queued in that order.
                    if (TakeTestPictureCommand.IsTakeTestPicture)
                    {
                        actionPerformed(new DownloadTestPictureCommand(model, new ObjectEventArgs(inRef)));
                        actionPerformed(new TakeTestPictureEndCommand(model));
                    }
                    else
                    {
                        actionPerformed(new DownloadCommand(model, new ObjectEventArgs(inRef)));
                    }
                    break;
                case EDSDK.ObjectEvent_DirItemRequestTransferDT:
                    // Passed to the model at once instead of being queued.
                    model.notifyRequestTransferDT(new ObjectEventArgs(inRef));
                    break;
                case EDSDK.ObjectEvent_DirItemCreated:
                    objectItemEvent(inRef, ObjectItemEvent.Created);
                    break;
                case EDSDK.ObjectEvent_DirItemRemoved:
                    objectItemEvent(inRef, ObjectItemEvent.Removed);
                    break;
                case EDSDK.ObjectEvent_DirItemInfoChanged:
                    objectItemEvent(inRef, ObjectItemEvent.InfoChanged);
                    break;
                case EDSDK.ObjectEvent_DirItemContentChanged:
                    objectItemEvent(inRef, ObjectItemEvent.ContentChanged);
                    break;
                case EDSDK.ObjectEvent_FolderUpdateItems:
                    objectItemEvent(inRef, ObjectItemEvent.Update);
                    break;
                case EDSDK.ObjectEvent_VolumeInfoChanged:
                    objectItemEvent(inRef, ObjectItemEvent.VolumeInfoChanged);
                    break;
                case EDSDK.ObjectEvent_VolumeUpdateItems:
                    objectItemEvent(inRef, ObjectItemEvent.VolumeUpdate);
                    break;
                case EDSDK.ObjectEvent_VolumeAdded:
                    objectItemEvent(inRef, ObjectItemEvent.VolumeAdded);
                    break;
                case EDSDK.ObjectEvent_VolumeRemoved:
                    objectItemEvent(inRef, ObjectItemEvent.VolumeRemoved);
                    break;
                // Events not handled above have their reference released here; the cases above
                // hand inRef on inside their event args.
                default:
                    if (inRef != IntPtr.Zero)
                    {
                        EDSDK.EdsRelease(inRef);
                    }
                    break;
            }
            return EDSDK.EDS_ERR_OK;
        }

        private void objectItemEvent(IntPtr inRef, ObjectItemEvent itemEvent)
        {
            actionPerformed(new DirectoryObjectEventCommand(model, new ObjectEventArgs(inRef, itemEvent)));
        }

        /// <summary>
        /// All cases except WillSoonShutDown notify the model directly on the calling thread; that
        /// one queues a command to extend the timer.
        /// </summary>
        private uint onStateEvent(uint inEvent, uint inParameter, IntPtr inContext)
        {
            switch (inEvent)
            {
                case EDSDK.StateEvent_Shutdown:
                    model.notifyShutDown(EventArgs.Empty);
                    break;
                case EDSDK.StateEvent_JobStatusChanged:
                    // JobStatus is stored before the notification so listeners read the new value;
                    // IsLiveViewEnable tests it against 0.
                    model.JobStatus = inParameter;
                    model.notifyJobStatusChanged(new StateEventArgs(inParameter));
                    break;
                case EDSDK.StateEvent_WillSoonShutDown:
                    actionPerformed(new ExtendShutDownTimerCommand(model));
                    break;
                case EDSDK.StateEvent_BulbExposureTime:
                    model.notifyBulbExposureTime(new BulbExposureTimeEventArgs(inParameter));
                    break;
                case EDSDK.StateEvent_AfResult:
                    model.notifyAfOnResult(new VirtualCameraEventArgs((int)inParameter));
                    break;
                case EDSDK.StateEvent_CaptureError:
                    model.notifyTakePictureResult(new TakePictureResultEventArgs(inParameter));
                    break;
                // The SDK event named by the controller's own constant, passed on as an error with
                // its parameter.
                case StateEvent_InternalError:
                    model.notifyError(new ErrorEventArgs(inParameter));
                    break;
            }
            return EDSDK.EDS_ERR_OK;
        }

        #endregion
    }
}
