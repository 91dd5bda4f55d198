/*
 * Runs the card maintenance tool as a Visual Basic application host: the constructor creates every
 * dialog and one XMCController, wires their events to handlers here, and AppStart picks the
 * startup form from the card's state. Most handlers serve two senders, the menu or wizard button
 * that opens a dialog and that dialog's own button, and tell them apart by reference. User and
 * camera lists on the operations menu are always rebuilt from the controller's cached arrays,
 * which GetUserAllData and GetCameraAllData refresh after each card change. Copy, backup and
 * restore are step machines kept in their dialogs' state properties. Long card transfers report
 * through ProgressEvent and ProgressFinishEvent, and most failures end the application through
 * ShowErrorMessage and OnClose.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.ApplicationServices;
using System.Reflection;

namespace TaldeRia
{
    /// <summary>
    /// Each dialog is one long-lived instance held in a field and reused on every opening, so
    /// handlers clear its inputs and reset DialogResult to None before showing it again.
    /// </summary>
    internal class AppController: WindowsFormsApplicationBase
    {
        /// <summary>
        /// Startup form in every case except one card state; the wizard and restore buttons raise
        /// their events from here.
        /// </summary>
        private SelectFunctionDlg selectFunctionDlg;

        /// <summary>
        /// Shared by every handler: besides issuing card commands it caches user and camera data in
        /// arrays that handlers index by the menu's selected row.
        /// </summary>
        private XMCController xmcController;    // XMC操作用

        private WizardStartDlg wizardStartDlg;          // 初期化ウィザードGUI
        private WizardAdminSetDlg wizardAdminSetDlg;    // 初期化ウィザードGUI
        private WizardUserSetDlg wizardUserSetDlg;      // 初期化ウィザードGUI
        private WizardCameraSetDlg wizardCameraSetDlg;  // 初期化ウィザードGUI
        private WizardEndDlg wizardEndDlg;              // 初期化ウィザードGUI

        private UserAuthDlg userAuthDlg;                // ユーザ認証GUI
        private OSKMenuDlg oskMenuDlg;                  // 初期メニューGUI
        private UserSetDlg userSetDlg;                  // ユーザ設定GUI
        private UserEditDlg userEditDlg;                // ユーザ編集GUI
        private CameraSetDlg cameraSetDlg;              // カメラ設定GUI
        private CameraEditDlg cameraEditDlg;            // カメラ編集GUI
        private XMCInitDlg xmcInitDlg;                  // XMC初期化GUI
        private XMCCopyDlg xmcCopyDlg;                  // XMC複製GUI
        private XMCBackupDlg xmcBackupDlg;              // XMCバックアップGUI
        private XMCRestoreDlg xmcRestoreDlg;            // XMCリストアGUI
        private VersionInfoDlg versionInfoDlg;          // バージョン情報GUI
        private CardInfoDlg cardInfoDlg;                // カード情報GUI
        /// <summary>
        /// Shown modally while a transfer runs; ProgressFinishEvent closes it, and that is what
        /// lets the waiting handler continue.
        /// </summary>
        private ProgressDlg progressDlg;                // プログレスGUI

        /// <summary>
        /// Stays empty until the copy dialog first sends Next; from then on OnClose deletes the
        /// file at this path whenever the application ends.
        /// </summary>
        private string appPath = "";	//copy用パス

        public AppController()
            : base()
        {
            // Must run first: AppStart calls into xmcController and assigns dialog fields as
            // MainForm, and both are still null before this call.
            InitializeComponent();
            // Assigns MainForm before the message loop starts; with ShutdownStyle
            // AfterMainFormCloses, that form's lifetime becomes the application's lifetime.
            AppStart();
        }

        // アプリケーションの開始ルーチン
        public void AppStart()
        {
            // ダイアログが閉じられたときにアプリケーションも終了するように設定。
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;

            // コンフィグファイル読み込み
            xmcController.ReadSettingFile2();

            // カード接続
            UInt32 err = xmcController.ConnectApplet(XMCController.XMC_SlotNumber1);	// 1st slot targeted
            // Card state is read only after the applet on slot 1 connects; a failed connection
            // shows no message and opens the selection dialog.
            if (err == XMCController.EDS_ERR_OK)
            {
                // XMCの初期状態取得
                err = xmcController.GetXMCID();
                // GetXMCID's code and m_xmcAttribute decide the form: ALREADY_INITIALIZED with
                // INIT_MODE runs InitXMC and then the selection dialog; OK with AUTH_MODE opens
                // user logon; every other combination opens the selection dialog. userAuthDlg is
                // therefore MainForm in that single case only.
                if (err == XMCController.ODS_ERR_XMC_ALREADY_INITIALIZED)
                {
                    // 初期状態でない
                    if (xmcController.m_xmcAttribute == XMCController.XMCATTRIBUTE_INIT_MODE)
                    {
                        // XMC初期化
                        err = xmcController.InitXMC();
                        // InitXMC's result only decides whether a message appears; MainForm
                        // becomes selectFunctionDlg in both branches.
                        switch (err)
                        {
                            case XMCController.EDS_ERR_OK:
                            case XMCController.ODS_ERR_XMC_ALREADY_INITIALIZED:
                                // 起動ダイアログ表示
                                MainForm = selectFunctionDlg;
                                break;
                            default:
                                // The non-closing variant is used because the closing one calls
                                // OnClose, which closes MainForm, and none is assigned yet; it
                                // still disconnects the applet before the selection dialog opens.
                                ShowErrorMessage_WithoutClosing(err);
                                MainForm = selectFunctionDlg;
                                break;
                        }
                    }
                    else
                    {
                        // 起動ダイアログ表示
                        MainForm = selectFunctionDlg;
                    }
                }
                else if (err == XMCController.EDS_ERR_OK)
                {
                    // 初期状態
                    if (xmcController.m_xmcAttribute == XMCController.XMCATTRIBUTE_AUTH_MODE)	// User-state is already checked
                    {
                        // ユーザ認証ダイアログ表示
                        MainForm = userAuthDlg;
                    }
                    else
                    {
                        // 起動ダイアログ表示
                        MainForm = selectFunctionDlg;
                    }
                }
                else
                {
                    // 起動ダイアログ表示
                    MainForm = selectFunctionDlg;
                }
            }
            else
            {
                // 起動ダイアログ表示
                MainForm = selectFunctionDlg;
            }
        }

        // カード接続
        private bool CheckCardConnection()
        {
            // Used by the selection dialog's buttons before the wizard or restore starts; returns
            // true on a working connection and otherwise ends the application.
            UInt32 err;

            // カード接続
            err = xmcController.Connect();
            // Calls Connect rather than ConnectApplet; the later card calls in the wizard and
            // restore rely on this connection.
            if (err != XMCController.EDS_ERR_OK)
            {
                switch (err)
                {
                    // Five device codes map to their own messages; for example 0x87 shows the
                    // no-disk message.
                    case 0x80:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_DeviceNotFound);
                        break;
                    case 0x85:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_DeviceInternalError);
                        break;
                    case 0x87:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_DeviceNoDisk);
                        break;
                    case 0xB300:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_UnsupportedRW);
                        break;
                    case 0xB301:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_UnsupportedCard);
                        break;

                    // These four codes show no message but still take the disconnect-and-close
                    // path below, so the application ends silently.
                    case 0xB004:
                    case 0xB006:
                    case 0xB008:
                    case 0xB00A:
                        break;

                    // Any other nonzero code gets the generic internal-error message.
                    default:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_InternalError);
                        break;
                }
                // Runs for every failing code, including the silent ones, before OnClose ends the
                // application.
                xmcController.DisconnectApplet();
                OnClose();
                return false;
            }
            return true;
        }

        // エラーメッセージ表示
        private bool ShowErrorMessage(UInt32 err)
        {
            // Same code-to-message table as CheckCardConnection, applied to a code the caller
            // already has; callers ignore the return and return right after it.
            if (err != XMCController.EDS_ERR_OK)
            {
                switch (err)
                {
                    case 0x80:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_DeviceNotFound);
                        break;
                    case 0x85:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_DeviceInternalError);
                        break;
                    case 0x87:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_DeviceNoDisk);
                        break;
                    case 0xB300:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_UnsupportedRW);
                        break;
                    case 0xB301:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_UnsupportedCard);
                        break;

                    // Silent codes: no message, but the applet is still disconnected and the
                    // application closed.
                    case 0xB004:
                    case 0xB006:
                    case 0xB008:
                    case 0xB00A:
                        break;

                    default:
                        UMessage.ShowEdsErrorMessage(UMessage.EdsError.kEdsError_InternalError);
                        break;
                }
                // Every failure routed here ends the program, so a failing write in the wizard or
                // menu does not return to the page it came from.
                xmcController.DisconnectApplet();
                OnClose();
                return false;
            }
            return true;
        }

        // エラーメッセージ表示(アプリケーションを終了しない)
        private bool ShowErrorMessage_WithoutClosing(UInt32 err)
        {
            // Uses the same table through UMessage's non-closing variants and leaves all forms
            // open, letting the user retry, as copy step 3 does when the second card fails to
            // connect.
            if (err != XMCController.EDS_ERR_OK)
            {
                switch (err)
                {
                    case 0x80:
                        UMessage.ShowEdsErrorMessage_WithoutClosing(UMessage.EdsError.kEdsError_DeviceNotFound);
                        break;
                    case 0x85:
                        UMessage.ShowEdsErrorMessage_WithoutClosing(UMessage.EdsError.kEdsError_DeviceInternalError);
                        break;
                    case 0x87:
                        UMessage.ShowEdsErrorMessage_WithoutClosing(UMessage.EdsError.kEdsError_DeviceNoDisk);
                        break;
                    case 0xB300:
                        UMessage.ShowEdsErrorMessage_WithoutClosing(UMessage.EdsError.kEdsError_UnsupportedRW);
                        break;
                    case 0xB301:
                        UMessage.ShowEdsErrorMessage_WithoutClosing(UMessage.EdsError.kEdsError_UnsupportedCard);
                        break;

                    case 0xB004:
                    case 0xB006:
                    case 0xB008:
                    case 0xB00A:
                        break;

                    default:
                        UMessage.ShowEdsErrorMessage_WithoutClosing(UMessage.EdsError.kEdsError_InternalError);
                        break;
                }
                // The applet is disconnected even though the application stays, so the next
                // attempt must reconnect; copy step 3 calls ConnectApplet at its start for that
                // reason.
                xmcController.DisconnectApplet();
                return false;
            }
            return true;
        }

        // アプリケーション終了ルーチン
        void OnClose()
        {
            // The library is terminated first, then the copy temporary file is deleted, then the
            // forms are closed.
            LibraryCom.TerminateLibrary();
            // appPath is non-empty only after the copy dialog has sent Next at least once, so the
            // temporary file is only deleted in that case.
            if (appPath != "")
            {
                xmcController.XMCDeleteFile(appPath);
            }
            // selectFunctionDlg and userAuthDlg are the only forms AppStart assigns as MainForm,
            // so these two branches cover every main form; its CloseFlag is set before it is
            // closed below.
            if (MainForm == selectFunctionDlg)
            {
                SelectFunctionDlg f = (SelectFunctionDlg)MainForm;
                if (f != null)
                {
                    f.CloseFlag = true;
                }
            }
            else if (MainForm == userAuthDlg)
            {
                UserAuthDlg f = (UserAuthDlg)MainForm;
                if (f != null)
                {
                    f.CloseFlag = true;
                }
            }

            // Because ShutdownStyle is AfterMainFormCloses, closing MainForm ends the application.
            // Under Mono it must close from the main message loop, not from a modal dialog's: a
            // dialog still open is ended first, and MainForm closed once its loop has returned.
            Form[] dialogs = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray();
            // With no modal dialog open, MainForm closes at once, which ends the application under
            // AfterMainFormCloses.
            if (dialogs.Length == 0)
            {
                MainForm.Close();
                return;
            }
            // Declared null first so the anonymous handler can refer to itself when it
            // unsubscribes.
            EventHandler closeAfterDialogs = null;
            closeAfterDialogs = delegate
            {
                // Idle runs after the message loop empties its queue; the check passes only once
                // every captured dialog has stopped being modal, meaning each ShowDialog has
                // returned, and the handler then removes itself so MainForm.Close runs a single
                // time.
                if (!dialogs.Any(f => f.Modal))
                {
                    Application.Idle -= closeAfterDialogs;
                    MainForm.Close();
                }
            };
            Application.Idle += closeAfterDialogs;
            foreach (Form dialog in dialogs)
            {
                // Setting DialogResult on a modal form ends its ShowDialog; with nested dialogs,
                // such as progressDlg over xmcBackupDlg, each one receives it and the Idle handler
                // waits for all of them.
                dialog.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Adapter so OnClose can be subscribed to the dialogs' FormCloseEvent.
        /// </summary>
        void OnClose(object sender, EventArgs e)
        {
            OnClose();
        }

        // コントローラのGUIのインスタンス生成
        private void InitializeComponent()
        {
            selectFunctionDlg = new SelectFunctionDlg();

            xmcController = new XMCController();

            wizardStartDlg = new WizardStartDlg();
            wizardAdminSetDlg = new WizardAdminSetDlg();
            wizardUserSetDlg = new WizardUserSetDlg();
            wizardCameraSetDlg = new WizardCameraSetDlg();
            wizardEndDlg = new WizardEndDlg();

            userAuthDlg = new UserAuthDlg();

            oskMenuDlg = new OSKMenuDlg();
            userSetDlg = new UserSetDlg();
            userEditDlg = new UserEditDlg();
            cameraSetDlg = new CameraSetDlg();
            cameraEditDlg = new CameraEditDlg();
            xmcInitDlg = new XMCInitDlg();
            xmcCopyDlg = new XMCCopyDlg();
            xmcBackupDlg = new XMCBackupDlg();
            xmcRestoreDlg = new XMCRestoreDlg();
            versionInfoDlg = new VersionInfoDlg();
            cardInfoDlg = new CardInfoDlg();
            progressDlg = new ProgressDlg();

            // ダイアログの [閉じる] ボタン選択
            selectFunctionDlg.FormCloseEvent += new EventHandler(OnClose);

            // ウィザード
            wizardStartDlg.FormCloseEvent += new EventHandler(OnClose);
            wizardAdminSetDlg.FormCloseEvent += new EventHandler(OnClose);
            wizardUserSetDlg.FormCloseEvent += new EventHandler(OnClose);
            wizardCameraSetDlg.FormCloseEvent += new EventHandler(OnClose);
            wizardEndDlg.FormCloseEvent += new EventHandler(OnClose);

            // ユーザ認証
            userAuthDlg.FormCloseEvent += new EventHandler(OnClose);

            xmcRestoreDlg.FormCloseEvent += new EventHandler(OnClose);
            xmcBackupDlg.FormCloseEvent += new EventHandler(OnClose);

            // ウィザード[<戻る]ボタン選択
            wizardAdminSetDlg.Back1 += new EventHandler(Back1);
            wizardUserSetDlg.Back1 += new EventHandler(Back1);
            wizardCameraSetDlg.Back1 += new EventHandler(Back1);

            // ウィザード[次へ>]ボタン選択
            wizardStartDlg.Next1 += new EventHandler(Next1);
            wizardAdminSetDlg.Next1 += new EventHandler(Next1);
            wizardUserSetDlg.Next1 += new EventHandler(Next1);
            wizardCameraSetDlg.Next1 += new EventHandler(Next1);
            wizardEndDlg.Next1 += new EventHandler(Next1);

            // ウィザード[スキップ]ボタン選択
            wizardUserSetDlg.Skip1 += new EventHandler(Skip1);
            wizardCameraSetDlg.Skip1 += new EventHandler(Skip1);

            // 初期メニュー
            oskMenuDlg.FormCloseEvent += new EventHandler(OnClose);
            xmcCopyDlg.FormCloseEvent += new EventHandler(OnClose);

            // 初期メニューの終了キャンセル
            oskMenuDlg.FormCloseCancelEvent += new EventHandler(Update2);

            // [キャンセル]ボタン選択
            userSetDlg.Cancel2 += new EventHandler(Cancel2);
            userEditDlg.Cancel2 += new EventHandler(Cancel2);
            cameraSetDlg.Cancel2 += new EventHandler(Cancel2);
            cameraEditDlg.Cancel2 += new EventHandler(Cancel2);
            xmcInitDlg.Cancel2 += new EventHandler(Cancel2);
            xmcCopyDlg.Cancel2 += new EventHandler(Cancel2);
            xmcBackupDlg.Cancel2 += new EventHandler(Cancel2);

            // [<戻る]ボタン選択
            xmcCopyDlg.Back2 += new EventHandler(XMCCopyBackEvent);
            xmcBackupDlg.Back2 += new EventHandler(XMCBackupBackEvent);
            xmcRestoreDlg.Back2 += new EventHandler(XMCRestoreBackEvent);

            // [OK]ボタン選択
            xmcInitDlg.Next2 += new EventHandler(XMCInitEvent);

            // ウィンドウ[次へ>]ボタン選択
            xmcCopyDlg.Next2 += new EventHandler(XMCCopyNextEvent);
            xmcBackupDlg.Next2 += new EventHandler(XMCBackupNextEvent);
            xmcRestoreDlg.Next2 += new EventHandler(XMCRestoreNextEvent);

            // [メンテナンスパッケージのバージョン情報]ボタン選択
            versionInfoDlg.Next2 += new EventHandler(VersionInfoEvent);
            cardInfoDlg.Next2 += new EventHandler(CardInfoEvent);

            // [次へ]ボタンが選択された
            selectFunctionDlg.WizardStartEvent += new EventHandler(WizardStartEvent);
            selectFunctionDlg.XMCRestoreEvent += new EventHandler(XMCRestoreNextEvent);

            // [次へ]ボタンが選択された
            wizardEndDlg.XMCBackupNextEvent += new EventHandler(XMCBackupNextEvent);

            // [次へ]ボタンが選択された
            oskMenuDlg.XMCInitEvent += new EventHandler(XMCInitEvent);

            // [次へ]ボタンが選択された
            userAuthDlg.UserAuthEvent += new EventHandler(UserAuthEvent);

            // 初期メニューのボタン選択
            oskMenuDlg.XMCCopyEvent += new EventHandler(XMCCopyNextEvent);
            oskMenuDlg.XMCBackupEvent += new EventHandler(XMCBackupNextEvent);
            oskMenuDlg.XMCRestoreEvent += new EventHandler(XMCRestoreNextEvent);
            oskMenuDlg.UserSetEvent += new EventHandler(UserSetEvent);
            userSetDlg.UserSetEvent += new EventHandler(UserSetEvent);
            oskMenuDlg.UserEditEvent += new EventHandler(UserEditEvent);
            userEditDlg.UserEditEvent += new EventHandler(UserEditEvent);
            oskMenuDlg.UserDelEvent += new EventHandler(UserDelEvent);
            oskMenuDlg.CameraSetEvent += new EventHandler(CameraSetEvent);
            cameraSetDlg.CameraSetEvent += new EventHandler(CameraSetEvent);
            oskMenuDlg.CameraEditEvent += new EventHandler(CameraEditEvent);
            cameraEditDlg.CameraEditEvent += new EventHandler(CameraEditEvent);
            oskMenuDlg.CameraDelEvent += new EventHandler(CameraDelEvent);
            oskMenuDlg.VersionInfoEvent += new EventHandler(VersionInfoEvent);
            oskMenuDlg.CardInfoEvent += new EventHandler(CardInfoEvent);

            // 進捗GUIイベント
            xmcController.ProgressEvent += new CallBackHandler(ProgressEvent);
            xmcController.ProgressFinishEvent += new EventHandler(ProgressFinishEvent);
        }

        // XMC操作の進捗状況の通知
        private delegate void ProgressEventDelegate(System.Object sender, CallBackArgs e);
        /// <summary>
        /// Raised by xmcController during a transfer; the sender check ignores any other source.
        /// </summary>
        void ProgressEvent(System.Object sender, CallBackArgs e)
        {
            // When called off the dialog's thread, the method re-posts itself with the same
            // arguments through BeginInvoke; the second call runs on the dialog's thread, where
            // InvokeRequired is false and Percent is set.
            if (sender == xmcController)
            {
                // The worker can get here before ShowDialog has made the dialog's window, which
                // BeginInvoke needs (under Mono the window goes each time the dialog closes).
                while (!progressDlg.IsHandleCreated)
                    System.Threading.Thread.Sleep(10);
                // BeginInvoke does not wait, so the reporting thread keeps working while the
                // update is queued.
                if (progressDlg.InvokeRequired)
                {
                    progressDlg.BeginInvoke(new ProgressEventDelegate(ProgressEvent), new Object[] { sender, e });
                }
                else
                {
                    // Reached only on the dialog's own thread, directly or through the re-posted
                    // call above.
                    progressDlg.Percent = e.Percent;
                }
            }
        }

        // XMC操作の終了の通知
        private delegate void ProgressFinishEventDelegate(System.Object sender, EventArgs e);
        /// <summary>
        /// Marshals the same way as ProgressEvent; on the dialog's thread it clears Percent for the
        /// next use and closes progressDlg, which returns the handler that started the transfer
        /// from ShowDialog so it can read xmcController.Error.
        /// </summary>
        void ProgressFinishEvent(System.Object sender, EventArgs e)
        {
            if (sender == xmcController)
            {
                // Polls in 10 ms steps with no time limit until the dialog has a window handle,
                // blocking the calling thread meanwhile.
                while (!progressDlg.IsHandleCreated)
                    System.Threading.Thread.Sleep(10);
                if (progressDlg.InvokeRequired)
                {
                    progressDlg.BeginInvoke(new ProgressFinishEventDelegate(ProgressFinishEvent), new Object[] { sender, e });
                }
                else
                {
                    progressDlg.Percent = 0;
                    progressDlg.Close();
                }
            }
        }

        // ダイアログの[<戻る]ボタンが押された
        private void Back1(System.Object sender, EventArgs e)
        {
            // Each wizard page goes back one step: AdminSet to Start, UserSet to AdminSet,
            // CameraSet to UserSet; no card data is touched, because the wizard writes only at its
            // last data page.
            if (sender == wizardAdminSetDlg)
            {
                wizardAdminSetDlg.Hide();
                wizardStartDlg.DialogResult = DialogResult.None;
                wizardStartDlg.Show();
            }
            else if (sender == wizardUserSetDlg)
            {
                wizardUserSetDlg.Hide();
                wizardAdminSetDlg.DialogResult = DialogResult.None;
                wizardAdminSetDlg.Show();
            }
            else if (sender == wizardCameraSetDlg)
            {
                wizardCameraSetDlg.Hide();
                wizardUserSetDlg.DialogResult = DialogResult.None;
                wizardUserSetDlg.Show();
            }
        }

        // ダイアログの[次へ>]ボタンが押された
        private void Next1(System.Object sender, EventArgs e)
        {
            // Drives the wizard forward by sender: Start, admin account, general user, camera,
            // end; a page advances only when its checks pass, and check failures leave it showing
            // with a message.
            bool result = false;
            UInt32 err;

            // The welcome page has no input, so it advances with no checks.
            if (sender == wizardStartDlg)
            {   // 「ようこそ」

                wizardStartDlg.Hide();
                wizardAdminSetDlg.DialogResult = DialogResult.None;
                wizardAdminSetDlg.Show();

            }
            else if (sender == wizardAdminSetDlg)
            {   // 「管理者アカウントの作成」

                // The NORMAL flag makes the admin name unique against the cached user names and
                // requires matching passwords of 8 to 15 characters.
                result = CheckUserInfo(wizardAdminSetDlg.User, wizardAdminSetDlg.Pass1, wizardAdminSetDlg.Pass2, wizardAdminSetDlg.UnmaskChecked, XMCController.USER_DIALOG_FLAG_NORMAL);
                if (result == true)
                {
                    wizardAdminSetDlg.Hide();
                    wizardUserSetDlg.DialogResult = DialogResult.None;
                    wizardUserSetDlg.Show();
                }
            }
            else if (sender == wizardUserSetDlg)
            {   // 「一般ユーザーアカウントの作成」

                // The LIMIT flag only compares the general user's name with the admin name entered
                // on the earlier wizard page, not with the cached list.
                result = CheckUserInfo(wizardUserSetDlg.User, wizardUserSetDlg.Pass1, wizardUserSetDlg.Pass2, wizardUserSetDlg.UnmaskChecked, XMCController.USER_DIALOG_FLAG_LIMIT);
                if (result == true)
                {
                    // The model combo is cleared and refilled from the reference list on every
                    // arrival, so going back and forward does not duplicate entries; the first
                    // model is preselected.
                    wizardCameraSetDlg.InitWizardCameraComboBox();
                    for (int i = 0; i < xmcController.m_reference_modelIDElement; i++)
                    {
                        wizardCameraSetDlg.SetWizardCameraModelName(xmcController.m_reference_modelName[i]);
                    }
                    wizardCameraSetDlg.SelectedModelIndex = 0;
                    wizardCameraSetDlg.SelectedModelText = xmcController.m_reference_modelName[0];
                    wizardUserSetDlg.Hide();
                    wizardCameraSetDlg.DialogResult = DialogResult.None;
                    wizardCameraSetDlg.Show();
                }
            }
            else if (sender == wizardCameraSetDlg)
            {   // 「カメラを追加する」

                // The selected index becomes a model ID through the controller and then a decimal
                // string; if the conversion returns 12, ModelID is "12", and both the check and
                // SetCameraData receive that string.
                UInt32 intID = xmcController.ConvertModelIndex2ID((UInt32)wizardCameraSetDlg.SelectedModelIndex);
                string ModelID = Convert.ToString(intID);
                result = CheckCameraInfo(ModelID, wizardCameraSetDlg.BodyID, wizardCameraSetDlg.Description, XMCController.CAMERA_DIALOG_FLAG_LIMIT);
                if (result == true)
                {
                    // The card is written only here: activate with the admin credentials,
                    // authenticate as that admin, then add the general user and the camera if
                    // their pages' SetFlag is true. This order matters, as the writes follow a
                    // successful authentication.
                    err = xmcController.ActivateXMC(wizardAdminSetDlg.User, wizardAdminSetDlg.Pass1);
                    if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }
                    err = xmcController.AuthUserData(wizardAdminSetDlg.User, wizardAdminSetDlg.Pass1);
                    // A refused authentication shows its message and leaves the camera page open;
                    // any other failure ends the application through ShowErrorMessage.
                    if (err == XMCController.ODS_ERR_XMC_NOT_AUTHORIZED)
                    {
                        UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserNotAuthorized);
                        return;
                    }
                    else if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }
                    if (wizardUserSetDlg.SetFlag == true)
                    {
                        err = xmcController.SetUserData(wizardUserSetDlg.User, wizardUserSetDlg.Pass1, 2);
                        if (err != XMCController.EDS_ERR_OK)
                        {
                            ShowErrorMessage(err);
                            return;
                        }
                    }
                    if (wizardCameraSetDlg.SetFlag == true)
                    { 
                        err = xmcController.SetCameraData(ModelID, wizardCameraSetDlg.BodyID, wizardCameraSetDlg.Description);
                        if (err != XMCController.EDS_ERR_OK)
                        {
                            ShowErrorMessage(err);
                            return;
                        }
                    }
                    wizardCameraSetDlg.Hide();
                    wizardEndDlg.DialogResult = DialogResult.None;
                    wizardEndDlg.Show();
                }
            }
            else if (sender == wizardEndDlg)
            {   // 「これで終りです」

                // The end page reloads both lists from the card before switching to the menu, so
                // the menu shows what the wizard wrote.
                err = xmcController.GetUserAllData();
                if (err != XMCController.EDS_ERR_OK)
                {
                    ShowErrorMessage(err);
                    return;
                }
                err = xmcController.GetCameraAllData();
                if (err != XMCController.EDS_ERR_OK)
                {
                    ShowErrorMessage(err);
                    return;
                }
                oskMenuDlg.InitUserView();
                oskMenuDlg.InitCameraView();
                for (int i = 0; i < xmcController.m_userCount; i++)
                {
                    oskMenuDlg.SetUserListItem(xmcController.MakeUserView(i));
                }
                for (int i = 0; i < xmcController.m_cameraCount; i++)
                {
                    oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
                }
                wizardEndDlg.Hide();
                oskMenuDlg.DialogResult = DialogResult.None;
                oskMenuDlg.Show();
            }
            // Runs after whichever branch above ran, including the welcome page and failed checks;
            // it rebuilds both menu lists from the cached arrays without reading the card.
            oskMenuDlg.InitUserView();
            oskMenuDlg.DialogResult = DialogResult.None;
            oskMenuDlg.InitCameraView();
            for (int i = 0; i < xmcController.m_userCount; i++)
            {
                oskMenuDlg.SetUserListItem(xmcController.MakeUserView(i));
            }
            for (int i = 0; i < xmcController.m_cameraCount; i++)
            {
                oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
            }
        }

        // ダイアログの[スキップ]ボタンが押された
        private void Skip1(System.Object sender, EventArgs e)
        {
            // Skipping works like Next1 without the page's own validation.
            UInt32 err = XMCController.EDS_ERR_OK;

            // Skipping the general-user page goes straight to the camera page with the same combo
            // setup as Next1.
            if (sender == wizardUserSetDlg)
            {   // 「一般ユーザーアカウントの作成」

                wizardCameraSetDlg.InitWizardCameraComboBox();
                for (int i = 0; i < xmcController.m_reference_modelIDElement; i++)
                {
                    wizardCameraSetDlg.SetWizardCameraModelName(xmcController.m_reference_modelName[i]);
                }
                wizardCameraSetDlg.SelectedModelIndex = 0;
                wizardCameraSetDlg.SelectedModelText = xmcController.m_reference_modelName[0];
                wizardUserSetDlg.Hide();
                wizardCameraSetDlg.DialogResult = DialogResult.None;
                wizardCameraSetDlg.Show();

            }
            else if (sender == wizardCameraSetDlg)
            {   // 「カメラを追加する」

                // Skipping the camera page runs the same card sequence as Next1's camera branch,
                // but CheckCameraInfo is not called; the camera write below depends only on
                // SetFlag.
                err = xmcController.ActivateXMC(wizardAdminSetDlg.User, wizardAdminSetDlg.Pass1);
                if (err != XMCController.EDS_ERR_OK)
                {
                    ShowErrorMessage(err);
                    return;
                }
                err = xmcController.AuthUserData(wizardAdminSetDlg.User, wizardAdminSetDlg.Pass1);
                if (err == XMCController.ODS_ERR_XMC_NOT_AUTHORIZED)
                {
                    UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserNotAuthorized);
                    return;
                }
                else if (err != XMCController.EDS_ERR_OK)
                {
                    ShowErrorMessage(err);
                    return;
                }
                if (wizardUserSetDlg.SetFlag == true)
                {
                    err = xmcController.SetUserData(wizardUserSetDlg.User, wizardUserSetDlg.Pass1, 2);
                    if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }
                }
                if (wizardCameraSetDlg.SetFlag == true)
                {
                    // The model ID is derived here only when the camera will be written, with the
                    // same conversion as in Next1.
                    UInt32 intID = xmcController.ConvertModelIndex2ID((UInt32)wizardCameraSetDlg.SelectedModelIndex);
                    string ModelID = Convert.ToString(intID);
                    err = xmcController.SetCameraData(ModelID, wizardCameraSetDlg.BodyID, wizardCameraSetDlg.Description);
                    if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }
                }
                // Reached only after every required write succeeded; any failure above has already
                // returned.
                wizardCameraSetDlg.Hide();
                wizardEndDlg.DialogResult = DialogResult.None;
                wizardEndDlg.Show();
            }
        }

        // 初期メニューの終了がキャンセルされたので一覧を更新
        private void Update2(System.Object sender, EventArgs e)
        {
            // Both reads' return codes are ignored, so the lists show whatever the cache holds
            // afterwards.
            xmcController.GetUserAllData();
            xmcController.GetCameraAllData();
            oskMenuDlg.InitUserView();
            oskMenuDlg.InitCameraView();
            for (int i = 0; i < xmcController.m_userCount; i++)
            {
                oskMenuDlg.SetUserListItem(xmcController.MakeUserView(i));
            }
            for (int i = 0; i < xmcController.m_cameraCount; i++)
            {
                oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
            }
        }
        
        // [キャンセル]ボタンが押された
        private void Cancel2(System.Object sender, EventArgs e)
        {
            // 初期メニュー
            if (sender == oskMenuDlg)
            {
                // Each known sender has CloseFlag set before Close; an unknown sender closes
                // nothing but still triggers the list rebuild below.
                oskMenuDlg.CloseFlag = true;
                oskMenuDlg.Close();
            }

            // [初期化]ボタン選択
            else if (sender == xmcInitDlg)
            {
                xmcInitDlg.CloseFlag = true;
                xmcInitDlg.Close();
            }
            // [複製]ボタン選択
            else if (sender == xmcCopyDlg)
            {
                // The copy and backup states go back to 0 because the menu handlers open those
                // dialogs only from state 0; without this reset, a second opening would do
                // nothing.
                xmcCopyDlg.CopyState = 0;
                xmcCopyDlg.CloseFlag = true;
                xmcCopyDlg.Close();
            }
            // [バックアップ]ボタン選択
            else if (sender == xmcBackupDlg)
            {
                xmcBackupDlg.BackupState = 0;
                xmcBackupDlg.CloseFlag = true;
                xmcBackupDlg.Close();
            }

            // [ユーザ設定]ボタン選択
            else if (sender == userSetDlg)
            {
                userSetDlg.CloseFlag = true;
                userSetDlg.Close();
            }
            // [ユーザ編集]ボタン選択
            else if (sender == userEditDlg)
            {
                userEditDlg.CloseFlag = true;
                userEditDlg.Close();
            }
            // [カメラ設定]ボタン選択
            else if (sender == cameraSetDlg)
            {
                cameraSetDlg.CloseFlag = true;
                cameraSetDlg.Close();
            }
            // [カメラ編集]ボタン選択
            else if (sender == cameraEditDlg)
            {
                cameraEditDlg.CloseFlag = true;
                cameraEditDlg.Close();
            }
            // After any cancel, the menu lists are rebuilt from the cached arrays, not from the
            // card.
            oskMenuDlg.InitUserView();
            oskMenuDlg.InitCameraView();
            for (int i = 0; i < xmcController.m_userCount; i++)
            {
                oskMenuDlg.SetUserListItem(xmcController.MakeUserView(i));
            }
            for (int i = 0; i < xmcController.m_cameraCount; i++)
            {
                oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
            }
        }

        // ダイアログの[次へ>]ボタンが押された（初期化ウィザード起動）
        private void WizardStartEvent(System.Object sender, EventArgs e)
        {
            bool result;

            // The wizard opens only after CheckCardConnection succeeds; on failure that method has
            // already closed the application.
            if (sender == selectFunctionDlg)
            {
                result = CheckCardConnection();
                if (result == true)
                {
                    selectFunctionDlg.Hide();
                    wizardStartDlg.DialogResult = DialogResult.None;
                    wizardStartDlg.Show();
                }
            }
        }

        // ダイアログの[OK]ボタンが押された
        private void XMCInitEvent(System.Object sender, EventArgs e)
        {
            UInt32 err;

            // 初期化
            if (sender == oskMenuDlg)
            {
                // Opens the confirmation dialog modally; its OK raises Next2, which re-enters this
                // handler with xmcInitDlg as sender while ShowDialog is still running.
                xmcInitDlg.ShowDialog();
            }
            else if (sender == xmcInitDlg)
            {
                // The result only picks the message; the application closes either way, and
                // OnClose ends the still-modal xmcInitDlg before closing MainForm.
                err = xmcController.InitXMC();
                if (err == XMCController.EDS_ERR_OK)
                {
                    UMessage.ShowAppInfoMessage(UMessage.AppInfo.kAppInfo_XMCInitFinished);
                }
                else
                {
                    UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_XMCInitNotFinished);
                }
                OnClose();
            }
       }

        // ユーザ設定のボタンが押された
        private void UserSetEvent(System.Object sender, EventArgs e)
        {
            bool result = false;
            UInt32 err = XMCController.EDS_ERR_OK;

            if (sender == oskMenuDlg)
            {   // ユーザ追加ボタン
                
                // Allows at most 10 users: counts 0 to 9 open the add dialog, exactly 10 shows the
                // over-count message, and any other count does nothing.
                if (xmcController.m_userCount >= 0 && xmcController.m_userCount < 10)
                {
                    // The reused dialog's fields are cleared so no earlier entry is shown.
                    userSetDlg.User = "";
                    userSetDlg.Pass1 = "";
                    userSetDlg.Pass2 = "";
                    userSetDlg.UnmaskChecked = false;
                    userSetDlg.SetFocus();
                    userSetDlg.ShowDialog();
                }
                else if (xmcController.m_userCount == 10)
                {
                    UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserOverCount);
                }
            }
            else if (sender == userSetDlg)
            {   // ユーザ追加ダイアログ

                // The NORMAL flag checks the new name against the cached names and applies the
                // password rules.
                result = CheckUserInfo(userSetDlg.User, userSetDlg.Pass1, userSetDlg.Pass2, userSetDlg.UnmaskChecked, XMCController.USER_DIALOG_FLAG_NORMAL);
                
                if (result == true)
                {
                    // The write is followed by a full reread so the cache and the menu list match
                    // the card; the dialog closes only after both succeed, and a failed check
                    // leaves it open for correction.
                    err = xmcController.SetUserData(userSetDlg.User, userSetDlg.Pass1, 2);
                    
                    if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }

                    err = xmcController.GetUserAllData();
                    if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }

                    oskMenuDlg.InitUserView();
                    for (int i = 0; i < xmcController.m_userCount; i++)
                    {
                        oskMenuDlg.SetUserListItem(xmcController.MakeUserView(i));
                    }
                    userSetDlg.Close();
                }
            }
        }

        // 初期メニューの[ユーザー削除]ボタンが押された
        private void UserDelEvent(System.Object sender, EventArgs e)
        {
            UInt32 err = XMCController.EDS_ERR_OK;

            if (sender == oskMenuDlg)
            {   // ユーザ削除ボタン
                // Row 0 is refused with its own message; any other index is passed to DelUserData
                // after the user answers Yes.
                if (oskMenuDlg.SelectedUserIndex == 0)
                {
                    UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserSelectIndex0);
                }
                else
                {
                    DialogResult res = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_UserDelete);

                    // Yes deletes, rereads and rebuilds only the user list; No rebuilds both lists
                    // from the cache; any other answer changes nothing.
                    switch (res)
                    {
                        case DialogResult.Yes:
                            err = xmcController.DelUserData(oskMenuDlg.SelectedUserIndex);
                            if (err != XMCController.EDS_ERR_OK)
                            {
                                ShowErrorMessage(err);
                                return;
                            }

                            err = xmcController.GetUserAllData();
                            if (err != XMCController.EDS_ERR_OK)
                            {
                                ShowErrorMessage(err);
                                return;
                            }

                            oskMenuDlg.InitUserView();
                            for (int i = 0; i < xmcController.m_userCount; i++)
                            {
                                oskMenuDlg.SetUserListItem(xmcController.MakeUserView(i));
                            }
                            break;
                        case DialogResult.No:
                            oskMenuDlg.InitUserView();
                            oskMenuDlg.InitCameraView();
                            for (int i = 0; i < xmcController.m_userCount; i++)
                            {
                                oskMenuDlg.SetUserListItem(xmcController.MakeUserView(i));
                            }
                            for (int i = 0; i < xmcController.m_cameraCount; i++)
                            {
                                oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
                            }
                            break;
                    }
                }
            }
        }

        // ユーザ編集ボタンが押された
        private void UserEditEvent(System.Object sender, EventArgs e)
        {
            bool result = false;
            UInt32 err = XMCController.EDS_ERR_OK;

            if (sender == oskMenuDlg)
            {   // ユーザ編集ボタン

                // SelectedUserIndex indexes m_userName directly, which holds because the menu rows
                // are filled with MakeUserView(i) in cache order.
                userEditDlg.User = xmcController.m_userName[oskMenuDlg.SelectedUserIndex];
                userEditDlg.Pass1 = "";
                userEditDlg.Pass2 = "";
                userEditDlg.UnmaskChecked = false;
                userEditDlg.SetFocus();
                userEditDlg.ShowDialog();
            }
            else if (sender == userEditDlg)
            {   // ユーザ編集ダイアログ

                // PASSWORD_ONLY skips the duplicate-name check, since the name is not changed, but
                // keeps the matching and length rules.
                result = CheckUserInfo(userEditDlg.User, userEditDlg.Pass1, userEditDlg.Pass2, userEditDlg.UnmaskChecked, XMCController.USER_DIALOG_FLAG_PASSWORD_ONLY);
                if (result == true)
                {
                    // Only the password is written; the index is read from the menu again at
                    // submit time.
                    err = xmcController.EditUserData(oskMenuDlg.SelectedUserIndex, userEditDlg.Pass1);
                    if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }

                    err = xmcController.GetUserAllData();
                    if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }

                    oskMenuDlg.InitUserView();
                    for (int i = 0; i < xmcController.m_userCount; i++)
                    {
                        string[] temp = xmcController.MakeUserView(i);
                        oskMenuDlg.SetUserListItem(temp);
                    }
                    userEditDlg.Close();
                }
            }
        }

        // カメラ設定ボタンが押された
        private void CameraSetEvent(System.Object sender, EventArgs e)
        {
            bool result = false;
            UInt32 err = XMCController.EDS_ERR_OK;

            if (sender == oskMenuDlg)
            {   // カメラ追加ボタン
                // Same 10-entry limit as for users, applied to the cached camera count.
                if (xmcController.m_cameraCount >= 0 && xmcController.m_cameraCount < 10)
                {
                    // The dialog is cleared, the combo refilled from the reference model names and
                    // the first model preselected, as the instance is reused.
                    cameraSetDlg.ModelID = "";
                    cameraSetDlg.BodyID = "";
                    cameraSetDlg.Description = "";
                    cameraSetDlg.SelectedModelIndex = -1;
                    cameraSetDlg.SelectedModelText = "";
                    cameraSetDlg.InitCameraComboBox();
                    for (int i = 0; i < xmcController.m_reference_modelIDElement; i++)
                    {
                        cameraSetDlg.SetCameraModelName(xmcController.m_reference_modelName[i]);
                    }
                    cameraSetDlg.SelectedModelIndex = 0;
                    cameraSetDlg.SelectedModelText = xmcController.m_reference_modelName[0];
                    cameraSetDlg.SetFocus();
                    cameraSetDlg.ShowDialog();
                }
                else if (xmcController.m_cameraCount == 10)
                {
                    UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_CameraOverCount);
                }
            }
            else if (sender == cameraSetDlg)
            {   // カメラ追加ダイアログ

                // Same index-to-ID conversion as in the wizard.
                UInt32 intID = xmcController.ConvertModelIndex2ID((UInt32)cameraSetDlg.SelectedModelIndex);
                string ModelID = Convert.ToString(intID);
                // NORMAL requires a digits-only body ID no larger than 0xFFFFFFFF and a model and
                // body ID pair not already cached.
                result = CheckCameraInfo(ModelID, cameraSetDlg.BodyID, cameraSetDlg.Description, XMCController.CAMERA_DIALOG_FLAG_NORMAL);
                
                if (result == true)
                {
                    err = xmcController.SetCameraData(ModelID, cameraSetDlg.BodyID, cameraSetDlg.Description);
                    if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }

                    err = xmcController.GetCameraAllData();
                    if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }

                    oskMenuDlg.InitCameraView();
                    for (int i = 0; i < xmcController.m_cameraCount; i++)
                    {
                        oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
                    }
                    cameraSetDlg.Close();
                }
            }
        }

        // 初期メニューの[カメラの削除]ボタンが押された
        private void CameraDelEvent(System.Object sender, EventArgs e)
        {
            UInt32 err = XMCController.EDS_ERR_OK;

            if (sender == oskMenuDlg)
            {   // カメラ削除ボタン
                // The delete question is asked for any selected row; unlike user deletion, there
                // is no row 0 guard.
                DialogResult res = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CameraDelete);

                // ダイアログ
                switch (res)
                {
                    // Yes deletes, rereads and rebuilds only the camera list; No rebuilds both
                    // lists from the cache.
                    case DialogResult.Yes:
                        err = xmcController.DelCameraData(oskMenuDlg.SelectedCameraIndex);
                        if (err != XMCController.EDS_ERR_OK)
                        {
                            ShowErrorMessage(err);
                            return;
                        }

                        err = xmcController.GetCameraAllData();
                        if (err != XMCController.EDS_ERR_OK)
                        {
                            ShowErrorMessage(err);
                            return;
                        }

                        oskMenuDlg.InitCameraView();
                        for (int i = 0; i < xmcController.m_cameraCount; i++)
                        {
                            oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
                        }
                        break;
                    case DialogResult.No:
                        oskMenuDlg.InitUserView();
                        oskMenuDlg.InitCameraView();
                        for (int i = 0; i < xmcController.m_userCount; i++)
                        {
                            oskMenuDlg.SetUserListItem(xmcController.MakeUserView(i));
                        }
                        for (int i = 0; i < xmcController.m_cameraCount; i++)
                        {
                            oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
                        }
                        break;
                }
            }
        }

        // カメラ編集ボタンが押された
        private void CameraEditEvent(System.Object sender, EventArgs e)
        {
            bool result = false;
            UInt32 err = XMCController.EDS_ERR_OK;

            if (sender == oskMenuDlg)
            {   // カメラ編集ボタン
                // The three cached arrays are parallel, so one selected index fills model, body ID
                // and description.
                cameraEditDlg.ModelID = xmcController.m_cameraModelName[oskMenuDlg.SelectedCameraIndex];
                cameraEditDlg.BodyID = xmcController.m_cameraBodyID[oskMenuDlg.SelectedCameraIndex];
                cameraEditDlg.Description = xmcController.m_cameraDescription[oskMenuDlg.SelectedCameraIndex];
                cameraEditDlg.SetFocus();
                cameraEditDlg.ShowDialog();
            }
            else if (sender == cameraEditDlg)
            {   // カメラ反映ボタン
                // With this flag neither block in CheckCameraInfo runs, so the check returns true
                // and the edit always proceeds to the write.
                result = CheckCameraInfo(cameraEditDlg.ModelID, cameraEditDlg.BodyID, cameraEditDlg.Description, XMCController.CAMERA_DIALOG_FLAG_PASSWORD_ONLY);
                if (result == true)
                {
                    // Only the description is written; model and body ID are unchanged on the
                    // card.
                    err = xmcController.EditCameraData(oskMenuDlg.SelectedCameraIndex, cameraEditDlg.Description);
                    if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }

                    err = xmcController.GetCameraAllData();
                    if (err != XMCController.EDS_ERR_OK)
                    {
                        ShowErrorMessage(err);
                        return;
                    }

                    oskMenuDlg.InitCameraView();
                    for (int i = 0; i < xmcController.m_cameraCount; i++)
                    {
                        oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
                    }
                    cameraEditDlg.Close();
                }
            }
        }

        // ダイアログの[次へ>]ボタンが押された
        private void XMCCopyNextEvent(System.Object sender, EventArgs e)
        {
            UInt32 err = XMCController.EDS_ERR_OK;

            // The menu opens the copy dialog only from state 0, setting step 1 before ShowDialog.
            if (sender == oskMenuDlg)
            {   // カード複製ボタン
                switch (xmcCopyDlg.CopyState)
                {
                    case 0:
                        xmcCopyDlg.CopyState = 1;
                        xmcCopyDlg.ShowDialog();
                        break;
                }
            }
            // The copy dialog's own Next re-enters here while the dialog is modal, and CopyState
            // selects the step.
            if (sender == xmcCopyDlg)
            {   // 複製ダイアログ
                // The temporary file sits next to the executable. For example,
                // C:\Tools\TaldeRia.exe gives C:\Tools\tmpdata.osf.
                appPath = Assembly.GetExecutingAssembly().Location;
                // The path is recomputed on every Next in the copy dialog, so from here on OnClose
                // deletes this file at exit.
                string strTemp = appPath.Substring(0, appPath.LastIndexOf("TaldeRia.exe"));
                appPath = strTemp + "tmpdata.osf";

                // Steps: 1 reads the source card into the temporary file, 2 disconnects so the
                // card can be swapped, 3 reconnects and writes the file to the new card;
                // XMCCopyBackEvent steps 3 to 2 and 2 to 1.
                switch (xmcCopyDlg.CopyState)
                {
                    case 1:
                        // XMCSaveFile's return is checked before the progress dialog opens; the
                        // outcome of the transfer itself is read from Error once
                        // ProgressFinishEvent has closed progressDlg.
                        progressDlg.Percent = 0;
                        err = xmcController.XMCSaveFile(appPath, "COPY_FILE_PASSWORD");
                        if (err != XMCController.EDS_ERR_OK)
                        {
                            ShowErrorMessage(err);
                            return;
                        }
                        progressDlg.Title = StringTable.A10_DLG_TITLE_XMC_COPY;
                        progressDlg.RWString = StringTable.A11_DLG_MESSAGE_PROGRESS_READ;
                        progressDlg.ShowDialog();
                        if (xmcController.Error == XMCController.EDS_ERR_OK)
                        {
                            xmcCopyDlg.CopyState = 2;
                        }
                        else
                        {
                            // A failed read removes the partial file, runs InitXMC on the
                            // connected card, disconnects and ends the application.
                            xmcController.XMCDeleteFile(appPath);
                            UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_XMCCopyNotFinished);
                            xmcController.InitXMC();
                            xmcController.DisconnectApplet();
                            OnClose();
                        }
                        break;
                    case 2:
                        // Step 2 only disconnects, so the first card can be removed before step 3
                        // connects.
                        xmcController.DisconnectApplet();
                        xmcCopyDlg.CopyState = 3;
                        break;
                    case 3:
                        // A failed reconnect shows its message but keeps the application and step
                        // 3, so pressing Next again retries.
                        err = xmcController.ConnectApplet(XMCController.XMC_SlotNumber1);			// 1st slot targeted
                        if (err != XMCController.EDS_ERR_OK)
                        {
                            ShowErrorMessage_WithoutClosing(err);
                            return;
                        }
                        err = xmcController.GetXMCID();
                        // Only ALREADY_INITIALIZED with INIT_MODE writes the file; OK with
                        // AUTH_MODE shows not-initialized and stays at step 3; other combinations
                        // of these two codes do nothing; any other code shows its message without
                        // closing.
                        if ((err == XMCController.EDS_ERR_OK) || (err == XMCController.ODS_ERR_XMC_ALREADY_INITIALIZED))
                        {
                            if (err == XMCController.EDS_ERR_OK)	// Initial-state
                            {
                                if (xmcController.m_xmcAttribute == XMCController.XMCATTRIBUTE_AUTH_MODE)	// User-state is already checked
                                {
                                    UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_XMCNotInitialized);
                                    xmcController.DisconnectApplet();
                                    return;
                                }
                            }
                            else if ((err == XMCController.ODS_ERR_XMC_ALREADY_INITIALIZED) && (xmcController.m_xmcAttribute == XMCController.XMCATTRIBUTE_INIT_MODE))	// Not Initial-state
                            {
                                // Percent is cleared before the transfer starts so the dialog does
                                // not open with the read step's value.
                                progressDlg.Percent = 0;
                                xmcController.XMCLoadFile(appPath, "COPY_FILE_PASSWORD");
                                progressDlg.Title = StringTable.A10_DLG_TITLE_XMC_COPY;
                                progressDlg.RWString = StringTable.A11_DLG_MESSAGE_PROGRESS_WRITE;
                                progressDlg.ShowDialog();
                                // The temporary file is deleted as soon as the write finishes,
                                // whatever its outcome.
                                xmcController.XMCDeleteFile(appPath);
                                if (xmcController.Error == XMCController.EDS_ERR_OK)
                                {
                                    UMessage.ShowAppInfoMessage(UMessage.AppInfo.kAppInfo_XMCCopyFinished);
                                    xmcController.DisconnectApplet();
                                    OnClose();
                                }
                                else
                                {
                                    // A failed write runs InitXMC on the target card before
                                    // disconnecting and ending the application.
                                    UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_XMCCopyNotFinished);
                                    xmcController.InitXMC();
                                    xmcController.DisconnectApplet();
                                    OnClose();
                                }
                            }
                        }
                        else
                        {
                            ShowErrorMessage_WithoutClosing(err);
                            return;
                        }
                        break;
                }
            }
        }

        // ダイアログの[<戻る]ボタンが押された
        private void XMCCopyBackEvent(System.Object sender, EventArgs e)
        {
            if (sender == xmcCopyDlg)
            {   // 複製ダイアログ
                // Step 1 has no earlier step, so Back there changes nothing.
                switch (xmcCopyDlg.CopyState)
                {
                    case 2:
                        xmcCopyDlg.CopyState = 1;
                        break;
                    case 3:
                        xmcCopyDlg.CopyState = 2;
                        break;
                }
            }
        }

        // ダイアログの[次へ>]ボタンが押された
        private void XMCBackupNextEvent(System.Object sender, EventArgs e)
        {

            bool result = false;
            UInt32 err = XMCController.EDS_ERR_OK;

            // Two entry routes with separate step pairs: from the wizard's end page the dialog
            // starts at step 1 (then 2), from the menu at step 3 (then 4); each opens only from
            // state 0.
            if (sender == wizardEndDlg)
            {   // バックアップボタン
                wizardEndDlg.Hide();
                switch (xmcBackupDlg.BackupState)
                {
                    case 0:
                        xmcBackupDlg.BackupState = 1;
                        xmcBackupDlg.ShowDialog();
                        break;
                }
            }
            else if (sender == oskMenuDlg)
            {   // バックアップボタン
                switch (xmcBackupDlg.BackupState)
                {
                    case 0:
                        xmcBackupDlg.BackupState = 3;
                        xmcBackupDlg.ShowDialog();
                        break;
                }
            }
            else if (sender == xmcBackupDlg)
            {   // バックアップダイアログ
                switch (xmcBackupDlg.BackupState)
                {
                    // Steps 1 and 3 only advance to the password step; the data is saved at steps
                    // 2 and 4.
                    case 1:
                        xmcBackupDlg.BackupState = 2;
                        break;

                    case 2:
                    case 4:
                        // The backup password pair follows the same rules as user passwords:
                        // equal, and 8 to 15 characters.
                        result = CheckBackupInfo(xmcBackupDlg.Pass1, xmcBackupDlg.Pass2, xmcBackupDlg.UnmaskChecked);
                        if (result)
                        {
                            // Step 2 sets CloseFlag on selectFunctionDlg and step 4 on userAuthDlg
                            // before the save starts.
                            if (xmcBackupDlg.BackupState == 2)
                            {
                                selectFunctionDlg.CloseFlag = true;
                            }
                            else if (xmcBackupDlg.BackupState == 4)
                            {
                                userAuthDlg.CloseFlag = true;
                            }

                            // The return value is not read; success or failure comes from Error
                            // after the progress dialog closes.
                            xmcController.XMCSaveFile(xmcBackupDlg.FileName, xmcBackupDlg.Pass1);

                            progressDlg.Title = StringTable.A10_DLG_TITLE_XMC_BACKUP;
                            progressDlg.RWString = StringTable.A11_DLG_MESSAGE_PROGRESS_READ;
                            progressDlg.ShowDialog();
                            if (xmcController.Error == XMCController.EDS_ERR_OK)
                            {
                                UMessage.ShowAppInfoMessage(UMessage.AppInfo.kAppInfo_XMCBackupFinished);
                                xmcController.DisconnectApplet();
                                OnClose();
                            }
                            else
                            {
                                // A failed backup deletes the file chosen in the dialog and also
                                // the controller's FileName, then ends the application.
                                xmcController.XMCDeleteFile(xmcBackupDlg.FileName);
                                UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_XMCBackupNotFinished);
                                xmcController.DisconnectApplet();
                                xmcController.XMCDeleteFile(xmcController.FileName);
                                OnClose();
                            }
                        }
                        break;

                    case 3:
                        xmcBackupDlg.BackupState = 4;
                        break;
                }
            }
        }

        // ダイアログの[<戻る]ボタンが押された
        private void XMCBackupBackEvent(System.Object sender, EventArgs e)
        {
            if (sender == xmcBackupDlg)
            {   // バックアップダイアログ
                // Steps 2 and 4 go back to their entry steps 1 and 3; the others have no earlier
                // step.
                switch (xmcBackupDlg.BackupState)
                {
                    case 2:
                        xmcBackupDlg.BackupState = 1;
                        break;
                    case 4:
                        xmcBackupDlg.BackupState = 3;
                        break;
                }
            }
        }

        // ダイアログの[次へ>]ボタンが押された
        private void XMCRestoreNextEvent(System.Object sender, EventArgs e)
        {
            UInt32 err = XMCController.EDS_ERR_OK;

            // The restore dialog opens only after CheckCardConnection succeeds and only from state
            // 0.
            if (sender == selectFunctionDlg)
            {   // リストアボタン
                bool result = CheckCardConnection();
                if (result == true)
                {
                    selectFunctionDlg.Hide();
                    switch (xmcRestoreDlg.RestoreState)
                    {
                        case 0:
                            xmcRestoreDlg.RestoreState = 1;
                            xmcRestoreDlg.ShowDialog();
                            break;
                    }
                }
            }
            else if (sender == xmcRestoreDlg)
            {   // リストアダイアログ
                switch (xmcRestoreDlg.RestoreState)
                {
                    // Step 1 only advances; step 2 performs the restore.
                    case 1:
                        xmcRestoreDlg.RestoreState = 2;
                        break;

                    case 2:
                        // No reconnect happens here; GetXMCID uses the connection made by
                        // CheckCardConnection. OK with AUTH_MODE shows not-initialized and stays;
                        // codes other than OK and ALREADY_INITIALIZED end the application.
                        err = xmcController.GetXMCID();
                        if (err == XMCController.EDS_ERR_OK)	// Initial-state
                        {
                            if (xmcController.m_xmcAttribute == XMCController.XMCATTRIBUTE_AUTH_MODE)	// User-state is already checked
                            {
                                UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_XMCNotInitialized);
                                return;
                            }
                        }
                        else if (err != XMCController.ODS_ERR_XMC_ALREADY_INITIALIZED)
                        {
                            ShowErrorMessage(err);
                            return;
                        }
                        // Only an initialized card in INIT_MODE is written; OK with another
                        // attribute falls through and nothing happens.
                        if ((err == XMCController.ODS_ERR_XMC_ALREADY_INITIALIZED) && (xmcController.m_xmcAttribute == XMCController.XMCATTRIBUTE_INIT_MODE))	// Not Initial-state
                        {
                            // The file name and password come straight from the dialog; a wrong
                            // password shows up only as a nonzero Error after the transfer.
                            xmcController.XMCLoadFile(xmcRestoreDlg.FileName, xmcRestoreDlg.Password);

                            progressDlg.Title = StringTable.A10_DLG_TITLE_XMC_RESTORE;
                            progressDlg.RWString = StringTable.A11_DLG_MESSAGE_PROGRESS_WRITE;
                            progressDlg.ShowDialog();
                            if (xmcController.Error == XMCController.EDS_ERR_OK)
                            {
                                UMessage.ShowAppInfoMessage(UMessage.AppInfo.kAppInfo_XMCRestoreFinished);
                                xmcController.DisconnectApplet();
                                OnClose();
                            }
                            else
                            {
                                UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_XMCRestoreNotFinished);
                                // A failed restore runs InitXMC on the card before disconnecting
                                // and ending the application.
                                xmcController.InitXMC();
                                xmcController.DisconnectApplet();
                                OnClose();
                            }
                        }
                        break;
                }
            }
         }

        // ダイアログの[<戻る]ボタンが押された
        private void XMCRestoreBackEvent(System.Object sender, EventArgs e)
        {
            if (sender == xmcRestoreDlg)
            {   // リストアダイアログ
                // Only step 2 can go back.
                switch (xmcRestoreDlg.RestoreState)
                {
                    case 2:
                        xmcRestoreDlg.RestoreState = 1;
                        break;
                }
            }
        }
        
        // ユーザ認証の[ログオン]ボタンが押された
        private void UserAuthEvent(System.Object sender, EventArgs e)
        {
            UInt32 err = XMCController.EDS_ERR_OK;
            
            if (sender == userAuthDlg)
            {
                string name = userAuthDlg.User;
                string pass = userAuthDlg.Pass;

                // A refused logon shows its message and keeps the logon dialog open for another
                // try; any other failure ends the application.
                err = xmcController.AuthUserData(name, pass);
                if (err == XMCController.ODS_ERR_XMC_NOT_AUTHORIZED)
                {
                    UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserNotAuthorized);
                    return;
                }
                else if (err != XMCController.EDS_ERR_OK)
                {
                    ShowErrorMessage(err);
                    return;
                }
                else if (err == XMCController.EDS_ERR_OK)
                {
                    // Only the administrator's logon opens the main menu. A general user's logon is
                    // refused and logged out again, so the card does not stay logged on.
                    if (xmcController.m_loginAttribute == XMCController.XMCLOGINATTRIBUTE_USER_LOGON)	// Already User-Login
                    {
                        // USER_LOGON loads both lists from the card and switches to the menu;
                        // userAuthDlg is hidden rather than closed, so as MainForm it keeps the
                        // application running.
                        err = xmcController.GetUserAllData();
                        if (err != XMCController.EDS_ERR_OK)
                        {
                            ShowErrorMessage(err);
                            return;
                        }
                        err = xmcController.GetCameraAllData();
                        if (err != XMCController.EDS_ERR_OK)
                        {
                            ShowErrorMessage(err);
                            return;
                        }
                        oskMenuDlg.InitUserView();
                        oskMenuDlg.InitCameraView();
                        for (int i = 0; i < xmcController.m_userCount; i++)
                        {
                            oskMenuDlg.SetUserListItem(xmcController.MakeUserView(i));
                        }
                        for (int i = 0; i < xmcController.m_cameraCount; i++)
                        {
                            oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
                        }
                        userAuthDlg.Hide();
                        oskMenuDlg.Show();
                    }
                    else if (xmcController.m_loginAttribute == XMCController.XMCLOGINATTRIBUTE_ADMIN_LOGON)	// Already Admin-Login
                    {
                        // ADMIN_LOGON shows a refusal and logs out; a failed logout ends the
                        // application, and any other attribute value does nothing.
                        UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserNotLogonForAdmin);
                        err = xmcController.Logout();
                        if (err != XMCController.EDS_ERR_OK)
                        {
                            ShowErrorMessage(err);
                        }
                    }
                }
            }
        }

        // ダイアログの[メンテナンスパッケージのバージョン情報]ボタンが押された
        private void VersionInfoEvent(System.Object sender, EventArgs e)
        {
            if (sender == oskMenuDlg)
            {   // [メンテナンスパッケージのバージョン情報]ボタン
                // Opens modally; the dialog's own Next re-enters this handler with versionInfoDlg
                // as sender.
                versionInfoDlg.ShowDialog();
            }
            else if (sender == versionInfoDlg)
            {   // [メンテナンスパッケージのバージョン情報]ダイアログ
                // Closing returns to the menu, whose lists are rebuilt from the cache.
                versionInfoDlg.CloseFlag = true;
                versionInfoDlg.Close();
                oskMenuDlg.InitUserView();
                oskMenuDlg.InitCameraView();
                for (int i = 0; i < xmcController.m_userCount; i++)
                {
                    oskMenuDlg.SetUserListItem(xmcController.MakeUserView(i));
                }
                for (int i = 0; i < xmcController.m_cameraCount; i++)
                {
                    oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
                }

            }
        }

        // ダイアログの[カード情報ビューアー]ボタンが押された
        private void CardInfoEvent(System.Object sender, EventArgs e)
        {
            UInt32 err = XMCController.EDS_ERR_OK;

            if (sender == oskMenuDlg)
            {   // [カード情報ビューアー]ボタン

                // Applet info is read before the dialog opens; a failure ends the application
                // without showing it.
                err = xmcController.GetXMCAppletInfo();
                if (err != XMCController.EDS_ERR_OK)
                {
                    ShowErrorMessage(err);
                    return;
                }
                //シリアルナンバーの表示
                cardInfoDlg.CardSerialNumber = xmcController.xmc_cardSerialNumber;
                // The reused dialog's applet list is cleared before the fresh rows are added.
                cardInfoDlg.InitAppletView();
                cardInfoDlg.SetAppletListItem(xmcController.MakeAppletView());
                cardInfoDlg.ShowDialog();
            }
            else if (sender == cardInfoDlg)
            {   // [カード情報ビューアー]ダイアログ
                // Same close-and-rebuild pattern as the version dialog.
                cardInfoDlg.CloseFlag = true;
                cardInfoDlg.Close();
                oskMenuDlg.InitUserView();
                oskMenuDlg.InitCameraView();
                for (int i = 0; i < xmcController.m_userCount; i++)
                {
                    oskMenuDlg.SetUserListItem(xmcController.MakeUserView(i));
                }
                for (int i = 0; i < xmcController.m_cameraCount; i++)
                {
                    oskMenuDlg.SetCameraListItem(xmcController.MakeCameraView(i));
                }
            }
        }

        // ユーザ登録情報のチェック
        bool CheckUserInfo(string l_user, string l_pass1, string l_pass2, bool l_unmaskChecked, UInt32 l_flag)
        {
            // Returns true when the entries may be saved; each failing rule shows its own message
            // first, and the order of checks decides which message appears.
            UInt32 count;

            // LIMIT compares the two wizard name fields instead of l_user; NORMAL compares l_user
            // with every cached name using exact, case-sensitive equality, so "Admin" and "admin"
            // both pass; other flags skip this step.
            switch (l_flag)
            {
                case XMCController.USER_DIALOG_FLAG_LIMIT:
                    if (wizardAdminSetDlg.User == wizardUserSetDlg.User)
                    {
                        UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserSameAccount);
                        return false;
                    }
                    break;
                case XMCController.USER_DIALOG_FLAG_NORMAL:
                    for (count = 0; count < xmcController.m_userCount; count++)
                    {
                        if (l_user == xmcController.m_userName[count])
                        {
                            UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserSameAccount);
                            return false;
                        }
                    }
                    break;
                default:
                    break;
            }

           // Any flag outside these three passes without checks.
           if (l_flag == XMCController.USER_DIALOG_FLAG_LIMIT
                || l_flag == XMCController.USER_DIALOG_FLAG_NORMAL
                || l_flag == XMCController.USER_DIALOG_FLAG_PASSWORD_ONLY)
            {
                // Matching is checked first, so a pair that differs and is also too short reports
                // the mismatch.
                if (l_pass1 != l_pass2)
                {
                    UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserDifferentPass);
                    return false;
                }

                // Length is counted in characters and bounds are inclusive: 7 fails, 8 and 15
                // pass, 16 fails.
                if ((l_pass1.Length < 8) || (l_pass1.Length > 15))
                {
                    UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserNotSatisfiedPassLength);
                    return false;
                }
            }
            return true;
        }

        // カメラ登録情報のチェック
        bool CheckCameraInfo(string l_ModelID, string l_BodyID, string l_Description, UInt32 l_flag)
        {
            // Returns true when the camera entry may be saved; only the LIMIT and NORMAL flags
            // trigger any check.
            UInt32 count;

            // 情報の型チェック
            if (	l_flag == XMCController.CAMERA_DIALOG_FLAG_LIMIT
                    || l_flag == XMCController.CAMERA_DIALOG_FLAG_NORMAL)
            {
                // 本体IDは半角数字
                System.Text.RegularExpressions.Regex r0 = new System.Text.RegularExpressions.Regex("^[0-9]+$");
                // The pattern needs at least one ASCII digit and nothing else, so an empty body ID
                // fails.
                if (!r0.IsMatch(l_BodyID))
                {
                    UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_CameraNotSatisfiedBodyIDChar);
                    return false;
                }

                // 本体IDは0xFFFFFFFFまで
                if (l_flag == XMCController.CAMERA_DIALOG_FLAG_LIMIT)
                {
                    // A value above 0xFFFFFFFF is replaced by that maximum in the dialog and
                    // rejected with no message; for example 4294967296 becomes 4294967295, and a
                    // second press then reaches the duplicate check.
                    if (Convert.ToUInt64(wizardCameraSetDlg.BodyID) > 0xFFFFFFFF)
                    {
                        wizardCameraSetDlg.BodyID = 0xFFFFFFFF.ToString();
                        return false;
                    }
                }
                else if (l_flag == XMCController.CAMERA_DIALOG_FLAG_NORMAL)
                {
                    if (Convert.ToUInt64(cameraSetDlg.BodyID) > 0xFFFFFFFF)
                    {
                        cameraSetDlg.BodyID = 0xFFFFFFFF.ToString();
                        return false;
                    }
                }
            }

            // 機種と本体IDの重複は禁止
            if (    l_flag == XMCController.CAMERA_DIALOG_FLAG_LIMIT
                || l_flag == XMCController.CAMERA_DIALOG_FLAG_NORMAL)
            {
                // Model and body ID are compared as numbers, not strings, so body ID "007" matches
                // a cached "7".
                for (count = 0; count < xmcController.m_cameraCount; count++)
                {
                    if (Convert.ToUInt32(l_ModelID) == Convert.ToUInt32(xmcController.m_cameraModelID[count]))
                    {
                        if (Convert.ToUInt32(l_BodyID) == Convert.ToUInt32(xmcController.m_cameraBodyID[count]))
                        {
                            UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_CameraSameCameraInfo);
                            return false;
                        }
                    }
                }
            }
            // Flags other than LIMIT and NORMAL reach this line with no checks, which is how the
            // camera edit always passes.
            return true;
        }

        // バックアップ情報のチェック
        bool CheckBackupInfo(string l_pass1, string l_pass2, bool l_unmaskChecked)
        {
            // Same password rules and messages as in CheckUserInfo: equality first, then 8 to 15
            // characters inclusive.
            if (l_pass1 != l_pass2)
            {
                UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserDifferentPass);
                return false;
            }

            if ((l_pass1.Length < 8) || (l_pass1.Length > 15))
            {
                UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_UserNotSatisfiedPassLength);
                return false;
            }

            return true;
        }
    }
}
