/*
 * Lets the user choose an executable and tick which image file types (JPEG, CRW, CR2, TIF) it
 * should handle. The properties read their values straight from the controls. Their setters also
 * copy each value into a private shadow field. OK copies the controls into those fields and Cancel
 * copies the fields back, so a reused dialog reopens showing its last accepted values. Closing
 * with OK is blocked while the path is non-empty and names no existing file.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace EOSUtility {
	/// <summary>
	/// Linked Application Setting Dialog
	/// </summary>
	public class LinkedAppSelectDlg 
        : System.Windows.Forms.Form {
        // class members
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxLinkedApp;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxJPEG;
        private System.Windows.Forms.CheckBox checkBoxCRW;
        private System.Windows.Forms.CheckBox checkBoxCR2;
        private System.Windows.Forms.CheckBox checkBoxTIF;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        // real membes
        private string linkedApp;
        /// <summary>
        /// These flags, with linkedApp, hold the last accepted values that btnCancel_Click puts
        /// back into the controls.
        /// </summary>
        private bool checkJPG;
        private bool checkCRW;
        private bool checkCR2;
        private bool checkTIF;

        public LinkedAppSelectDlg() {
            InitializeComponent();
        }

        #region Variable Accessor

        public string LinkedApplicationName {
            // Returns the text box's current text, so it can differ from linkedApp until the
            // dialog is accepted.
            get { return textBoxLinkedApp.Text; }
            set { 
                linkedApp = value;
                textBoxLinkedApp.Text = value; 
            }
        }

        public bool CheckJPEG {
            get { return checkBoxJPEG.Checked; }
            set { 
                checkJPG = value;
                checkBoxJPEG.Checked = value; 
            }
        }

        public bool CheckCRW {
            get { return checkBoxCRW.Checked; }
            set { 
                checkCRW = value;
                checkBoxCRW.Checked = value; 
            }
        }

        public bool CheckCR2 {
            get { return checkBoxCR2.Checked; }
            set { 
                checkCR2 = value;
                checkBoxCR2.Checked = value; 
            }
        }

        public bool CheckTIF {
            get { return checkBoxTIF.Checked; }
            set { 
                checkTIF = value;
                checkBoxTIF.Checked = value; 
            }
        }
        
        #endregion

        #region Event handler

        private void btnOpen_Click(object sender, System.EventArgs e) {
            // save the filetype filter
            string filter = openFileDialog.Filter;

            // Reset also clears Filter, so the filter set from resources is saved above and put
            // back below.
            openFileDialog.Reset();

            // restore the filetype filter after reset
            openFileDialog.Filter = filter;

            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                textBoxLinkedApp.Text = openFileDialog.FileName;
            }
        }

        private void LickedApplicationSelectDlg_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            // Only runs the check on an OK close; Cancel and the close box skip it.
            if (DialogResult == DialogResult.OK) {
                string imagingFunctionApp = textBoxLinkedApp.Text;
                // An empty path passes, so the linked application can be cleared.
                if (imagingFunctionApp != string.Empty && !File.Exists(imagingFunctionApp)) {
                    MessageBox.Show(this, StringTable.MSG_EXE_FILE_NO_EXIST, "EOS Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Keeps the dialog open so the user can correct the path.
                    e.Cancel = true;
                }
                this.linkedApp = imagingFunctionApp;
            }
        }

        private void checkBoxFileType_Changed(object sender, System.EventArgs e) {
            // OK is enabled only while at least one file type is ticked; for example, unticking
            // the last box disables it.
            btnOK.Enabled = checkBoxJPEG.Checked | checkBoxCRW.Checked | checkBoxCR2.Checked | checkBoxTIF.Checked;
        }

        private void btnCancel_Click(object sender, System.EventArgs e) {
            // Runs before the form closes through its Cancel DialogResult, so the controls again
            // match the last accepted values.
            textBoxLinkedApp.Text = linkedApp;
            checkBoxJPEG.Checked = checkJPG;
            checkBoxCRW.Checked = checkCRW;
            checkBoxCR2.Checked = checkCR2;
            checkBoxTIF.Checked = checkTIF;
        }

        private void btnOK_Click(object sender, System.EventArgs e) {
            // Runs before FormClosing, which then checks the path.
            linkedApp = textBoxLinkedApp.Text;
            checkJPG = checkBoxJPEG.Checked;
            checkCRW = checkBoxCRW.Checked;
            checkCR2 = checkBoxCR2.Checked;
            checkTIF = checkBoxTIF.Checked;
        }

        private void textBoxLinkedApp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Enter closes the form through FormClosing but skips btnOK_Click, so the tick
                // boxes are not copied into the shadow fields.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // components is disposed only when called from Dispose(), not from a finalizer.
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support 
        /// do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkedAppSelectDlg));
            textBoxLinkedApp = new System.Windows.Forms.TextBox();
            openFileDialog = new System.Windows.Forms.OpenFileDialog();
            btnOpen = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            checkBoxJPEG = new System.Windows.Forms.CheckBox();
            checkBoxCRW = new System.Windows.Forms.CheckBox();
            checkBoxCR2 = new System.Windows.Forms.CheckBox();
            checkBoxTIF = new System.Windows.Forms.CheckBox();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // textBoxLinkedApp
            // 
            textBoxLinkedApp.AccessibleDescription = null;
            textBoxLinkedApp.AccessibleName = null;
            resources.ApplyResources(textBoxLinkedApp, "textBoxLinkedApp");
            textBoxLinkedApp.BackgroundImage = null;
            textBoxLinkedApp.Font = null;
            textBoxLinkedApp.Name = "textBoxLinkedApp";
            textBoxLinkedApp.KeyDown += new System.Windows.Forms.KeyEventHandler(textBoxLinkedApp_KeyDown);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(openFileDialog, "openFileDialog");
            // 
            // btnOpen
            // 
            btnOpen.AccessibleDescription = null;
            btnOpen.AccessibleName = null;
            resources.ApplyResources(btnOpen, "btnOpen");
            btnOpen.BackgroundImage = null;
            btnOpen.Font = null;
            btnOpen.Name = "btnOpen";
            btnOpen.UseVisualStyleBackColor = true;
            btnOpen.Click += new System.EventHandler(btnOpen_Click);
            // 
            // label1
            // 
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.Font = null;
            label1.Name = "label1";
            // 
            // checkBoxJPEG
            // 
            checkBoxJPEG.AccessibleDescription = null;
            checkBoxJPEG.AccessibleName = null;
            resources.ApplyResources(checkBoxJPEG, "checkBoxJPEG");
            checkBoxJPEG.BackgroundImage = null;
            checkBoxJPEG.Checked = true;
            checkBoxJPEG.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxJPEG.Font = null;
            checkBoxJPEG.Name = "checkBoxJPEG";
            checkBoxJPEG.UseVisualStyleBackColor = true;
            checkBoxJPEG.CheckedChanged += new System.EventHandler(checkBoxFileType_Changed);
            // 
            // checkBoxCRW
            // 
            checkBoxCRW.AccessibleDescription = null;
            checkBoxCRW.AccessibleName = null;
            resources.ApplyResources(checkBoxCRW, "checkBoxCRW");
            checkBoxCRW.BackgroundImage = null;
            checkBoxCRW.Font = null;
            checkBoxCRW.Name = "checkBoxCRW";
            checkBoxCRW.UseVisualStyleBackColor = true;
            checkBoxCRW.CheckedChanged += new System.EventHandler(checkBoxFileType_Changed);
            // 
            // checkBoxCR2
            // 
            checkBoxCR2.AccessibleDescription = null;
            checkBoxCR2.AccessibleName = null;
            resources.ApplyResources(checkBoxCR2, "checkBoxCR2");
            checkBoxCR2.BackgroundImage = null;
            checkBoxCR2.Font = null;
            checkBoxCR2.Name = "checkBoxCR2";
            checkBoxCR2.UseVisualStyleBackColor = true;
            checkBoxCR2.CheckedChanged += new System.EventHandler(checkBoxFileType_Changed);
            // 
            // checkBoxTIF
            // 
            checkBoxTIF.AccessibleDescription = null;
            checkBoxTIF.AccessibleName = null;
            resources.ApplyResources(checkBoxTIF, "checkBoxTIF");
            checkBoxTIF.BackgroundImage = null;
            checkBoxTIF.Font = null;
            checkBoxTIF.Name = "checkBoxTIF";
            checkBoxTIF.UseVisualStyleBackColor = true;
            checkBoxTIF.CheckedChanged += new System.EventHandler(checkBoxFileType_Changed);
            // 
            // btnOK
            // 
            btnOK.AccessibleDescription = null;
            btnOK.AccessibleName = null;
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.BackgroundImage = null;
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Font = null;
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.AccessibleDescription = null;
            btnCancel.AccessibleName = null;
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.BackgroundImage = null;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Font = null;
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // LinkedAppSelectDlg
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            BackgroundImage = null;
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(checkBoxTIF);
            Controls.Add(checkBoxCR2);
            Controls.Add(checkBoxCRW);
            Controls.Add(checkBoxJPEG);
            Controls.Add(label1);
            Controls.Add(btnOpen);
            Controls.Add(textBoxLinkedApp);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = null;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LinkedAppSelectDlg";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LickedApplicationSelectDlg_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
	}
}
