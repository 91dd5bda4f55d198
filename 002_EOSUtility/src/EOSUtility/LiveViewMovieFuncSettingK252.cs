/*
 * A settings form that mirrors the camera's live view mode, movie size, output device and AE mode
 * into radio buttons and panels, and on OK writes back only the values the user changed.
 * SetCameraController must be called after construction. It subscribes to the model's change
 * events, asks for the live view mode description, seeds the fields from the model and then draws
 * the controls. Each camera property is held twice: once as the last value the camera reported,
 * and once as the user's pending choice. The form closes itself when recording starts or when the
 * model enters image mode.
 */
using System;
using System.Windows.Forms;

using EDSDKLib;

namespace EOSUtility
{
	public class LiveViewMovieFuncSettingK252 : System.Windows.Forms.Form
	{
		#region Fields
		private CameraController cameraController;

		/// <summary>
		/// evfMode and evfMovieSize hold the camera's last reported value. The matching *Value
		/// fields hold the pending choice, and buttonOK_Click compares each pair.
		/// </summary>
		private uint evfMode;
		private uint evfMovieSize;

		private uint evfModeValue;
		private uint evfMovieSizeValue;

		/// <summary>
		/// Only read by updateControl to decide whether the live view panel is enabled.
		/// </summary>
		private uint outputDevice;
		#endregion Fields

		#region Controls
		private System.ComponentModel.IContainer components;
		private RadioButton radioDisable;

		private RadioButton radioStillsOnly;
		private RadioButton radioVGA;
		private RadioButton radio720p;
		private RadioButton radioFullHD;
		private Button buttonOK;
		private Label labelMovieSize;
		private Panel panelMovieSize;
		private Panel panelLV;
		private Label labelLVFunc;
		private GroupBox groupBox2;
		#endregion

		public LiveViewMovieFuncSettingK252()
		{
			InitializeComponent();
		}

		public void SetCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			// These subscriptions are removed in Dispose, so disposing the form is what detaches
			// it from the model.
			this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
			this.cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(updateList);

			// The reply arrives through updateList, which enables only the mode buttons whose
			// values appear in the description.
			this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs((uint)EDSDK.PropID.Evf_Mode));

			outputDevice = this.cameraController.CameraModel.EvfOutputDevice;
			// Both fields of each pair start equal, so OK sends nothing until the user picks a
			// different button.
			evfMode = evfModeValue = this.cameraController.CameraModel.EvfMode;
			evfMovieSize = evfMovieSizeValue = this.cameraController.CameraModel.EvfMovieSize;

