using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// Summary description for SimpleCustomWhiteBalanceDlg.
	/// </summary>
	public class SimpleCustomWhiteBalanceDlg : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private TextBox textTitle;
		private Label label3;
		private Button btnOK;
		private Button btnCancel;
		private ComboBox comboPCSet;
		private Label label1;
		/// <summary>
		/// Setted WhiteBalance
		/// </summary>
		private int whiteBalance;

		/// <summary>
		/// Setted caption
		/// </summary>
		private string caption;

		/// <summary>
		/// Manual white balance mode
		/// </summary>
		private bool manualWhiteBalance;

		/// <summary>
		/// CameraController
		/// </summary>
		private CameraController cameraController;

		/// <summary>
		/// DialogFormset
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
				typeof(SimpleCustomWhiteBalanceDlg));
			this.textTitle = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.comboPCSet = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// textTitle
			//
			resources.ApplyResources(this.textTitle, "textTitle");
			this.textTitle.AccessibleDescription = null;
			this.textTitle.AccessibleName = null;
			this.textTitle.BackgroundImage = null;
			this.textTitle.Font = null;
			this.textTitle.Name = "textTitle";
			this.textTitle.TextChanged += new System.EventHandler(this.textTitle_TextChanged);
			this.textTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTitle_KeyPress);
			//
			// label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			this.label3.Font = null;
			this.label3.Name = "label3";
			//
			// btnOK
			//
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			this.btnOK.BackgroundImage = null;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			// comboPCSet
			//
			resources.ApplyResources(this.comboPCSet, "comboPCSet");
			this.comboPCSet.AccessibleDescription = null;
			this.comboPCSet.AccessibleName = null;
			this.comboPCSet.BackgroundImage = null;
			this.comboPCSet.DropDownHeight = 200;
			this.comboPCSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPCSet.Font = null;
			this.comboPCSet.FormattingEnabled = true;
			this.comboPCSet.Name = "comboPCSet";
			this.comboPCSet.SelectedIndexChanged += new System.EventHandler(this.comboPCSet_SelectedIndexChanged);
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			this.label1.Font = null;
			this.label1.Name = "label1";
			//
			// SimpleCustomWhiteBalanceDlg
			//
			resources.ApplyResources(this, "$this");
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = null;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboPCSet);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.textTitle);
			this.Controls.Add(this.label3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SimpleCustomWhiteBalanceDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public SimpleCustomWhiteBalanceDlg()
		{
			//
			// Required designer variable set
			//
			InitializeComponent();
		}

		/// <summary>
		/// WhiteBalance for setting.
		/// </summary>
		public int WhiteBalance
		{
			get { return this.whiteBalance; }
		}

		/// <summary>
		/// Caption for setting.
		/// </summary>
		public string Caption
		{
			get { return this.caption; }
		}


		/// <summary>
		/// Set cameraController
		/// </summary>
		public void SetCameraController(CameraController controller)
		{
			this.cameraController = controller;

			//WhiteBalance list view changes according to manual/PC.
			CameraModel model = controller.CameraModel;
			// Must be set before the updateUserSetData calls below, which read it to choose each
			// item's text.
			manualWhiteBalance = model.IsSupportManualWhiteBalance;
			// Manual mode adds one item. PC mode adds five, so combo position 0..4 stands for
			// PC1..PC5, and the label number is the position plus one.
			if (manualWhiteBalance)
			{
				//manual mode
				this.updateUserSetData(0, model.ManualWbData1);
			}
			else
			{
				//PC Setting mode
				this.updateUserSetData(1, model.PcWbData1);
				this.updateUserSetData(2, model.PcWbData2);
				this.updateUserSetData(3, model.PcWbData3);
				this.updateUserSetData(4, model.PcWbData4);
				this.updateUserSetData(5, model.PcWbData5);
			}

			// Runs after the list is filled, since it selects an item by position.
			this.updateDialogData();

		}

		#region event handler
		/// <summary>
		/// Check key and reflects a suitable character to the text box.
		/// </summary>
		private void textTitle_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//Because a control key isn't handled, is passed as it is.
			if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
			{
				// Ctrl combinations such as paste are let through here. Pasted text is filtered in
				// textTitle_TextChanged instead.
				return;
			}

			// Setting Handled drops the typed character.
			e.Handled = !EDSDK.IsEffectiveOfCaption(e.KeyChar);
		}

		/// <summary>
		/// Output the character string of check result to the text box.
		/// </summary>
		/// <remarks>
		/// Check character string when text has been changed for input of copy.
		/// </remarks>
		private void textTitle_TextChanged(object sender, System.EventArgs e)
		{
			TextBox source = (TextBox)sender;
			string text = source.Text;
			string work = string.Empty;
			for (int i = 0; i < text.Length; i++)
			{
				if (EDSDK.IsEffectiveOfCaption(text[i]))
				{
					work += text[i].ToString();
				}
			}
			// Reassigning Text raises TextChanged again. The filtered string has nothing left to
			// remove, so that nested pass leaves it as is.
			source.Text = work;
		}

		/// <summary>
		/// Refresh the list of user-setting data.
		/// </summary>
		private void updateUserSetData(int index, EDSDK.EdsUsersetData pcwd)
		{
			//Text that should be reflected in the list of List Control
			string targetStr;
			//Character string of character set name only
			string captionStr;

			if (manualWhiteBalance)
			{
				targetStr = StringTable.STR_WB_MANUAL + ":";
				captionStr = string.Empty;
				// The title box is disabled in manual mode. Caption still takes its text on OK.
				textTitle.Enabled = false;
			}
			else
			{
				targetStr = "PC-" + index.ToString() + ":";
				if (pcwd.Valid == (uint)EDSDK.EdsValid.Valid)
				{
					targetStr += StringTable.STR_HAS_SETTING;
					// captionStr keeps the label without the caption (for example "PC-2:" plus
					// STR_HAS_SETTING) as the base for a shortened item.
					captionStr = targetStr;
					targetStr += "(";
					targetStr += pcwd.szCaption;
					targetStr += ")";
				}
				else
				{
					targetStr += StringTable.STR_UNSETTING;
					captionStr = string.Empty;
				}
			}

			//List item with a character shorter when a part of character strings does not fit into the 
			//list box
			System.Drawing.Graphics gr = this.comboPCSet.CreateGraphics();
			// Items wider than the combo width less 35 pixels are shortened. Caption prefixes are
			// tried from one character up, and the first one whose text exceeds that limit is
			// added with "..." appended and no closing parenthesis.
			if (gr.MeasureString(targetStr, this.comboPCSet.Font).Width > this.comboPCSet.Width - 35)
			{
				for (int i = 1; i <= pcwd.szCaption.Length; i++)
				{
					string workStr = captionStr + "(" + pcwd.szCaption.Substring(0, i);
					if (gr.MeasureString(workStr, this.comboPCSet.Font).Width > this.comboPCSet.Width - 35)
					{
						workStr += "...";
						this.comboPCSet.Items.Add(workStr);
						return;
					}
				}
				this.comboPCSet.Items.Add(targetStr);
			}
			else
			{
				comboPCSet.Items.Add(targetStr);
			}
		}

		/// <summary>
		/// Information display update in the dialog.
		/// </summary>
		private void updateDialogData()
		{
			//Reflect user-setting data in a dialog.
			CameraModel model = cameraController.CameraModel;
			EDSDK.EdsUsersetData userData;

			int iWB = cameraController.CameraModel.WB;
			// PC1 selects combo position 0, up to PC5 selecting 4. Setting SelectedIndex raises
			// comboPCSet_SelectedIndexChanged, which already fills textTitle; the lines below set
			// it again from the same slot.
			switch (iWB)
			{
			#region WB
				case (int)EDSDK.EdsWhiteBalance.PC1:
					userData = model.PcWbData1;
					comboPCSet.SelectedIndex = 0;
					break;
				case (int)EDSDK.EdsWhiteBalance.PC2:
					userData = model.PcWbData2;
					comboPCSet.SelectedIndex = 1;
					break;
				case (int)EDSDK.EdsWhiteBalance.PC3:
					userData = model.PcWbData3;
					comboPCSet.SelectedIndex = 2;
					break;
				case (int)EDSDK.EdsWhiteBalance.PC4:
					userData = model.PcWbData4;
					comboPCSet.SelectedIndex = 3;
					break;
				case (int)EDSDK.EdsWhiteBalance.PC5:
					userData = model.PcWbData5;
					comboPCSet.SelectedIndex = 4;
					break;
				default:
					comboPCSet.SelectedIndex = 0;
					// Other modes select the first item and leave textTitle as that selection
					// event filled it.
					return;
			#endregion
			}


			if (userData.Valid == (uint)EDSDK.EdsValid.Valid)
			{
				textTitle.Text = userData.szCaption;
			}
			else
			{
				textTitle.Text = string.Empty;
			}

		}
		#endregion

		#region controls event handler
		/// <summary>
		/// Handler of OK button.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (manualWhiteBalance)
			{
				// Manual mode ignores the combo selection.
				whiteBalance = (int)EDSDK.EdsWhiteBalance.Manual;
			}
			else
			{
				// With no selection (-1), whiteBalance keeps its previous value.
				switch (comboPCSet.SelectedIndex)
				{
					case 0:
						this.whiteBalance = (int)EDSDK.EdsWhiteBalance.PC1;
						break;
					case 1:
						this.whiteBalance = (int)EDSDK.EdsWhiteBalance.PC2;
						break;
					case 2:
						this.whiteBalance = (int)EDSDK.EdsWhiteBalance.PC3;
						break;
					case 3:
						this.whiteBalance = (int)EDSDK.EdsWhiteBalance.PC4;
						break;
					case 4:
						this.whiteBalance = (int)EDSDK.EdsWhiteBalance.PC5;
						break;
				}
			}
			// Caption holds only characters that passed IsEffectiveOfCaption, since every change
			// to textTitle goes through the filters.
			this.caption = textTitle.Text;
		}

		/// <summary>
		/// In a changing event of selection, user-setting data is refreshed.
		/// </summary>
		private void comboPCSet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//If user-setting data corresponding to chosen index is acquired and valid 
			//data is carried out, the name of a set is displayed.

			EDSDK.EdsUsersetData userData = new EDSDK.EdsUsersetData();
			//Acquired text box dump
			this.textTitle.Text = string.Empty;

			// getUserData counts from 1, hence the +1. A -1 selection becomes 0 and yields a newly
			// constructed EdsUsersetData.
			userData = this.getUserData(this.comboPCSet.SelectedIndex + 1);
			if (userData.Valid == (uint)EDSDK.EdsValid.Valid)
			{
				textTitle.Text = userData.szCaption;
			}
			else
			{
				textTitle.Text = string.Empty;
			}

			userData.Valid = (uint)EDSDK.EdsValid.Invalid;
		}

		/// <summary>
		/// Return user-setting data corresponding to an index.
		/// </summary>
		private EDSDK.EdsUsersetData getUserData(int index)
		{
			EDSDK.EdsUsersetData returnValue = new EDSDK.EdsUsersetData();

			// Indexes outside 1..5, or a missing model, return a newly constructed EdsUsersetData.
			if (cameraController.CameraModel != null && index > 0)
			{
				CameraModel model = cameraController.CameraModel;
				switch (index)
				{
					case 1:
						returnValue = model.PcWbData1;
						break;
					case 2:
						returnValue = model.PcWbData2;
						break;
					case 3:
						returnValue = model.PcWbData3;
						break;
					case 4:
						returnValue = model.PcWbData4;
						break;
					case 5:
						returnValue = model.PcWbData5;
						break;
				}
			}
			return returnValue;
		}
		#endregion

	}
}
