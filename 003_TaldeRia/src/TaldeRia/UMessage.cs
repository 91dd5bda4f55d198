/*
 * Shows the program's modal message boxes. Callers pass an identifier from one of four enums:
 * application error, information, question or device error. A switch maps the identifier to title
 * and text constants from StringTable, then hands them to a small overload that takes plain
 * strings and calls MessageBox.Show with fixed buttons and icon. Information boxes use OK with the
 * asterisk icon. Questions use Yes/No with the question icon and return the user's answer. Both
 * error families use OK with the hand icon under the A00_MBOX_TITLE_ODSADMIN title. The class
 * holds no state, so its methods may be called in any order.
 */
using System;
using System.Windows.Forms;

namespace TaldeRia
{
    /// <summary>
    /// Message box display class
    /// </summary>
    class UMessage
    {
        #region ENUM

        /// <summary>
        /// Application error identifiers
        /// </summary>
        public enum AppError : uint
        {
            /// <summary>
            /// Values are explicit, grouped by tens and leave gaps. ShowAppErrorMessage matches
            /// members by value, so the numbers matter wherever a raw uint is cast to AppError. Not
            /// every member has a case in that switch.
            /// </summary>
            kAppError_LibraryNotInitialized = 0,
            kAppError_CardNotConnected = 1,
            kAppError_CardCouldNotCommunicated = 2,
            kAppError_XMCInitNotFinished = 10,
            kAppError_XMCActivationNotFinished = 11,
            kAppError_XMCBackupNotFinished = 12,
            kAppError_XMCRestoreNotFinished = 13,
            kAppError_XMCCopyNotFinished = 14,
            kAppError_XMCNotInitialized = 15,
            kAppError_UserNotLogonForAdmin = 16,
            kAppError_UserNotAuthorized = 17,
            kAppError_UserOverCount = 20,
            kAppError_UserSelectIndex0 = 21,
            kAppError_CameraOverCount = 22,
            kAppError_UserSameAccount = 30,
            kAppError_UserDifferentPass = 31,
            kAppError_UserNotSatisfiedNameType = 32,
            kAppError_UserNotSatisfiedPassType = 33,
            kAppError_UserNotSatisfiedPassLength = 34,
            kAppError_UserNotSatisfiedAccountChar = 35,
            kAppError_UserNotSatisfiedPassChar = 36,
            kAppError_CameraNullModelID = 40,
            kAppError_CameraNullBodyID = 41,
            kAppError_CameraSameCameraInfo = 42,
            kAppError_CameraNotSatisfiedBodyIDChar = 43,
            kAppError_CameraNotSatisfiedDescriptionLength = 44,
            kAppError_DecXMCKeyDifferent = 50,
            kAppError_DecPasswordDifferent = 51,
        }

        /// <summary>
        /// Application information identifiers
        /// </summary>
        public enum AppInfo : uint
        {
            /// <summary>
            /// Each member maps to one title and a two-line message in ShowAppInfoMessage.
            /// </summary>
            kAppInfo_XMCInitFinished = 0,
            kAppInfo_XMCBackupFinished = 1,
            kAppInfo_XMCRestoreFinished = 2,
            kAppInfo_XMCCopyFinished = 3,
        }

        /// <summary>
        /// Application question identifiers
        /// </summary>
        public enum AppQuestion : uint
        {
            /// <summary>
            /// Each member maps to one title and message pair in ShowAppQuestionMessage, which has
            /// no default branch.
            /// </summary>
            kAppQuestion_CloseApplication = 0,
            kAppQuestion_UserDelete = 1,
            kAppQuestion_CameraDelete = 2,
        }

        /// <summary>
        /// Device error identifiers
        /// </summary>
        public enum EdsError : uint
        {
            /// <summary>
            /// ShowEdsErrorMessage and ShowEdsErrorMessage_WithoutClosing both handle all six
            /// members, each drawing from its own set of strings (A21 and A22 entries).
            /// </summary>
            kEdsError_DeviceInternalError = 0,
            kEdsError_DeviceNoDisk = 1,
            kEdsError_DeviceNotFound = 2,
            kEdsError_UnsupportedRW = 3,
            kEdsError_UnsupportedCard = 4,
            kEdsError_InternalError = 5,
        }