			updateControl();
		}

		private void updateControl()
		{
			// A reported value outside 0–1, or 0–2 for movie size, leaves every button in that
			// group unchecked.
			radioDisable.Checked = (evfModeValue == 0);
			radioStillsOnly.Checked = (evfModeValue == 1);
			radioFullHD.Checked = (evfMovieSizeValue == 0);
			radio720p.Checked = (evfMovieSizeValue == 1);
			radioVGA.Checked = (evfMovieSizeValue == 2);

			// The live view panel also requires the movie panel to be disabled, so the two panels
			// are never enabled together.
			panelMovieSize.Enabled = (cameraController.CameraModel.AEMode == (uint)EDSDK.AEMode.MovieAE);
			panelLV.Enabled = ((outputDevice == (uint)EDSDK.EvfOutput.Camera) && !cameraController.CameraModel.ImageMode && !panelMovieSize.Enabled);
		}

		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyID == (uint)EDSDK.PropID.Evf_Mode)
			{
				// Each branch re-posts the whole call to the UI thread and returns, and the
				// re-posted call then takes the same branch.
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
					return;
				}
				// A camera report also overwrites the pending choice, which discards any selection
				// not yet sent.
				evfMode = evfModeValue = (uint)e.Data;
				updateControl();
			}
			if (e.PropertyID == (uint)EDSDK.PropID.Evf_OutputDevice)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
					return;
				}
				outputDevice = (uint)e.Data;
				updateControl();
			}

			if (e.PropertyID == (uint)EDSDK.PropID_K252.Evf_MovieSelect)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
					return;
				}
				evfMovieSize = evfMovieSizeValue = (uint)e.Data;
				updateControl();
			}

			if (e.PropertyID == (uint)EDSDK.PropID.AEMode)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
					return;
				}

				// After Close, updateControl below still runs on the closing form.
				if (cameraController.CameraModel.ImageMode)
				{
					//it is Close when CopyImage or ViewImage.
					this.Close();
				}

				updateControl();
			}

			//Close when recording starts.
			if (e.PropertyID == (uint)EDSDK.PropID.Record)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
					return;
				}
				if ((uint)e.Data == (uint)EDSDK.RecordStart)
				{
					this.Close();
				}
			}
		}

		private void updateList(object sender, PropertyDescChangedEventArgs e)
		{
			if (e.PropertyID == (uint)EDSDK.PropID.Evf_Mode)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new PropertyDescChangedEventHandler(updateList), sender, e);
					return;
				}

				// Both buttons are disabled first, so a value missing from the description stays
				// disabled; values other than 0 and 1 are ignored.
				radioDisable.Enabled = false;
				radioStillsOnly.Enabled = false;

				for (int i = 0; i < e.PropertyDesc.NumElements; i++)
				{
					switch (e.PropertyDesc.PropDesc[i])
					{
						case 0:
							radioDisable.Enabled = true;
							break;

						case 1:
							radioStillsOnly.Enabled = true;
							break;
					}
				}
				this.Invalidate();
			}
		}


		private void btnLvSetting_Click(object sender, EventArgs e)
		{
			// The sender is matched by reference, and a click changes only the pending field;
			// nothing reaches the camera before OK.
			if (sender == radioDisable)
				evfModeValue = 0;

			if (sender == radioStillsOnly)
				evfModeValue = 1;

			updateControl();
		}

		private void btnMovieSize_Click(object sender, EventArgs e)
		{
			if (sender == radioFullHD)
				evfMovieSizeValue = 0;
			if (sender == radio720p)
				evfMovieSizeValue = 1;
			if (sender == radioVGA)
				evfMovieSizeValue = 2;

			updateControl();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (cameraController != null)
			{
				// While the model reports recording, only a warning action is raised and no
				// property is sent.
				if (cameraController.CameraModel.Record == EDSDK.RecordStart)
				{
					//It is going now during recording.
					cameraController.actionPerformed("Warning", new WarningEventArgs((uint)EDSDK.WarningType.RECORDING));
					return;
				}

				if (evfMode != evfModeValue)
				{
					// evfMode is not updated here; it changes only when the camera reports the new
					// value through updateValue.
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)EDSDK.PropID.Evf_Mode, 0, 4, evfModeValue), null);
				}
				if (evfMovieSize != evfMovieSizeValue)
				{
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)EDSDK.PropID_K252.Evf_MovieSelect, 0, 4, evfMovieSizeValue), null);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing && (cameraController != null))
			{
				// Detaching keeps the model from calling into a disposed form.
				cameraController.CameraModel.PropertyChanged -= updateValue;
				cameraController.CameraModel.PropertyDescChanged -= updateList;
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// Wires the two live view buttons to btnLvSetting_Click and the three size buttons to
		/// btnMovieSize_Click.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveViewMovieFuncSettingK252));
			this.radioDisable = new System.Windows.Forms.RadioButton();
			this.radioStillsOnly = new System.Windows.Forms.RadioButton();
			this.radioVGA = new System.Windows.Forms.RadioButton();
			this.radioFullHD = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelMovieSize = new System.Windows.Forms.Label();
			this.panelMovieSize = new System.Windows.Forms.Panel();
			this.radio720p = new System.Windows.Forms.RadioButton();
			this.panelLV = new System.Windows.Forms.Panel();
			this.labelLVFunc = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panelMovieSize.SuspendLayout();
			this.panelLV.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioDisable
			// 
			resources.ApplyResources(this.radioDisable, "radioDisable");
			this.radioDisable.AccessibleDescription = null;
			this.radioDisable.AccessibleName = null;
			this.radioDisable.BackgroundImage = null;
			this.radioDisable.Font = null;
			this.radioDisable.Name = "radioDisable";
			this.radioDisable.UseVisualStyleBackColor = true;
			this.radioDisable.Click += new System.EventHandler(this.btnLvSetting_Click);
			// 
			// radioStillsOnly
			// 
			resources.ApplyResources(this.radioStillsOnly, "radioStillsOnly");
			this.radioStillsOnly.AccessibleDescription = null;
			this.radioStillsOnly.AccessibleName = null;
			this.radioStillsOnly.BackgroundImage = null;
			this.radioStillsOnly.Font = null;
			this.radioStillsOnly.Name = "radioStillsOnly";
			this.radioStillsOnly.TabStop = true;
			this.radioStillsOnly.UseVisualStyleBackColor = true;
			this.radioStillsOnly.Click += new System.EventHandler(this.btnLvSetting_Click);
			// 
			// radioVGA
			// 
			resources.ApplyResources(this.radioVGA, "radioVGA");
			this.radioVGA.AccessibleDescription = null;
			this.radioVGA.AccessibleName = null;
			this.radioVGA.BackgroundImage = null;
			this.radioVGA.Font = null;
			this.radioVGA.Name = "radioVGA";
			this.radioVGA.TabStop = true;
			this.radioVGA.UseVisualStyleBackColor = true;
			this.radioVGA.Click += new System.EventHandler(this.btnMovieSize_Click);
			// 
			// radioFullHD
			// 
			resources.ApplyResources(this.radioFullHD, "radioFullHD");
			this.radioFullHD.AccessibleDescription = null;
			this.radioFullHD.AccessibleName = null;
			this.radioFullHD.BackgroundImage = null;
			this.radioFullHD.Font = null;
			this.radioFullHD.Name = "radioFullHD";
			this.radioFullHD.TabStop = true;
			this.radioFullHD.UseVisualStyleBackColor = true;
			this.radioFullHD.Click += new System.EventHandler(this.btnMovieSize_Click);
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.AccessibleDescription = null;
			this.buttonOK.AccessibleName = null;
			this.buttonOK.BackgroundImage = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = null;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// labelMovieSize
			// 
			resources.ApplyResources(this.labelMovieSize, "labelMovieSize");
			this.labelMovieSize.AccessibleDescription = null;
			this.labelMovieSize.AccessibleName = null;
			this.labelMovieSize.Font = null;
			this.labelMovieSize.Name = "labelMovieSize";
			// 
			// panelMovieSize
			// 
			resources.ApplyResources(this.panelMovieSize, "panelMovieSize");
			this.panelMovieSize.AccessibleDescription = null;
			this.panelMovieSize.AccessibleName = null;
			this.panelMovieSize.BackgroundImage = null;
			this.panelMovieSize.Controls.Add(this.radio720p);
			this.panelMovieSize.Controls.Add(this.radioVGA);
			this.panelMovieSize.Controls.Add(this.labelMovieSize);
			this.panelMovieSize.Controls.Add(this.radioFullHD);
			this.panelMovieSize.Font = null;
			this.panelMovieSize.Name = "panelMovieSize";
			// 
			// radio720p
			// 
			resources.ApplyResources(this.radio720p, "radio720p");
			this.radio720p.AccessibleDescription = null;
			this.radio720p.AccessibleName = null;
			this.radio720p.BackgroundImage = null;
			this.radio720p.Font = null;
			this.radio720p.Name = "radio720p";
			this.radio720p.TabStop = true;
			this.radio720p.UseVisualStyleBackColor = true;
			this.radio720p.Click += new System.EventHandler(this.btnMovieSize_Click);
			// 
			// panelLV
			// 
			resources.ApplyResources(this.panelLV, "panelLV");
			this.panelLV.AccessibleDescription = null;
			this.panelLV.AccessibleName = null;
			this.panelLV.BackgroundImage = null;
			this.panelLV.Controls.Add(this.labelLVFunc);
			this.panelLV.Controls.Add(this.radioDisable);
			this.panelLV.Controls.Add(this.radioStillsOnly);
			this.panelLV.Font = null;
			this.panelLV.Name = "panelLV";
			// 
			// labelLVFunc
			// 
			resources.ApplyResources(this.labelLVFunc, "labelLVFunc");
			this.labelLVFunc.AccessibleDescription = null;
			this.labelLVFunc.AccessibleName = null;
			this.labelLVFunc.Font = null;
			this.labelLVFunc.Name = "labelLVFunc";
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// LiveViewMovieFuncSettingK252
			// 
			resources.ApplyResources(this, "$this");
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.panelLV);
			this.Controls.Add(this.panelMovieSize);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LiveViewMovieFuncSettingK252";
			this.ShowIcon = false;
			this.panelMovieSize.ResumeLayout(false);
			this.panelMovieSize.PerformLayout();
			this.panelLV.ResumeLayout(false);
			this.panelLV.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
