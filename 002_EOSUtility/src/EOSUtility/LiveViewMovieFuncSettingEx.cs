/*
 * A dialog that lets the user pick the camera's live view function (disabled, stills only, stills
 * and movie), exposure simulation, movie record parameter and movie AE mode, and then writes only
 * the changed values to the camera when OK is pressed. SetCameraController must run first: it
 * subscribes to the camera model's events, requests property descriptions, and copies the current
 * camera values into paired fields (last camera value, pending UI value, load value). Radio clicks
 * and combo selections change only the pending values and then call updateControl, which
 * recomputes checked and enabled state. Camera events reach updateValue and updateList, which
 * repost themselves to the UI thread before touching fields or controls.
 */
using EDSDKLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Linq;

namespace EOSUtility
{
	public class LiveViewMovieFuncSettingEx : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton radioDisable;
		private System.Windows.Forms.RadioButton radioStillsOnly;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelMovieSize;
		private System.Windows.Forms.Panel panelMovieSize;
		private System.Windows.Forms.Panel panelLV;
		private System.Windows.Forms.Label labelLVFunc;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioStillMovie;
		private System.Windows.Forms.Panel panelExpSim;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioExpSimDisable;
		private System.Windows.Forms.RadioButton radioExpSimEnable;
		private System.Windows.Forms.ComboBox comboMovieSize;
		private System.Windows.Forms.ComboBox comboAEModeMovie;
		private System.Windows.Forms.Label labelAEModeMovie;

		/// <summary>
		/// Compared with the camera's Record property: when it equals this value, an incoming
		/// record event closes the dialog and setChangeProperty refuses to write anything.
		/// </summary>
		private const uint RecordInProgress = 4;

		private CameraController cameraController;

		private uint outputDevice;

		/// <summary>
		/// Each property uses a field triple: the value last known from the camera, the pending
		/// value chosen in the UI, and the value captured in SetCameraController; setChangeProperty
		/// sends a property only when the first two differ.
		/// </summary>
		private uint evfMode;
		private uint evfModeValue;
		private uint evfModeLoadValue;

		private uint evfViewType;
		private uint evfViewTypeValue;
		private uint evfViewTypeLoadValue;

		/// <summary>
		/// Packed 32-bit movie parameter word; encodeMovieParam and decodeMovieParam define its bit
		/// layout.
		/// </summary>
		private uint MovieParam;
		private uint MovieParamValue;
		private uint MovieParamLoadValue;

		private uint aeModeMovie;
		private uint aeModeMovieValue;
		private uint aeModeMovieLoadValue;

		private uint continuousAFMode;
		private uint continuousAFModeValue;

		/// <summary>
		/// Both lists stay null until updateList receives the matching property description, and
		/// the combo box refresh methods do nothing while they are null.
		/// </summary>
		private PropertyList<UInt32> MovieParamList;
		private PropertyList<UInt32> aeModeMovieList;

		/// <summary>
		/// Unpacked fields of the movie parameter word; each field holds only the bits its mask
		/// allows (mode and framerate 8 bits, zoom and size 4 bits).
		/// </summary>
		public struct MovieParamType
		{
			public uint mode;     // movie record mode 0:NORMAL 8:CROP 11:VIDEO_SNAP
			public uint size;     // movie frame size   0:1920x1080 1:1280x720 2:640x480
			public uint framerate;
			public uint gop;      // unused
			public uint zoom;
		}

		//--- mode
		public enum RecordMode
		{
			NORMAL = 0,
			CROP = 8,
			VIDEO_SNAP = 11,
			ZOOM = 12,
		};

		//--- encode mov_param value
		public static uint encodeMovieParam(MovieParamType mov_param)
		{
			uint val = 0;

			val += (mov_param.mode & 0xFF) << (8 * 3);
			val += (mov_param.zoom & 0x0F) << (4 * 5);
			val += (mov_param.size & 0x0F) << (4 * 4);
			val += (mov_param.framerate & 0xFF) << (8 * 1);
			val += (mov_param.gop & 0xFF) << (8 * 0);
			return val;
		}