        #endregion

        #region Information method

        /// <summary>
        /// Function Name	ShowAppInfoMessage
        /// Input		id : Information identifier
        /// Output       None
        /// Description	Shows the information message for the identifier.
        ///</summary>
        public static void ShowAppInfoMessage(AppInfo id)
        {
            // An id without a case, such as a uint above 3 cast to AppInfo, reaches default. No
            // box is shown and the call returns at once.
            switch (id)
            {
                case AppInfo.kAppInfo_XMCInitFinished:
                    // The title and both lines come from StringTable; ShowInfoMessage2 joins the
                    // two lines into one text.
                    ShowInfoMessage2(StringTable.A10_DLG_TITLE_XMC_INIT, StringTable.A11_DLG_MESSAGE_XMC_INIT1, StringTable.A11_DLG_MESSAGE_XMC_INIT2);
                    break;
                case AppInfo.kAppInfo_XMCBackupFinished:
                    ShowInfoMessage2(StringTable.A10_DLG_TITLE_XMC_BACKUP, StringTable.A11_DLG_MESSAGE_XMC_BACKUP1, StringTable.A11_DLG_MESSAGE_XMC_BACKUP2);
                    break;
                case AppInfo.kAppInfo_XMCRestoreFinished:
                    ShowInfoMessage2(StringTable.A10_DLG_TITLE_XMC_RESTORE, StringTable.A11_DLG_MESSAGE_XMC_RESTORE1, StringTable.A11_DLG_MESSAGE_XMC_RESTORE2);
                    break;
                case AppInfo.kAppInfo_XMCCopyFinished:
                    ShowInfoMessage2(StringTable.A10_DLG_TITLE_XMC_COPY, StringTable.A11_DLG_MESSAGE_XMC_COPY1, StringTable.A11_DLG_MESSAGE_XMC_COPY2);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Function Name	ShowInfoMessage1
        /// Input		title : Title
        ///				message : Message
        /// Output       None
        /// Description	Shows an information message.
        ///</summary>
        public static void ShowInfoMessage1(String title, String message)
        {
            // MessageBox.Show takes the text first and the caption second, the reverse of this
            // method's parameter order. The call is modal and returns only after OK is clicked.
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Function Name	ShowInfoMessage2
        /// Input		title : Title
        ///				message1 : First line
        ///				message2 : Second line
        /// Output       None
        /// Description	Shows an information message of two lines.
        ///</summary>
        public static void ShowInfoMessage2(String title, String message1, String message2)
        {
            // The "\r\n" puts message2 on its own line. For example, "Done" and "Remove the card"
            // appear as two lines under the title.
            MessageBox.Show(message1 + "\r\n" + message2, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        #region Question method

        /// <summary>
        /// Function Name	ShowAppQuestionMessage
        /// Input		id : Question identifier
        /// Output       DialogResult
        /// Description	Shows the question message for the identifier.
        ///</summary>
        public static DialogResult ShowAppQuestionMessage(AppQuestion id)
        {
            // None stays the answer for an id without a case, because then no box is shown. A
            // caller that tests for DialogResult.Yes treats that the same as No.
            DialogResult result = DialogResult.None;
            switch (id)
            {
                case AppQuestion.kAppQuestion_CloseApplication:
                    // Asked when closing the application; the user and camera delete questions
                    // each have their own title and text pair.
                    result = ShowQuestionMessage(StringTable.A00_MBOX_TITLE_ODSADMIN, StringTable.A01_MBOX_MESSAGE_ODSUTILITY);
                    break;
                case AppQuestion.kAppQuestion_UserDelete:
                    result = ShowQuestionMessage(StringTable.A00_MBOX_TITLE_USER_DELETE, StringTable.A01_MBOX_MESSAGE_USER_DELETE);
                    break;
                case AppQuestion.kAppQuestion_CameraDelete:
                    result = ShowQuestionMessage(StringTable.A00_MBOX_TITLE_CAMERA_DELETE, StringTable.A01_MBOX_MESSAGE_CAMERA_DELETE);
                    break;
            }
            // Returns the button the user chose, or None when nothing was shown.
            return result;
        }

        /// <summary>
        /// Function Name	ShowQuestionMessage
        /// Input		title : Title
        ///				message : Message
        /// Output       DialogResult
        /// Description	Shows a Yes/No question message.
        ///</summary>
        public static DialogResult ShowQuestionMessage(String title, String message)
        {
            // The YesNo buttons produce the answer, which is passed back to the caller unchanged.
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return result;
        }

        #endregion

        #region Error method

        /// <summary>
        /// Function Name	ShowAppErrorMessage
        /// Input		id : Error identifier
        /// Output       None
        /// Description	Shows the application error message for the identifier.
        ///</summary>
        public static void ShowAppErrorMessage(AppError id)
        {
            // Only the listed ids have a message. For example, kAppError_CardNotConnected (1) or
            // kAppError_UserNotSatisfiedNameType (32) reach default, and no box appears.
            switch (id)
            {
                case AppError.kAppError_LibraryNotInitialized:
                    // The argument is a String, so this calls the String overload below rather
                    // than recursing into this enum overload. The argument's type decides which
                    // overload runs.
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_LIBRARY_NOT_INITIALIZED);
                    break;
                case AppError.kAppError_XMCInitNotFinished:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_XMC_INIT_NOT_FINISHED);
                    break;
                case AppError.kAppError_XMCActivationNotFinished:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_XMC_ACTIVATION_NOT_FINISHED);
                    break;
                case AppError.kAppError_XMCBackupNotFinished:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_XMC_BACKUP_NOT_FINISHED);
                    break;
                case AppError.kAppError_XMCRestoreNotFinished:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_XMC_RESTORE_NOT_FINISHED);
                    break;
                case AppError.kAppError_XMCCopyNotFinished:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_XMC_COPY_NOT_FINISHED);
                    break;
                case AppError.kAppError_XMCNotInitialized:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_XMC_NOT_INITIALIZED);
                    break;
                case AppError.kAppError_UserNotLogonForAdmin:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_USER_NOT_LOGON_FOR_ADMIN);
                    break;
                case AppError.kAppError_UserNotAuthorized:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_USER_NOT_AUTHORIZED);
                    break;
                case AppError.kAppError_UserOverCount:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_USER_OVER_COUNT);
                    break;
                case AppError.kAppError_UserSelectIndex0:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_USER_SELECT_INDEX0);
                    break;
                case AppError.kAppError_CameraOverCount:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_CAMERA_OVER_COUNT);
                    break;
                case AppError.kAppError_UserSameAccount:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_USER_SAME_USER);
                    break;
                case AppError.kAppError_UserDifferentPass:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_USER_DIFFERENT_PASS);
                    break;
                case AppError.kAppError_UserNotSatisfiedPassLength:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_USER_NOT_SATISFIED_PASS_LENGTH);
                    break;
                case AppError.kAppError_CameraSameCameraInfo:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_CAMERA_SAME_CAMERAINFO);
                    break;
                case AppError.kAppError_CameraNotSatisfiedBodyIDChar:
                    ShowAppErrorMessage(StringTable.A20_ERR_MESSAGE_CAMERA_NOT_SATISFIED_BODYID_CHAR);
                    break;
                // Unlisted ids fall through here silently; to show text for them, a caller can use
                // the String overload directly.
                default:
                    break;
            }
        }

        /// <summary>
        /// Function Name	ShowAppErrorMessage
        /// Input		message : Message
        /// Output       None
        /// Description	Shows an application error message.
        ///</summary>
        public static void ShowAppErrorMessage(String message)
        {
            // Every application error shares one caption, not a per-error title, and uses the hand
            // (stop) icon with a single OK button.
            MessageBox.Show(message, StringTable.A00_MBOX_TITLE_ODSADMIN, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Function Name	ShowEdsErrorMessage
        /// Input		id : Device error identifier
        /// Output       None
        /// Description	Shows the device error message for the identifier.
        ///</summary>
        public static void ShowEdsErrorMessage(EdsError id)
        {
            // The cases are listed in a different order from the enum; a switch matches by value,
            // so the order has no effect.
            switch (id)
            {
                case EdsError.kEdsError_DeviceInternalError:
                    // As in ShowAppErrorMessage, the String argument selects the String overload
                    // below.
                    ShowEdsErrorMessage(StringTable.A21_ERR_MESSAGE_DEVICE_INTERNAL_ERROR);
                    break;
                case EdsError.kEdsError_DeviceNotFound:
                    ShowEdsErrorMessage(StringTable.A21_ERR_MESSAGE_DEVICE_NOT_FOUND);
                    break;
                case EdsError.kEdsError_DeviceNoDisk:
                    ShowEdsErrorMessage(StringTable.A21_ERR_MESSAGE_DEVICE_NO_DISK);
                    break;
                case EdsError.kEdsError_UnsupportedRW:
                    ShowEdsErrorMessage(StringTable.A21_ERR_MESSAGE_UNSUPPORTED_RW);
                    break;
                case EdsError.kEdsError_UnsupportedCard:
                    ShowEdsErrorMessage(StringTable.A21_ERR_MESSAGE_UNSUPPORTED_CARD);
                    break;
                case EdsError.kEdsError_InternalError:
                    ShowEdsErrorMessage(StringTable.A21_ERR_MESSAGE_INTERNAL_ERROR);
                    break;
                // A value outside 0–5 cast to EdsError ends here without a box.
                default:
                    break;
            }
        }

        /// <summary>
        /// Function Name	ShowEdsErrorMessage
        /// Input		message : Message
        /// Output       None
        /// Description	Shows a device error message.
        ///</summary>
        public static void ShowEdsErrorMessage(String message)
        {
            // Same caption, buttons and icon as ShowAppErrorMessage(String); only the text passed
            // in differs.
            MessageBox.Show(message, StringTable.A00_MBOX_TITLE_ODSADMIN, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Function Name	ShowEdsErrorMessage_WithoutClosing
        /// Input		id : Device error identifier
        /// Output       None
        /// Description	Shows the device error message for the identifier without closing the application.
        ///</summary>
        public static void ShowEdsErrorMessage_WithoutClosing(EdsError id)
        {
            // Same six cases as ShowEdsErrorMessage, but each takes its text from the A22 entries
            // instead of A21. This method closes nothing itself, so any difference in outcome lies
            // in the wording and in what the caller does after the box is dismissed.
            switch (id)
            {
                case EdsError.kEdsError_DeviceInternalError:
                    ShowEdsErrorMessage_WithoutClosing(StringTable.A22_ERR_MESSAGE_DEVICE_INTERNAL_ERROR);
                    break;
                case EdsError.kEdsError_DeviceNotFound:
                    ShowEdsErrorMessage_WithoutClosing(StringTable.A22_ERR_MESSAGE_DEVICE_NOT_FOUND);
                    break;
                case EdsError.kEdsError_DeviceNoDisk:
                    ShowEdsErrorMessage_WithoutClosing(StringTable.A22_ERR_MESSAGE_DEVICE_NO_DISK);
                    break;
                case EdsError.kEdsError_UnsupportedRW:
                    ShowEdsErrorMessage_WithoutClosing(StringTable.A22_ERR_MESSAGE_UNSUPPORTED_RW);
                    break;
                case EdsError.kEdsError_UnsupportedCard:
                    ShowEdsErrorMessage_WithoutClosing(StringTable.A22_ERR_MESSAGE_UNSUPPORTED_CARD);
                    break;
                case EdsError.kEdsError_InternalError:
                    ShowEdsErrorMessage_WithoutClosing(StringTable.A22_ERR_MESSAGE_INTERNAL_ERROR);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Function Name	ShowEdsErrorMessage_WithoutClosing
        /// Input		message : Message
        /// Output       None
        /// Description	Shows a device error message without closing the application.
        ///</summary>
        public static void ShowEdsErrorMessage_WithoutClosing(String message)
        {
            // Identical call to the one in ShowEdsErrorMessage(String); both return once the user
            // clicks OK.
            MessageBox.Show(message, StringTable.A00_MBOX_TITLE_ODSADMIN, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        #endregion
    }
}
