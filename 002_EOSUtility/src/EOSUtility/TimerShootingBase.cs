/*
 * Drives interval shooting on a camera from a Windows Forms base class. run() can fire the first
 * shot at once, then a System.Threading.Timer ticks every second, counts WaitTimeSecond down, and
 * releases the shutter or starts a bulb exposure when the count reaches zero. Camera result,
 * download, warning and exposure-time events go to the protected handlers, which adjust the
 * Succeed, Failure and Remain counters; subclasses redraw through OnUpdate. SetCameraCotroller
 * must be called before run(), because run and every handler use cameraController.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace EOSUtility {
	public class TimerShootingBase : System.Windows.Forms.Form {

#region define local variable
		/// <summary>
		/// Starts at -1 and previous starts null, so the first download always differs from both.
		/// </summary>
		int group = -1;
		protected CameraController cameraController;
		private int delayTimeSecond;
		private int intervalTimeSecond;
		private int shootingCount;
		private int waitTimeSecond;
		private int bulbTimeSecond;
		private int bulbTotalTimeSecond;
		private int succeed;
		private int failure;
		private int remain;
		private bool isBulb;
		private bool isExposuring;
		private bool isReleasing;
		/// <summary>
		/// Turned off for CameraModelRAPI, so onTimer then shoots only when every earlier shot has
		/// been counted.
		/// </summary>
		private bool canTakePicture = true;
		private int fullView;
		private string previous;

		TimerCallback timerDelegate;
		System.Threading.Timer timer;

		private bool emergencyBulbEndFlag;

		/// <summary>
		/// Guards the four locked properties, which are read and written from both the timer thread
		/// and the UI thread.
		/// </summary>
		private readonly object syncObject = new object();

		private System.ComponentModel.IContainer components;
#endregion

		public TimerShootingBase() {
			InitializeComponent();
		}

		~TimerShootingBase() {
			killTimer();
		}

#region define property
		public int DelayTimeSecond {
			get {
				return delayTimeSecond;
			}
			set {
				delayTimeSecond = value;
			}
		}

		public int IntervalTimeSecond {
			get {
				return intervalTimeSecond;
			}
			set {
				intervalTimeSecond = value;
			}
		}

		public int BulbTimeSecond {
			get {
				return bulbTimeSecond;
			}
			set {
				bulbTimeSecond = value;
			}
		}

		public int BulbTotalTimeSecond {
			get {
				return bulbTotalTimeSecond;
			}
			set {
				bulbTotalTimeSecond = value;
			}
		}

		public int ShootingCount {
			get {
				return shootingCount;
			}
			set {
				shootingCount = value;
			}
		}

		public bool IsBulb {
			get {
				return isBulb;
			}
			set {
				isBulb = value;
			}
		}

		public bool IsExposuring {
			get {
				return isExposuring;
			}
			set {
				isExposuring = value;
			}
		}

		public int WaitTimeSecond {
			get {
				int value;
				lock (syncObject) {
					value = waitTimeSecond;
				}
				return value;
			}
			set {
				lock (syncObject) {
					waitTimeSecond = value;
				}
			}
		}

		public int Succeed {
			get {
				int value;
				lock (syncObject) {
					value = succeed;
				}
				return value;
			}
			set {
				lock (syncObject) {
					succeed = value;
				}
			}
		}

		public int Failure {
			get {
				int value;
				lock (syncObject) {
					value = failure;
				}
				return value;
			}
			set {
				lock (syncObject) {
					failure = value;
				}
			}
		}

		public int Remain {
			get {
				int value;
				lock (syncObject) {
					value = remain;
				}
				return value;
			}
			set {
				lock (syncObject) {
					remain = value;
				}
			}
		}
#endregion

		protected virtual void OnUpdate(object sender, EventArgs e) { }

		public void SetCameraCotroller(CameraController controller) {
			this.cameraController = controller;
			this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
						
			if (cameraController.CameraModel is CameraModelRAPI) {
				canTakePicture = false;
			}
		}

		private void startBulbRelease() {
			if (IsBulb) {
				this.cameraController.actionPerformed("BulbStart", null);
			}
		}

		private void stopBulbRelease() {
			if (IsBulb) {
				this.cameraController.actionPerformed("BulbEnd", null);
			}
		}

		/// <summary>
		/// Example with delay 0, count 3 and interval 5: one shot fires now, Remain becomes 2,
		/// WaitTimeSecond becomes 5 and the timer starts. With delay 0 and count 1, Remain becomes
		/// 0 and no timer starts. A bulb start here leaves Remain unchanged until its result
		/// arrives.
		/// </summary>
		public void run() {

			this.WaitTimeSecond = this.delayTimeSecond;
			this.Remain = this.ShootingCount;

			if (delayTimeSecond == 0) {
				if (this.IsBulb) {
					startBulbRelease();
				} else {
					this.cameraController.actionPerformed("takepicture", null);
					this.Remain -= 1;
				}

				// Marks a release that is waiting for its result; if the flag is still set at the
				// next shot time, onTimer counts that slot as a failure.
				this.isReleasing = true;

				this.OnUpdate(this, EventArgs.Empty);

				if (this.Remain > 0) {
					this.WaitTimeSecond = this.intervalTimeSecond;
				}
			}
			this.startIntervalTimerCountUp();
		}

		public void terminate() {
			this.killTimer();
			if (this.IsBulb) {
				Thread.Sleep(500);
				this.stopBulbRelease();
			}
		}
		
		/// <summary>
		/// The timer starts only if shots remain and a wait is pending, and its first tick comes
		/// after one second.
		/// </summary>
		private void startIntervalTimerCountUp() {

			if (this.Remain > 0 && this.WaitTimeSecond != 0) {

				this.OnUpdate(this, EventArgs.Empty);

				this.timerDelegate = new TimerCallback(this.onTimer);
				this.timer = new System.Threading.Timer(this.timerDelegate, null, 1000, 1000);
			}
		}

		private void onTimer(object state) {

			if (waitTimeSecond > 0) {
				waitTimeSecond--;
			}
			// rest is a snapshot of Remain that drops by one when a shot slot is used. Example:
			// Remain 1 and a shot fires, so rest becomes 0 and the timer stops.
			int rest = this.Remain;

			if (waitTimeSecond <= 0) {

				// Example for RAPI with count 5: Succeed 1 + Failure 0 + Remain 3 = 4, which is
				// not 5, so this slot is counted as a failure instead of shooting.
				if (this.canTakePicture || this.Succeed + this.Failure + this.Remain == this.shootingCount) {

					// The previous release is still unresolved, so this slot fails, and any bulb
					// exposure is ended before going on.
					if (this.IsExposuring || this.isReleasing) {

						this.Failure += 1;
						this.Remain -= 1;

						if (this.IsBulb) {
							this.stopBulbRelease();
							this.IsExposuring = false;
						}

						this.isReleasing = false;

					} else {

						if (this.IsBulb) {
							this.startBulbRelease();
						} else {
							this.cameraController.actionPerformed("takepicture", null);
							this.Remain -= 1;
						}

						this.isReleasing = true;
					}

					rest--;

				} else {

					this.Failure += 1;
					this.Remain -= 1;

					this.isReleasing = false;
				}

				// In bulb mode Remain drops only when the bulb-end result arrives, so the exposure
				// just started is still counted. Example: bulb with Remain 1 does not reload the
				// interval, and rest drops to 0, which stops the timer.
				if ((this.IsBulb == false && this.Remain != 0) || (this.IsBulb == true && this.Remain > 1)) {
					this.waitTimeSecond = this.intervalTimeSecond;
				}
			}
			this.OnUpdate(this, EventArgs.Empty);

			if (rest <= 0) {
				this.killTimer();
			}
		}

		private void killTimer() {
			if (this.timer != null) {
				// Infinite due time and period stop further callbacks before the timer is
				// disposed.
				this.timer.Change( -1, -1);
				this.timer.Dispose();
				this.timer = null;
			}
		}

		/// <summary>
		/// Counts every remaining shot as a failure and zeroes the countdown; a running bulb
		/// exposure is ended only when release is not on the camera.
		/// </summary>
		protected void fail() {
			this.Failure += this.Remain;
			this.Remain = 0;

			this.WaitTimeSecond = 0;

			if (this.IsExposuring && this.IsBulb && this.cameraController.CameraModel.TypeOfRelease != TypeOfRelease.OnCamera) {
				this.stopBulbRelease();
				this.BulbTotalTimeSecond = 0;
				this.IsExposuring = false;
			}

			this.OnUpdate(this, EventArgs.Empty);
			this.killTimer();
		}

		protected void cameraShutDown( object sender, EventArgs e) {
			
			if (this.InvokeRequired) {	// 以外スレッドからUIスレッドを実行する場合の記述方法
				EventHandler d = new EventHandler(this.cameraShutDown);
				this.BeginInvoke(d, new object[] { sender, e });
				return;
			}
			this.fail();
		}

		/// <summary>
		/// A download means a normal exposure is over; bulb exposures are cleared in
		/// bulbExposureTimeEventHandler instead.
		/// </summary>
		protected void downloadStart(object sender, DownloadStartEventArgs e) {
			if (!IsBulb) {
				this.IsExposuring = false;
			}
			this.OnUpdate(this, EventArgs.Empty);
		}

		/// <summary>
		/// For a normal shot Remain was already lowered at release, so success only raises Succeed.
		/// For bulb, a start marks exposing and the end counts the shot. A failed bulb start uses
		/// up its slot because no end result will follow. Result 42 ends the whole series through
		/// fail.
		/// </summary>
		protected void takePictureResultEventHandler(object sender, TakePictureResultEventArgs e) {

			if (this.InvokeRequired) {	// 以外スレッドからUIスレッドを実行する場合の記述方法
				TakePictureResultEventHandler d = new TakePictureResultEventHandler(takePictureResultEventHandler);
				this.BeginInvoke(d, new object[] { sender, e });
				return;
			}

			isReleasing = false;

			if (e.Result == 0) {

				if (e.IsBulb) {
					if (e.BulbStart) {
						this.IsExposuring = true;
					} else {
						if (this.Remain > 0) {
							this.Succeed += 1;
							this.Remain -= 1;
						}
					}
				} else {
					this.IsExposuring = true;
					this.Succeed += 1;
				}
			} else {

				if (e.IsBulb && e.BulbStart) {
					this.Remain -= 1;
				}
				if (e.Result == 42) {
					this.fail();
				} else {
					this.Failure += 1;
				}
			}
			this.OnUpdate(this, EventArgs.Empty);
		}

		/// <summary>
		/// RAPI only: successes are counted per download. A file counts only if its name before the
		/// first dot and its group ID both differ from the last counted file.
		/// </summary>
		protected void downloadComplete(object sender, DownloadEventArgs e) {
			if (!(cameraController.CameraModel is CameraModelRAPI)) {
				return;
			}
			string itemName= e.ItemInfo.DirectoryInfo.szFileName;
			string[] item = itemName.Split('.');

			if (!item[0].Equals(previous) && (group != (int)e.ItemInfo.DirectoryInfo.GroupID)) {
				previous = item[0];
				group = (int)e.ItemInfo.DirectoryInfo.GroupID;
				fullView++;
				bool jpeglf =false;
				if (jpeglf && (fullView % 3 == 0) || !jpeglf ) {
					Succeed++;
					OnUpdate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Example with BulbTimeSecond 10: if the start result has not yet set IsExposuring, the
		/// report at 9 seconds sets the flag and the report at 10 sends BulbEnd.
		/// </summary>
		protected void bulbExposureTimeEventHandler(object sender, BulbExposureTimeEventArgs e) {
			if (!this.IsBulb) {
				return;
			}
			this.BulbTotalTimeSecond = (int)e.TotoalTime;

			if (!this.IsExposuring) {
				if (e.TotoalTime == (this.BulbTimeSecond - 1)) {
					this.emergencyBulbEndFlag = true;
				}
				if (this.emergencyBulbEndFlag && e.TotoalTime >= this.BulbTimeSecond) {
					this.emergencyBulbEndFlag = false; 
					this.stopBulbRelease();
				}
			}

			if (this.IsExposuring && e.TotoalTime >= this.BulbTimeSecond) {	// バルブ
				this.stopBulbRelease();
				this.BulbTotalTimeSecond = 0;
				this.IsExposuring = false;
			}
			this.OnUpdate(this, EventArgs.Empty);
		}

		/// <summary>
		/// RAPI only: code 141 adds one failure, and code 42 ends the series through fail.
		/// </summary>
		protected void cameraWarning(object sender, WarningEventArgs e) {
			if (!(this.cameraController.CameraModel is CameraModelRAPI)) {
				return;
			}

			if (e.WarningCode == 141) {
				this.Failure += 1;
				OnUpdate(this, EventArgs.Empty);
			}
			if (e.WarningCode == 42) {
				this.fail();
			}

		}

		protected void cameraError(object sender, ErrorEventArgs e) {
			this.fail();
		}

		/// <summary>
		/// Only AE mode or Tv changes re-read bulb mode; the read is moved onto the UI thread
		/// first.
		/// </summary>
		protected virtual void updateValue(Object sender, PropertyChangedEventArgs e) {
			if (e.PropertyID == EDSDKLib.EDSDK.PropID_AEMode || e.PropertyID == EDSDKLib.EDSDK.PropID_Tv) {
				if (this.InvokeRequired) {
					PropertyChangedEventHandler d = new PropertyChangedEventHandler(this.updateValue);
					this.BeginInvoke(d, new object[] { sender, e });
					return;
				}
				this.isBulb = cameraController.CameraModel.IsBulbMode;
			}
		}

		/// <summary>
		/// Unsubscribing keeps the camera model from calling into a closed form.
		/// </summary>
		private void TimerShootingBase_FormClosing(object sender, FormClosingEventArgs e) {
			this.cameraController.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(this.updateValue);
		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// TimerShootingBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "TimerShootingBase";
			this.Text = "TimerShootingBase";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimerShootingBase_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
