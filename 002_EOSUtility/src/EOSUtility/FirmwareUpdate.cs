/*
 * Provides a panel that shows the camera's current firmware version and walks the user through
 * installing a firmware file. Clicking OK starts a chain of asynchronous steps: a volume info
 * request whose callback looks for a usable card, a UI lock whose callback shows the file dialog,
 * a synchronous update command, and finally a UI unlock. Camera property changes may arrive off
 * the UI thread and are re-posted with BeginInvoke before any label or button is touched.
 * setCameraController must be called before the buttons are used, because every handler reads the
 * controller's model. The public freeSpace field carries the card capacity from the volume
 * callback to the size check in firmUpdate.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// カメラのファームウェア更新のためのコンポーネント
    /// </summary>
    public class FirmwareUpdate: UserControl
    {
        // イベント
        public event EventHandler BackToMenu;

        // メンバ
        private CameraController cameraController;

        private IContainer components;
        private OpenFileDialog openFileDialog;
        private CustomControl.AntiAliasLabel labelTitle;
        private CustomControl.AntiAliasLabel label1;
        private CustomControl.AntiAliasLabel label2;
        private Panel panel2;
        private Panel panel1;
        private CameraSettingTextBox btnCancel;
        private CameraSettingTextBox btnOK;
        /// <summary>
        /// Holds the largest FreeSpaceInBytes among qualifying volumes; volumeInfoCallback only
        /// raises it, and firmUpdate multiplies it by 1024 before comparing with the file length.
        /// </summary>
        public ulong freeSpace = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FirmwareUpdate()
        {
            // 初期化部品
            InitializeComponent();

            // This is only the start-up default; UILockCallback resets the dialog and picks the
            // remembered folder whenever that folder still exists.
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        /// <summary>
        /// カメラコントロールをセットアップする
        /// </summary>
        /// <param name="cameraController"></param>
        public void setCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            // From here on, every property change of the model reaches updateValue, which filters
            // by PropertyID.
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
        }

        /// <summary>
        /// PropertyChangedイベントを受け取る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {

            // The event data is cast to string and placed into the localized version format.
            if (e.PropertyID == PropertyID.FirmwareVersion)
            {
                if (!this.InvokeRequired)
                {
                    this.label1.Text = String.Format(StringTable.STR_FIRM_CURRENT_VERSION, (string)e.Data);
                }
                else
                {
                    // Re-posts the same arguments to the UI thread and returns, so the label is
                    // written on the second pass.
                    this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                    return;
                }
            }

            // Either property can change whether an update is possible, so both re-evaluate the OK
            // button from the model's current values rather than from the event data.
            if (e.PropertyID == PropertyID.Evf_OutputDevice ||
                e.PropertyID == PropertyID.CurrentStorage)
            {
                if (!this.InvokeRequired)
                {
                    UInt32 out_device = this.cameraController.CameraModel.EvfOutputDevice;
                    // OK is enabled only while the EVF output device value is 0 and the current
                    // storage is not "HDD"; for example an output device value of 2 disables it
                    // whatever the storage is.
                    this.btnOK.Enabled = out_device == 0 &&
                                            cameraController.CameraModel.CurrentStorage != "HDD";
                }
                else
                {
                    this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                }
            }
   

        }



        /// <summary>
        /// キャンセルボタンをクリックしたときの動作
        /// ボタン名:キャンセル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // メインメニュのパネルに戻る
            if (this.BackToMenu != null)
            {
                this.BackToMenu(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// OKボタンをクリックしたときの動作
        /// ボタン名:OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // JobStatus is a bit mask; the factory-test bit alone is tested, and any other bits
            // set do not block the update.
            if ((cameraController.CameraModel.JobStatus & (uint)Constant.EdsStatusEvent.JobStatus_FactoryTestUnderway) != 0)
            {
                // 工場検査モードだったら警告を出して戻る
                WarningEventArgs ex = new WarningEventArgs(EDSDK.EDS_ERR_DEVICE_BUSY);
                cameraController.actionPerformed("Warning", ex);
                return;
            }
            if (cameraController != null)
                cameraController.actionPerformed("getVolumeInfo", EventArgs.Empty, volumeInfoCallback);
        }

        /// <summary>
        /// volumeInfoCallback
        /// </summary>
        /// <param name="ar"></param>
        private void volumeInfoCallback(IAsyncResult ar)
        {
            // The callback can run on a worker thread, and it shows message boxes and raises
            // BackToMenu, so it re-posts itself to the UI thread first.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(volumeInfoCallback), new object[] { ar });
                return;
            }
            // AsyncState carries the error code of the volume request; on any error the method
            // does nothing further and the panel stays as it is.
            uint err = Convert.ToUInt32(ar.AsyncState);
            if (err == EDSDK.EDS_ERR_OK && cameraController != null)
            {
                System.Collections.Generic.List<EDSDK.EdsVolumeInfo> volumeInfo;
                volumeInfo = cameraController.CameraModel.VolumeInfo;
                bool fl_check = false;
                foreach (EDSDK.EdsVolumeInfo temp in volumeInfo)
                {
                    // A volume qualifies only when it is not HDD storage, its access is neither
                    // read-only nor error, and it reports a nonzero maximum capacity.
                    if (temp.StorageType != EDSDK.EdsStorageType.HDD &&
                        temp.Access != EDSDK.EdsAccess.Read &&
                        temp.Access != EDSDK.EdsAccess.Error &&
                        temp.MaxCapacity > 0)
                    {
                        fl_check = true;
                        // Example: two qualifying cards with 500 and 800 bytes free leave
                        // freeSpace at 800 (or higher if it already held more).
                        if (freeSpace < temp.FreeSpaceInBytes)
                            freeSpace = temp.FreeSpaceInBytes;
                    }
                }
                // With no qualifying volume the user is told there is no card and the panel
                // returns to the main menu.
                if (fl_check == false)
                {
                    // The string table stores a literal backslash-n, which is turned into a real
                    // line break before display.
                    MessageBox.Show(this, StringTable.MSG_FIRM_NO_CARD.Replace("\\n", "\n"), "EOS Utility");
                    // メインメニュのパネルに戻る
                    if (this.BackToMenu != null)
                    {
                        this.BackToMenu(this, EventArgs.Empty);
                    }
                    return;
                }
                else
                {

                    // Locks the camera's UI before the file dialog opens; UILockCallback carries
                    // the flow on.
                    cameraController.actionPerformed("UILock", new UILockedEventArgs(), UILockCallback);
                }
            }
        }
        private void UILockCallback(IAsyncResult ar)
        {
            uint err = Convert.ToUInt32(ar.AsyncState);
            // A failed lock ends the flow here, before marshalling, so no unlock is sent for a
            // lock that never took effect.
            if (err != EDSDK.EDS_ERR_OK)
            {
                return;
            }
            
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(UILockCallback), new object[] { ar });
                return;
            }
            //ファイル拡張子フィルタはOpenFileDialogのプロパティをDesignerで指定すると日本語化できない。
            String current_Filter = openFileDialog.Filter;
            // Reset clears every dialog property, including Filter, so the filter is saved first
            // and restored afterwards.
            openFileDialog.Reset();
            openFileDialog.Filter = current_Filter;

            //ディレクトリ記憶
            string str = Properties.Settings.Default.FirmupFileInitialDirectory;
            // An empty or no longer existing remembered folder falls back to the user's documents
            // folder.
            if (str == string.Empty || !System.IO.Directory.Exists(str))
            {
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                openFileDialog.InitialDirectory = str;
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //ディレクトリ記憶
                Properties.Settings.Default.FirmupFileInitialDirectory = Path.GetDirectoryName(openFileDialog.FileName);
                firmUpdate(openFileDialog.FileName);
            }

            // UIロック解除
            cameraController.actionPerformed("UIUnLock", new UILockedEventArgs());
        }

        /// <summary>
        /// ファームウェア更新
        /// </summary>
        /// <param name="firName">ファイル名</param>
        /// <returns></returns>
        private void firmUpdate(String firName)
        {
            uint err = EDSDK.EDS_ERR_OK;
            try 
            {
                // The path is read again from the dialog, so this relies on the dialog still
                // holding the same file as firName.
                string fname = openFileDialog.FileName;
                if (File.Exists(fname) == false)
                {
                    MessageBox.Show(this, StringTable.MSG_FILE_NOT_EXIST, "EOS Utility");
                    return;
                }
                //ファイルの内容の読み出し
                BinaryReader binaryReader = null;
                try
                {
                    FileInfo fi = new FileInfo(firName);
                    //CFのファイルの空容量のチェック
                    if (freeSpace * 1024 < (ulong)fi.Length)
                    {
                        MessageBox.Show(this, StringTable.MSG_NO_FREE_MEMORYCARD.Replace("\\n", "\n"), "EOS Utility");
                        return;
                    }
                    binaryReader = new BinaryReader(File.OpenRead(firName));
                    // The header is read as a 4-byte model ID, then 12 and 16 bytes; a file
                    // shorter than 4 bytes throws here and lands in the catch below, showing the
                    // file-not-found message.
                    UInt32 fileModelID = binaryReader.ReadUInt32();
                    byte[] firmBinaryDate = binaryReader.ReadBytes(12);
                    byte[] firmVerionByte_new = binaryReader.ReadBytes(16);
                    binaryReader.Close();

                    //CAMERAバージョン
                    uint modelID = cameraController.CameraModel.ModelID;
                    string firmVersionCamera_now = cameraController.CameraModel.FirmVersion;
                    //ファイルのヘッダのチェック

                    if (fileModelID != modelID)
                    {
                        MessageBox.Show(this, StringTable.MSG_INVALID_FIR_FILE, "EOS Utility");
                        return;
                    }
                    UInt32 device = cameraController.CameraModel.EvfOutputDevice;
                    // The output device is checked again because it may have changed while the
                    // dialog was open.
                    if (device != 0)
                    {
                        WarningEventArgs ex = new WarningEventArgs(EDSDK.EDS_ERR_DEVICE_BUSY);
                        cameraController.actionPerformed("Warning", ex);
                        return;
                    }
                    // The 16 header bytes are decoded as ASCII exactly as read, so any padding
                    // bytes also become part of the confirmation text.
                    string msg = StringTable.MSG_UPDATE_FIRMWARE + "\r\n\r\n      " + firmVersionCamera_now + " --> " + System.Text.Encoding.ASCII.GetString(firmVerionByte_new);
                    if ((MessageBox.Show(this, msg, "EOS Utility", MessageBoxButtons.OKCancel) == DialogResult.Cancel))
                    {
                        return;
                    }
                }
                catch 
                {
                    MessageBox.Show(this, StringTable.MSG_FILE_NOT_EXIST, "EOS Utility");
                    return;
                }

                // Lets pending window messages run before the update starts, for example
                // repainting the area left by the confirmation box.
                Application.DoEvents();
                
                //ファイル存在チェック
                if(File.Exists(fname)==false)
                {
                    MessageBox.Show(this, StringTable.MSG_FILE_NOT_EXIST, "EOS Utility");
                    return;
                }
                if (cameraController.CameraModel.ImageMode == true)
                {
                    //ImageMode is true
                    //Camera is now displaying image and unladen screen
                    MessageBox.Show(this, StringTable.MSG_FAIL_FIRMUPMODE, "EOS Utility");
                    return;
                }

                //ファームアップデート
                err = cameraController.actionPerformedSync(new FirmwareUpdateCommand(this.cameraController.CameraModel, fname));
                // ShutDownDelay stays true while the result message is on screen and is cleared
                // once it is dismissed.
                App.Instance.ShutDownDelay = true;
				// Each recognised code chooses its own message; every other nonzero code falls
				// through to the generic failure text.
				if (err == EDSDK.EDS_ERR_OK)
                {
                    MessageBox.Show(this, StringTable.MSG_UPLOADED_FIRM.Replace("\\n", "\n"), "EOS Utility");
                }
                else if (err == 0x07)
                {
                    MessageBox.Show(this, StringTable.MSG_INVALID_FIR_FILE.Replace("\\n", "\n"), "EOS Utility");
                }
                else if (err == 0x2A) //EDS_ERR_FIRMWAREUPDATE_CARDSIZE
                {
                    MessageBox.Show(this, StringTable.MSG_CARD_NO_MEMORY.Replace("\\n", "\n"), "EOS Utility");
                }
                else if (err == 0xA101)
                {
                    MessageBox.Show(this, StringTable.MSG_LOW_BATTERY.Replace("\\n", "\n"), "EOS Utility");
                }
                else
                {
                    MessageBox.Show(this, StringTable.MSG_FAIL_FIRMUPDATE.Replace("\\n", "\n"), "EOS Utility");
                }

                App.Instance.ShutDownDelay = false;

				return;
            }
            catch
            {
                // Any exception in the update flow ends the method without a message.
                return;
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdate));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new EOSUtility.CameraSettingTextBox();
            this.btnOK = new EOSUtility.CameraSettingTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new CustomControl.AntiAliasLabel();
            this.label1 = new CustomControl.AntiAliasLabel();
            this.labelTitle = new CustomControl.AntiAliasLabel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::EOSUtility.CameraSettingResource.EU_CAM_SET__A_BOTTOM;
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DrawEdge = true;
            this.btnCancel.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(184)))), ((int)(((byte)(19)))));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = null;
            this.btnOK.DrawEdge = true;
            this.btnOK.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(184)))), ((int)(((byte)(19)))));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::EOSUtility.CameraSettingResource.EU_CAM_SET_A_BACK;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // labelTitle
            // 
            this.labelTitle.AccessibleDescription = null;
            this.labelTitle.AccessibleName = null;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Image = global::EOSUtility.CameraSettingResource.EU_SET_BAR_TITLE;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.UseCompatibleTextRendering = true;
            // 
            // FirmwareUpdate
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.labelTitle);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "FirmwareUpdate";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