		/// <summary>
		/// Inverse of encodeMovieParam: 0x08011E00 decodes to mode 8, zoom 0, size 1, framerate 30,
		/// gop 0. Any value whose fields fit their masks survives an encode/decode round trip.
		/// </summary>
		public static MovieParamType decodeMovieParam(uint value)
		{
			MovieParamType mp = new MovieParamType();

			mp.mode = (value & 0xFF000000) >> (8 * 3);
			mp.zoom = (value & 0x00F00000) >> (4 * 5);
			mp.size = (value & 0x000F0000) >> (4 * 4);
			mp.framerate = (value & 0x0000FF00) >> (8 * 1);
			mp.gop = (value & 0x000000FF) >> (8 * 0);

			return mp;
		}

		public LiveViewMovieFuncSettingEx()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Unsubscribes the handlers attached in SetCameraController so the camera model stops
			// calling into a disposed form; this is skipped when no controller was ever set.
			if (disposing && (cameraController != null))
			{
				cameraController.CameraModel.PropertyChanged -= updateValue;
				cameraController.CameraModel.PropertyDescChanged -= updateList;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The three live view radios share btnLvSetting_Click and the two exposure simulation
		/// radios share btnExpSim_Click. buttonOK has DialogResult.OK, so the form closes after
		/// buttonOK_Click runs. Both combos are DropDownList, so only listed items can be chosen.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveViewMovieFuncSettingEx));
			this.radioDisable = new System.Windows.Forms.RadioButton();
			this.radioStillsOnly = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelMovieSize = new System.Windows.Forms.Label();
			this.panelMovieSize = new System.Windows.Forms.Panel();
			this.comboAEModeMovie = new System.Windows.Forms.ComboBox();
			this.comboMovieSize = new System.Windows.Forms.ComboBox();
			this.labelAEModeMovie = new System.Windows.Forms.Label();
			this.panelLV = new System.Windows.Forms.Panel();
			this.labelLVFunc = new System.Windows.Forms.Label();
			this.radioStillMovie = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panelExpSim = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.radioExpSimDisable = new System.Windows.Forms.RadioButton();
			this.radioExpSimEnable = new System.Windows.Forms.RadioButton();
			this.panelMovieSize.SuspendLayout();
			this.panelLV.SuspendLayout();
			this.panelExpSim.SuspendLayout();
			this.SuspendLayout();
			//
			// radioDisable
			//
			this.radioDisable.AccessibleDescription = null;
			this.radioDisable.AccessibleName = null;
			resources.ApplyResources(this.radioDisable, "radioDisable");
			this.radioDisable.BackgroundImage = null;
			this.radioDisable.Font = null;
			this.radioDisable.Name = "radioDisable";
			this.radioDisable.UseVisualStyleBackColor = true;
			this.radioDisable.Click += new System.EventHandler(this.btnLvSetting_Click);
			//
			// radioStillsOnly
			//
			this.radioStillsOnly.AccessibleDescription = null;
			this.radioStillsOnly.AccessibleName = null;
			resources.ApplyResources(this.radioStillsOnly, "radioStillsOnly");
			this.radioStillsOnly.BackgroundImage = null;
			this.radioStillsOnly.Font = null;
			this.radioStillsOnly.Name = "radioStillsOnly";
			this.radioStillsOnly.TabStop = true;
			this.radioStillsOnly.UseVisualStyleBackColor = true;
			this.radioStillsOnly.Click += new System.EventHandler(this.btnLvSetting_Click);
			//
			// buttonOK
			//
			this.buttonOK.AccessibleDescription = null;
			this.buttonOK.AccessibleName = null;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.BackgroundImage = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = null;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			//
			// labelMovieSize
			//
			this.labelMovieSize.AccessibleDescription = null;
			this.labelMovieSize.AccessibleName = null;
			resources.ApplyResources(this.labelMovieSize, "labelMovieSize");
			this.labelMovieSize.Font = null;
			this.labelMovieSize.Name = "labelMovieSize";
			//
			// panelMovieSize
			//
			this.panelMovieSize.AccessibleDescription = null;
			this.panelMovieSize.AccessibleName = null;
			resources.ApplyResources(this.panelMovieSize, "panelMovieSize");
			this.panelMovieSize.BackgroundImage = null;
			this.panelMovieSize.Controls.Add(this.comboAEModeMovie);
			this.panelMovieSize.Controls.Add(this.comboMovieSize);
			this.panelMovieSize.Controls.Add(this.labelAEModeMovie);
			this.panelMovieSize.Controls.Add(this.labelMovieSize);
			this.panelMovieSize.Font = null;
			this.panelMovieSize.Name = "panelMovieSize";
			//
			// comboAEModeMovie
			//
			this.comboAEModeMovie.AccessibleDescription = null;
			this.comboAEModeMovie.AccessibleName = null;
			resources.ApplyResources(this.comboAEModeMovie, "comboAEModeMovie");
			this.comboAEModeMovie.BackgroundImage = null;
			this.comboAEModeMovie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboAEModeMovie.Font = null;
			this.comboAEModeMovie.FormattingEnabled = true;
			this.comboAEModeMovie.Name = "comboAEModeMovie";
			this.comboAEModeMovie.SelectionChangeCommitted += new System.EventHandler(this.comboAEModeMovie_SelectionChangeCommitted);
			//
			// comboMovieSize
			//
			this.comboMovieSize.AccessibleDescription = null;
			this.comboMovieSize.AccessibleName = null;
			resources.ApplyResources(this.comboMovieSize, "comboMovieSize");
			this.comboMovieSize.BackgroundImage = null;
			this.comboMovieSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMovieSize.Font = null;
			this.comboMovieSize.FormattingEnabled = true;
			this.comboMovieSize.Name = "comboMovieSize";
			this.comboMovieSize.SelectionChangeCommitted += new System.EventHandler(this.comboMovieSize_SelectionChangeCommitted);
			//
			// labelAEModeMovie
			//
			this.labelAEModeMovie.AccessibleDescription = null;
			this.labelAEModeMovie.AccessibleName = null;
			resources.ApplyResources(this.labelAEModeMovie, "labelAEModeMovie");
			this.labelAEModeMovie.Font = null;
			this.labelAEModeMovie.Name = "labelAEModeMovie";
			//
			// panelLV
			//
			this.panelLV.AccessibleDescription = null;
			this.panelLV.AccessibleName = null;
			resources.ApplyResources(this.panelLV, "panelLV");
			this.panelLV.BackgroundImage = null;
			this.panelLV.Controls.Add(this.labelLVFunc);
			this.panelLV.Controls.Add(this.radioDisable);
			this.panelLV.Controls.Add(this.radioStillMovie);
			this.panelLV.Controls.Add(this.radioStillsOnly);
			this.panelLV.Font = null;
			this.panelLV.Name = "panelLV";
			//
			// labelLVFunc
			//
			this.labelLVFunc.AccessibleDescription = null;
			this.labelLVFunc.AccessibleName = null;
			resources.ApplyResources(this.labelLVFunc, "labelLVFunc");
			this.labelLVFunc.Font = null;
			this.labelLVFunc.Name = "labelLVFunc";
			//
			// radioStillMovie
			//
			this.radioStillMovie.AccessibleDescription = null;
			this.radioStillMovie.AccessibleName = null;
			resources.ApplyResources(this.radioStillMovie, "radioStillMovie");
			this.radioStillMovie.BackgroundImage = null;
			this.radioStillMovie.Font = null;
			this.radioStillMovie.Name = "radioStillMovie";
			this.radioStillMovie.TabStop = true;
			this.radioStillMovie.UseVisualStyleBackColor = true;
			this.radioStillMovie.Click += new System.EventHandler(this.btnLvSetting_Click);
			//
			// groupBox2
			//
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			//
			// panelExpSim
			//
			this.panelExpSim.AccessibleDescription = null;
			this.panelExpSim.AccessibleName = null;
			resources.ApplyResources(this.panelExpSim, "panelExpSim");
			this.panelExpSim.BackgroundImage = null;
			this.panelExpSim.Controls.Add(this.label1);
			this.panelExpSim.Controls.Add(this.radioExpSimDisable);
			this.panelExpSim.Controls.Add(this.radioExpSimEnable);
			this.panelExpSim.Font = null;
			this.panelExpSim.Name = "panelExpSim";
			//
			// label1
			//
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			//
			// radioExpSimDisable
			//
			this.radioExpSimDisable.AccessibleDescription = null;
			this.radioExpSimDisable.AccessibleName = null;
			resources.ApplyResources(this.radioExpSimDisable, "radioExpSimDisable");
			this.radioExpSimDisable.BackgroundImage = null;
			this.radioExpSimDisable.Font = null;
			this.radioExpSimDisable.Name = "radioExpSimDisable";
			this.radioExpSimDisable.UseVisualStyleBackColor = true;
			this.radioExpSimDisable.Click += new System.EventHandler(this.btnExpSim_Click);
			//
			// radioExpSimEnable
			//
			this.radioExpSimEnable.AccessibleDescription = null;
			this.radioExpSimEnable.AccessibleName = null;
			resources.ApplyResources(this.radioExpSimEnable, "radioExpSimEnable");
			this.radioExpSimEnable.BackgroundImage = null;
			this.radioExpSimEnable.Font = null;
			this.radioExpSimEnable.Name = "radioExpSimEnable";
			this.radioExpSimEnable.TabStop = true;
			this.radioExpSimEnable.UseVisualStyleBackColor = true;
			this.radioExpSimEnable.Click += new System.EventHandler(this.btnExpSim_Click);
			//
			// LiveViewMovieFuncSettingEx
			//
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.panelExpSim);
			this.Controls.Add(this.panelLV);
			this.Controls.Add(this.panelMovieSize);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LiveViewMovieFuncSettingEx";
			this.ShowIcon = false;
			this.panelMovieSize.ResumeLayout(false);
			this.panelMovieSize.PerformLayout();
			this.panelLV.ResumeLayout(false);
			this.panelLV.PerformLayout();
			this.panelExpSim.ResumeLayout(false);
			this.panelExpSim.PerformLayout();
			this.ResumeLayout(false);
		}

		public void SetCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;

			// Handlers are attached before the description requests below, so replies to those
			// requests reach updateList.
			this.cameraController.CameraModel.PropertyChanged += updateValue;
			this.cameraController.CameraModel.PropertyDescChanged += updateList;

			// property info
			this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(EDSDK.PropID_Evf_Mode));
			this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(EDSDK.PropID_Evf_ViewType));
			this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(EDSDK.PropID_Evf_VisibleMovieParam));
			this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(EDSDK.PropID_Evf_AEModeSelect_Movie));

			outputDevice = this.cameraController.CameraModel.EvfOutputDevice;

			evfMode =
			evfModeValue =
			evfModeLoadValue = this.cameraController.CameraModel.EvfMode;

			evfViewType =
			evfViewTypeValue =
			evfViewTypeLoadValue = this.cameraController.CameraModel.EvfViewType;

			MovieParam =
			MovieParamValue =
			MovieParamLoadValue = this.cameraController.CameraModel.MovieParam;

			aeModeMovie =
			aeModeMovieValue =
			aeModeMovieLoadValue = this.cameraController.CameraModel.AEModeMovie;

			// UI parts
			if (cameraController.CameraModel.TypeOfMovieControl != TypeOfMovieControls.PropertyControl)
			{
				radioStillMovie.Visible = false;
			}
			if (cameraController.CameraModel.TypeOfMovieControl == TypeOfMovieControls.PropertyControl)
			{
				radioStillsOnly.Text = StringTable.STR_STILLS_ONLY_MENU_SELECT;
			}
			else
			{
				radioStillsOnly.Text = StringTable.STR_STILLS_ONLY_HARD_SELCT;
			}

			labelAEModeMovie.Text = StringTable.STR_MOVIE_AE_MODE;
			labelAEModeMovie.Visible = this.cameraController.CameraModel.IsSupportAEModeMovie;
			comboAEModeMovie.Visible = this.cameraController.CameraModel.IsSupportAEModeMovie;

			panelExpSim.Visible = this.cameraController.CameraModel.IsSupportSelectExpSim;

			// Syncs every control with the values captured above.
			updateControl();
		}

		/// <summary>
		/// Derives all control state from the pending values, so it is called after every change.
		/// If evfModeValue matches none of the three modes, no live view radio is checked. The
		/// enable state of radioDisable set by updateList is overwritten here from the output
		/// device. setExpSimSettingEnable runs last because it must override the panel-level enable
		/// just set.
		/// </summary>
		private void updateControl()
		{
			radioDisable.Checked = (evfModeValue == EDSDK.Evf_Mode_Disable);
			radioStillsOnly.Checked = (evfModeValue == EDSDK.Evf_Mode_StillsOnly);
			radioStillMovie.Checked = (evfModeValue == EDSDK.Evf_Mode_StillAndMovie);

			radioExpSimDisable.Checked = (evfViewTypeValue == EDSDK.EvfViewType_Exposure_Simulation_Off);
			radioExpSimEnable.Checked = (evfViewTypeValue == EDSDK.EvfViewType_Exposure_Simulation_On);

			updateMovieSizeComboBox();
			updateAEModeMovieComboBox();

			radioDisable.Enabled = (outputDevice == EDSDK.Evf_OutputDevice_TFT);
			panelMovieSize.Enabled = IsAvailableMovieSizeSetting();
			panelLV.Enabled = IsAvailableLvSetting();

			panelExpSim.Enabled = IsAvailableLvSetting();
			setExpSimSettingEnable();
		}

		/// <summary>
		/// Under property control the exposure simulation radios are enabled only outside image
		/// mode and when stills-and-movie is not the pending live view mode. Under other control
		/// types their enable state is left as updateList set it.
		/// </summary>
		private void setExpSimSettingEnable()
		{
			if (cameraController.CameraModel.TypeOfMovieControl == TypeOfMovieControls.PropertyControl)
			{
				if (!cameraController.CameraModel.ImageMode &&
					!IsAvailableMovieSizeSetting())
				{
					radioExpSimEnable.Enabled = radioExpSimDisable.Enabled = true;
				}
				else
				{
					radioExpSimEnable.Enabled = radioExpSimDisable.Enabled = false;
				}
			}
		}

		/// <summary>
		/// What decides whether movie settings are editable depends on the control type: under
		/// property control, the pending live view mode must be stills-and-movie; under hard
		/// control, the camera AE mode must be the movie mode; under record start/stop, the movie
		/// switch must be on. Any other control type returns false.
		/// </summary>
		private bool IsAvailableMovieSizeSetting()
		{
			bool available = false;

			if (cameraController.CameraModel.TypeOfMovieControl == TypeOfMovieControls.PropertyControl)
			{
				available = (evfModeValue == EDSDK.Evf_Mode_StillAndMovie);
			}
			else if (cameraController.CameraModel.TypeOfMovieControl == TypeOfMovieControls.HardControl)
			{
				available = (cameraController.CameraModel.AEMode == EDSDK.AEMode_Movie);
			}
			else if (cameraController.CameraModel.TypeOfMovieControl == TypeOfMovieControls.RecordStartStop)
			{
				available = (cameraController.CameraModel.MovieSwStatus == EDSDK.MovieSw_ON);
			}

			return available;
		}

		/// <summary>
		/// Under hard control the live view settings are available only when output goes to the TFT
		/// and movie settings are unavailable, and never in image mode unless the camera supports
		/// image-mode live view settings. Under record start/stop they require the movie switch to
		/// be off.
		/// </summary>
		private bool IsAvailableLvSetting()
		{
			bool available = false;

			if (cameraController.CameraModel.TypeOfMovieControl == TypeOfMovieControls.PropertyControl)
			{
				available = true;
			}
			else if (cameraController.CameraModel.TypeOfMovieControl == TypeOfMovieControls.HardControl)
			{
				available = (outputDevice == EDSDK.Evf_OutputDevice_TFT)
					&& !IsAvailableMovieSizeSetting();

				if (!cameraController.CameraModel.IsSupportImageModeLvSetting &&
					cameraController.CameraModel.ImageMode)
				{
					available = false;
				}
			}
			else if (cameraController.CameraModel.TypeOfMovieControl == TypeOfMovieControls.RecordStartStop)
			{
				available = (cameraController.CameraModel.MovieSwStatus == EDSDK.MovieSw_OFF);
			}
			return available;
		}

		/// <summary>
		/// Rebuilds the movie size list. When the camera reports no available values, the list
		/// holds only the current value. Parameters that produce the same label (for example, ones
		/// differing only in gop, which the label omits) appear once, and the combo text is set
		/// only when the first such parameter equals the current value.
		/// </summary>
		private void updateMovieSizeComboBox()
		{
			if (MovieParamList != null)
			{
				List<UInt32> availableList = MovieParamList.AvailableList;
				int availableListCount = MovieParamList.AvailableList.Count;
				string availableStr = "";

				comboMovieSize.Items.Clear();
				if (availableListCount == 0)
				{
					availableStr = getMoveSizeString(MovieParamValue);
					comboMovieSize.Items.Add(availableStr);
					comboMovieSize.Text = availableStr;
				}
				else
				{
					foreach (UInt32 param in availableList)
					{
						availableStr = getMoveSizeString(param);
						if (!comboMovieSize.Items.Contains(availableStr))
						{
							comboMovieSize.Items.Add(availableStr);
							if (param == MovieParamValue)
							{
								comboMovieSize.Text = availableStr;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The label is the size text, two spaces, the frame rate and the unit text. Crop mode adds
		/// a prefix, and a nonzero zoom adds the digital zoom text; zoom values 1 to 3 also add a
		/// range, while higher zoom values add no range.
		/// </summary>
		private string getMoveSizeString(UInt32 param)
		{
			MovieParamType mov = decodeMovieParam(param);
			string str;

			str = getStirngMovieSize(mov.size) + "  " + mov.framerate.ToString()
				+ " " + StringTable.STR_UNIT_FRAME_PER_SECOND;

			if (mov.mode == (UInt32)RecordMode.CROP)
			{
				str = StringTable.STR_MOVIE_CROP + "  " + str;
			}
			if (mov.zoom != 0x0)
			{
				str = str + " " + StringTable.STR_DIGITAL_ZOOM;
				switch (mov.zoom)
				{
					case 0x1:
						str += " " + "1-3";
						break;
					case 0x2:
						str += " " + "3-10";
						break;
					case 0x3:
						str += " " + "1-10";
						break;
				}
			}
			return str;
		}

		private void updateAEModeMovieComboBox()
		{
			if (aeModeMovieList != null)
			{
				List<UInt32> availableList = aeModeMovieList.AvailableList;
				int availableListCount = aeModeMovieList.AvailableList.Count;
				string availableStr = "";

				comboAEModeMovie.Items.Clear();
				if (availableListCount == 0)
				{
					availableStr = getAEModeMovieString(aeModeMovieValue);
					comboAEModeMovie.Items.Add(availableStr);
					comboAEModeMovie.Text = availableStr;
				}
				else
				{
					foreach (UInt32 param in availableList)
					{
						availableStr = getAEModeMovieString(param);
						if (!comboAEModeMovie.Items.Contains(availableStr))
						{
							comboAEModeMovie.Items.Add(availableStr);
							if (param == aeModeMovieValue)
							{
								comboAEModeMovie.Text = availableStr;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// AE modes other than program and manual map to an empty string, so they all share one
		/// blank combo item.
		/// </summary>
		private string getAEModeMovieString(UInt32 param)
		{
			string str = "";

			switch (param)
			{
				case EDSDK.AEMode_Program:
					str = StringTable.STR_AUTO_EXPOSURE;
					break;
				case EDSDK.AEMode_Manual:
					str = StringTable.STR_MANUAL_EXPOSURE;
					break;
				default:
					break;
			}
			return str;
		}

		/// <summary>
		/// Sizes outside 0 to 2 fall back to fixed placeholder text.
		/// </summary>
		private string getStirngMovieSize(UInt32 size)
		{
			switch (size)
			{
				case 0:
					return "1920x1080";
				case 1:
					return "1280x720";
				case 2:
					return "640x480";
				default:
					return "unkown";
			}
		}

		/// <summary>
		/// Maps the chosen label back to the first available parameter that produces the same
		/// label, and changes only the pending value; the camera is written on OK. MovieParamList
		/// is non-null here because the combo gets items only after that list exists.
		/// </summary>
		private void comboMovieSize_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			ComboBox cmb = (ComboBox)sender;

			string label = (string)cmb.Items[cmb.SelectedIndex];
			if (getMoveSizeString(MovieParamValue) != label)
			{
				foreach (UInt32 param in MovieParamList.AvailableList)
				{
					if (getMoveSizeString(param) == label)
					{
						MovieParamValue = param;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same reverse mapping as the movie size combo; with several unmapped modes sharing the
		/// blank label, the first of them in the list is chosen.
		/// </summary>
		private void comboAEModeMovie_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			ComboBox cmb = (ComboBox)sender;

			string label = (string)cmb.Items[cmb.SelectedIndex];
			if (getAEModeMovieString(aeModeMovieValue) != label)
			{
				foreach (UInt32 param in aeModeMovieList.AvailableList)
				{
					if (getAEModeMovieString(param) == label)
					{
						aeModeMovieValue = param;
						break;
					}
				}
			}
		}

		/// <summary>
		/// When called off the UI thread, each branch reposts the whole call with BeginInvoke, and
		/// the reposted call takes the else path. Evf_Mode, movie parameter and movie AE mode
		/// events overwrite the pending value too, so an unsaved user choice for those is lost.
		/// </summary>
		private void updateValue(Object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyID == EDSDK.PropID_Evf_Mode)
			{
				if (InvokeRequired)
				{
					PropertyChangedEventHandler callback = updateValue;
					this.BeginInvoke(callback, new object[] { sender, e });
				}
				else
				{
					evfMode = evfModeValue = (uint)e.Data;
					updateControl();
				}
			}
			if (e.PropertyID == EDSDK.PropID_Evf_OutputDevice)
			{
				if (InvokeRequired)
				{
					PropertyChangedEventHandler callback = updateValue;
					this.BeginInvoke(callback, new object[] { sender, e });
				}
				else
				{
					outputDevice = (uint)e.Data;
					updateControl();
				}
			}
			if (e.PropertyID == EDSDK.PropID_Evf_ViewType)
			{
				if (InvokeRequired)
				{
					PropertyChangedEventHandler callback = updateValue;
					this.BeginInvoke(callback, new object[] { sender, e });
				}
				else
				{
					evfViewType = (uint)e.Data;
					updateControl();
				}
			}
			if (e.PropertyID == EDSDK.PropID_AEMode)
			{
				if (InvokeRequired)
				{
					PropertyChangedEventHandler callback = updateValue;
					this.BeginInvoke(callback, new object[] { sender, e });
				}
				else
				{
					// An AE mode change that leaves the camera in image mode closes the dialog;
					// updateControl still runs afterwards.
					if (cameraController.CameraModel.ImageMode)
					{
						Close();
					}
					updateControl();
				}
			}
			if (e.PropertyID == EDSDK.PropID_Record)
			{
				if (InvokeRequired)
				{
					PropertyChangedEventHandler callback = updateValue;
					this.BeginInvoke(callback, new object[] { sender, e });
				}
				else
				{
					if ((UInt32)e.Data == RecordInProgress)
					{
						Close();
					}
				}
			}
			if (e.PropertyID == EDSDK.PropID_Evf_VisibleMovieParam)
			{
				if (InvokeRequired)
				{
					PropertyChangedEventHandler callback = updateValue;
					this.BeginInvoke(callback, new object[] { sender, e });
				}
				else
				{
					MovieParam = (UInt32)e.Data;
					MovieParam =
					MovieParamValue = (UInt32)e.Data;

					updateControl();
				}
			}
			if (e.PropertyID == EDSDK.PropID_Evf_AEModeSelect_Movie)
			{
				if (InvokeRequired)
				{
					PropertyChangedEventHandler callback = updateValue;
					this.BeginInvoke(callback, new object[] { sender, e });
				}
				else
				{
					aeModeMovie = (UInt32)e.Data;
					aeModeMovie =
					aeModeMovieValue = (UInt32)e.Data;

					updateControl();
				}
			}
			if (e.PropertyID == EDSDK.PropID_Evf_ContinuousAFMode)
			{
				if (InvokeRequired)
				{
					PropertyChangedEventHandler callback = updateValue;
					this.BeginInvoke(callback, new object[] { sender, e });
				}
				else
				{
					continuousAFMode =
					continuousAFModeValue = (UInt32)e.Data;

					updateControl();
				}
			}
		}

		/// <summary>
		/// The whole handler is reposted to the UI thread when needed. For Evf_Mode and view type,
		/// only the radios whose values appear in the description are enabled; radioStillMovie is
		/// not touched. The PropertyList objects are created on first use and reused afterwards,
		/// with their available values replaced each time.
		/// </summary>
		private void updateList(Object sender, PropertyDescChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				PropertyDescChangedEventHandler callback = updateList;
				this.BeginInvoke(callback, new object[] { sender, e });
			}
			else
			{
				if (e.PropertyID == EDSDK.PropID_Evf_Mode)
				{
					radioDisable.Enabled = false;
					radioStillsOnly.Enabled = false;
					for (int i = 0; i < e.PropertyDesc.NumElements; i++)
					{
						uint param = (uint)e.PropertyDesc.PropDesc[i];
						switch (param)
						{
							case EDSDK.Evf_Mode_Disable:
								radioDisable.Enabled = true;
								break;
							case EDSDK.Evf_Mode_StillsOnly:
								radioStillsOnly.Enabled = true;
								break;
						}
					}
					this.Invalidate();
				}
				if (e.PropertyID == EDSDK.PropID_Evf_ViewType)
				{
					radioExpSimDisable.Enabled = false;
					radioExpSimEnable.Enabled = false;
					for (int i = 0; i < e.PropertyDesc.NumElements; i++)
					{
						uint param = (uint)e.PropertyDesc.PropDesc[i];
						switch (param)
						{
							case EDSDK.EvfViewType_Exposure_Simulation_Off:
								radioExpSimDisable.Enabled = true;
								break;
							case EDSDK.EvfViewType_Exposure_Simulation_On:
								radioExpSimEnable.Enabled = true;
								break;
						}
					}
					this.Invalidate();
				}
				if (e.PropertyID == EDSDK.PropID_Evf_VisibleMovieParam)
				{
					List<UInt32> availableList = new List<UInt32>();

					for (int i = 0; i < e.PropertyDesc.NumElements; i++)
					{
						availableList.Add((uint)e.PropertyDesc.PropDesc[i]);
					}
					if (MovieParamList == null) 
					{
						MovieParamList = new PropertyList<uint>();
					}
					MovieParamList.AvailableList =
						availableList;
					MovieParamList.CurrentValue = MovieParam;

					updateControl();
				}
				if (e.PropertyID == EDSDK.PropID_Evf_AEModeSelect_Movie)
				{
					List<UInt32> availableList = new List<UInt32>();

					for (int i = 0; i < e.PropertyDesc.NumElements; i++)
					{
						availableList.Add((uint)e.PropertyDesc.PropDesc[i]);
					}
					if (aeModeMovieList == null)
					{
						aeModeMovieList = new PropertyList<uint>();
					}
					aeModeMovieList.AvailableList =
						availableList;
					aeModeMovieList.CurrentValue = aeModeMovie;

					updateControl();
				}
			}
		}

		/// <summary>
		/// Records the user's live view choice as pending only; choosing stills-and-movie under
		/// property control enables the movie panel and, through setExpSimSettingEnable, disables
		/// exposure simulation.
		/// </summary>
		private void btnLvSetting_Click(object sender, EventArgs e)
		{
			if (sender == radioDisable)
			{
				evfModeValue = EDSDK.Evf_Mode_Disable;
			}
			if (sender == radioStillsOnly)
			{
				evfModeValue = EDSDK.Evf_Mode_StillsOnly;
			}
			if (sender == radioStillMovie)
			{
				evfModeValue = EDSDK.Evf_Mode_StillAndMovie;
			}
			updateControl();
		}

		private void btnExpSim_Click(object sender, EventArgs e)
		{
			if (sender == radioExpSimDisable)
			{
				evfViewTypeValue = EDSDK.EvfViewType_Exposure_Simulation_Off;
			}
			if (sender == radioExpSimEnable)
			{
				evfViewTypeValue = EDSDK.EvfViewType_Exposure_Simulation_On;
			}
			updateControl();
		}

		private void btnMovieSize_Click(object sender, EventArgs e)
		{
			updateControl();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			setChangeProperty();
		}

		/// <summary>
		/// While recording, a warning is sent and nothing is written, but the form still closes
		/// because of the button's DialogResult. Otherwise each changed property is sent as a
		/// 4-byte value, in the order live view mode, view type, movie parameter, movie AE mode.
		/// Only the live view mode is also stored directly into the camera model.
		/// </summary>
		private void setChangeProperty()
		{
			if (cameraController != null)
			{
				if (cameraController.CameraModel.Record == RecordInProgress)
				{
					cameraController.actionPerformed("Warning",
						new WarningEventArgs((uint)ErrorCodes.Err_MP_DoNotOperate));
					return;
				}

				if (evfMode != evfModeValue)
				{
					cameraController.actionPerformed("setproperty",
						new PropertyChangedEventArgs(EDSDK.PropID_Evf_Mode, 0, 4, evfModeValue), null);
					cameraController.CameraModel.EvfMode = evfModeValue;
				}
				if (evfViewType != evfViewTypeValue)
				{
					cameraController.actionPerformed("setproperty",
						new PropertyChangedEventArgs(EDSDK.PropID_Evf_ViewType, 0, 4, evfViewTypeValue), null);
				}
				if (MovieParam != MovieParamValue)
				{
					cameraController.actionPerformed("setproperty",
						new PropertyChangedEventArgs(EDSDK.PropID_Evf_VisibleMovieParam, 0, 4, MovieParamValue), null);
				}
				if (aeModeMovie != aeModeMovieValue)
				{
					cameraController.actionPerformed("setproperty",
						new PropertyChangedEventArgs(EDSDK.PropID_Evf_AEModeSelect_Movie, 0, 4, aeModeMovieValue), null);
				}
			}
		}
	}

	/// <summary>
	/// Event data that carries a single count supplied at construction; it is exposed read-only.
	/// </summary>
	public class WillSoonShutDownEventArgs : EventArgs
	{
		private uint count;

		public WillSoonShutDownEventArgs(uint count)
		{
			this.count = count;
		}

		public uint Count
		{
			get { return count; }
		}
	}
}
