/*
 * Shows the progress of an interval series run by TimerShootingBase. Load subscribes the base
 * class's camera handlers, shows the bulb controls only for a bulb series and then calls run. The
 * base class calls OnUpdate from the timer, from camera events and from its own steps. OnUpdate
 * re-posts itself to the UI thread and copies the countdown and the counts into read-only text
 * boxes. FormClosing removes those subscriptions before terminate closes any open bulb.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace EOSUtility {
	/// <summary>
	/// Subscribes to camera events on load, starts the series and shows the countdown, the counts
	/// and the bulb exposure time.
	/// </summary>
	public class TimerShootingStatus : TimerShootingBase {
		/// <summary>
		/// Stays null unless the designer adds components, so Dispose checks it before use. It is
		/// separate from the base class's field of the same name.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#region Component Designer
		private GroupBox groupBox1;
		private Button btnCancel;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private TextBox textBox1;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox textBox4;
		private Label labelBulb;
		private TextBox textExposureTime;
		#endregion
		
		public TimerShootingStatus() {
			InitializeComponent();
		}

		/// <summary>
		/// The handlers are attached before run so that the result of a shot fired immediately at
		/// zero delay finds them in place.
		/// </summary>
		private void TimerShootingStatus_Load(object sender, EventArgs e) {
			this.cameraController.CameraModel.TakePictureResult += new TakePictureResultEventHandler(this.takePictureResultEventHandler);
			this.cameraController.CameraModel.DownloadStart += new DownloadStartEventHandler(this.downloadStart);
			this.cameraController.CameraModel.DownloadComplete += new DownloadEventHandler(this.downloadComplete);
			this.cameraController.CameraModel.BulbExposureTime += new BulbExposureTimeEventHandler(this.bulbExposureTimeEventHandler);
			this.cameraController.CameraModel.ShutDown += new EventHandler(this.cameraShutDown);
			this.cameraController.CameraModel.Warning += new WarningEventHandler(this.cameraWarning);
			// With SetCameraCotroller's subscription, updateValue is now attached twice. Each
			// FormClosing handler removes one of them.
			this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(this.updateValue);

			// Set once here. The override of updateValue never changes isBulb, so the bulb
			// controls stay as shown at load for the whole series.
			labelBulb.Visible = IsBulb;
			textExposureTime.Visible = IsBulb;
			// With zero delay, run fires the first shot and calls OnUpdate before this handler
			// returns. The controls already exist because the constructor created them.
			base.run();
		}

		/// <summary>
		/// Unsubscribed before terminate, so the BulbEnd it sends no longer updates this dialog.
		/// </summary>
		private void TimerShootingStatus_FormClosing(object sender, FormClosingEventArgs e) {
			this.cameraController.CameraModel.TakePictureResult -= new TakePictureResultEventHandler(this.takePictureResultEventHandler);
			this.cameraController.CameraModel.DownloadStart -= new DownloadStartEventHandler(this.downloadStart);
			this.cameraController.CameraModel.DownloadComplete -= new DownloadEventHandler(this.downloadComplete);
			this.cameraController.CameraModel.BulbExposureTime -= new BulbExposureTimeEventHandler(this.bulbExposureTimeEventHandler);
			this.cameraController.CameraModel.ShutDown -= new EventHandler(this.cameraShutDown);
			this.cameraController.CameraModel.Warning -= new WarningEventHandler(this.cameraWarning);
			this.cameraController.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(this.updateValue);
			base.terminate();
		}


		protected override void OnUpdate(object sender, EventArgs e) {

			// Called from timer and camera threads, so the call is re-posted to the UI thread.
			if (this.InvokeRequired) {	// 以外スレッドからUIスレッドを実行する場合の記述方法
				EventHandler d = new EventHandler(this.OnUpdate);
				this.BeginInvoke(d, new object[] { sender, e });
				return;
			}

			// An open bulb exposure keeps the cancel text even after Remain reaches 0. The
			// completion text appears on a later update, once the exposure-time handler clears
			// IsExposuring.
			if (this.Remain == 0 && !this.IsExposuring) {
				this.btnCancel.Text = StringTable.STR_COMPLETE;
			}

			// Shows mm:ss, for example 125 s as "02:05". Minutes are not capped, so 6000 s shows
			// "100:00".
			int time = WaitTimeSecond;
			int temp = time / 60;
			time -= temp * 60 ;
			textBox1.Text = String.Format("{0:D2}:{1:D2}",temp, time);
			textBox2.Text = String.Format("{0}", Succeed);
			textBox3.Text = String.Format("{0}", Failure);
			textBox4.Text = String.Format("{0}", Remain);

			// Visibility doubles as the bulb check here, so a non-bulb series never formats the
			// exposure time.
			if (this.textExposureTime.Visible) {
				time = BulbTotalTimeSecond;
				temp = time / 60;
				time -= temp * 60;
				textExposureTime.Text = String.Format("{0:D2}:{1:D2}", temp, time);
			}
		}

		/// <summary>
		/// Replaces the base handler. IsBulb therefore keeps the value it had at start. Any AE mode
		/// change aborts the series.
		/// </summary>
		protected override void updateValue(Object sender, PropertyChangedEventArgs e) {
			// Each branch re-posts itself when called off the UI thread. The second pass then runs
			// fail on the UI thread.
			if (e.PropertyID == EDSDKLib.EDSDK.PropID_AEMode) {	// AEモードが変更された場合(終了)
				if (this.InvokeRequired) {
					PropertyChangedEventHandler d = new PropertyChangedEventHandler(this.updateValue);
					this.BeginInvoke(d, new object[] { sender, e });
					return;
				}
				base.fail();
			}
			
			if (e.PropertyID == EDSDKLib.EDSDK.PropID_Tv) {	// バルブで設定が変更された場合(終了)
				if (this.InvokeRequired) {
					PropertyChangedEventHandler d = new PropertyChangedEventHandler(this.updateValue);
					this.BeginInvoke(d, new object[] { sender, e });
					return;
				}
	
				// A Tv change aborts only a bulb series whose camera has left bulb mode with a Tv
				// other than these two values.
				if (IsBulb && !cameraController.CameraModel.IsBulbMode && cameraController.CameraModel.Tv != 0x00 && cameraController.CameraModel.Tv != 0x0C) {
					base.fail();
				}
			}
		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			// Disposes the base form, which disposes its own components field.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Text, positions and sizes come from the form's resources. Load is wired here, so the
		/// series starts only when the form is first shown, not when it is constructed.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimerShootingStatus));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.labelBulb = new System.Windows.Forms.Label();
			this.textExposureTime = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.TabStop = false;
			// 
			// textBox2
			// 
			resources.ApplyResources(this.textBox2, "textBox2");
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.TabStop = false;
			// 
			// textBox3
			// 
			resources.ApplyResources(this.textBox3, "textBox3");
			this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox3.Name = "textBox3";
			this.textBox3.ReadOnly = true;
			this.textBox3.TabStop = false;
			// 
			// textBox4
			// 
			resources.ApplyResources(this.textBox4, "textBox4");
			this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox4.Name = "textBox4";
			this.textBox4.ReadOnly = true;
			this.textBox4.TabStop = false;
			// 
			// labelBulb
			// 
			resources.ApplyResources(this.labelBulb, "labelBulb");
			this.labelBulb.Name = "labelBulb";
			// 
			// textExposureTime
			// 
			resources.ApplyResources(this.textExposureTime, "textExposureTime");
			this.textExposureTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textExposureTime.Name = "textExposureTime";
			this.textExposureTime.ReadOnly = true;
			this.textExposureTime.TabStop = false;
			// 
			// TimerShootingStatus
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.textExposureTime);
			this.Controls.Add(this.labelBulb);
			this.Controls.Add(this.textBox4);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TimerShootingStatus";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.TimerShootingStatus_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimerShootingStatus_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
