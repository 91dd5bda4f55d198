/*
 * Maps the application's error and question identifiers to localized texts from StringTable and
 * shows them in message boxes. Errors go through GetErrorMessage, which turns the table's escaped
 * line breaks into real ones. It returns null for codes that have no text, so a request to show
 * such a code does nothing. Questions return the user's button choice to the caller.
 */
using System;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// アプリケーションのメッセージ表示クラス
	/// </summary>
	public class UMessage
	{
		/// <summary>
		/// アプリケーションのエラー識別子。 ERR_OK is the SDK's success code; MEC_INTERNAL_ERROR is the
		/// camera's device-busy code (EDSDK.EDS_ERR_DEVICE_BUSY), which the warning display reports as
		/// busy. The other codes are the application's own.
		/// </summary>
		public enum AppError : uint
		{
			ERR_OK = 0,
			MEC_INTERNAL_ERROR = 0x00000081,
			/// <summary>
			/// Members after ERR_BUSY count up by one, so ERR_UNFOCUS is 0x00010002 and
			/// ERR_CLICKWB_NO_RAW_SHOOTED is 0x0001000D. Inserting a member shifts every later
			/// value.
			/// </summary>
			ERR_BUSY = 0x00010001,
			ERR_UNFOCUS,
			ERR_RELEASE_FAILED,
			ERR_WRITE_FAILED,
			ERR_DIVIDE_FILE,
			ERR_ENCRYPTED_IMAGE,
			ERR_BRACKET_MODE,
			ERR_BULB_MODE,
			ERR_MIRRORUP_MODE,
			ERR_ONETOUCH_RAW,
			ERR_TRANSFERRING_IMAGE,
			ERR_CLICKWB_IMAGE_MODE,
			ERR_CLICKWB_NO_RAW_SHOOTED,
		}

		/// <summary>
		/// アプリケーションの問い合わせ識別子
		/// </summary>
		public enum AppQuestion : uint
		{
			Q_EXISTFILE = 0,
		}

		private const string Caption = "EOS Utility";

		/// <summary>
		/// エラー識別子のメッセージを返す（ERR_OK と表示しないコードは null）
		/// </summary>
		private static string GetErrorMessage(AppError id)
		{
			string message = null;
			// MEC_INTERNAL_ERROR has no case either, so like ERR_OK it yields null and is never
			// shown through this class.
			switch (id)
			{
				case AppError.ERR_BUSY: message = StringTable.MSG_TS_ERR_BUSY; break;
				case AppError.ERR_UNFOCUS: message = StringTable.MSG_TS_ERR_UNFOCUS; break;
				case AppError.ERR_RELEASE_FAILED: message = StringTable.MSG_TS_ERR_RELEASE_FAILED; break;
				case AppError.ERR_WRITE_FAILED: message = StringTable.MSG_TS_ERR_WRITE_FAILED; break;
				case AppError.ERR_DIVIDE_FILE: message = StringTable.MSG_TS_ERR_DIVIDE_FILE; break;
				case AppError.ERR_ENCRYPTED_IMAGE: message = StringTable.MSG_TS_ERR_ENCRYPTED_IMAGE; break;
				case AppError.ERR_BRACKET_MODE: message = StringTable.MSG_TS_ERR_BRACKET_MODE; break;
				case AppError.ERR_BULB_MODE: message = StringTable.MSG_TS_ERR_BULB_MODE; break;
				case AppError.ERR_MIRRORUP_MODE: message = StringTable.MSG_TS_ERR_MIRRORUP_MODE; break;
				case AppError.ERR_ONETOUCH_RAW: message = StringTable.MSG_TS_ERR_ONETOUCH_RAW; break;
				case AppError.ERR_TRANSFERRING_IMAGE: message = StringTable.MSG_TS_ERR_TRANSFERRING_IMAGE; break;
				case AppError.ERR_CLICKWB_IMAGE_MODE: message = StringTable.MSG_TS_ERR_CLICKWB_IMAGE_MODE; break;
				case AppError.ERR_CLICKWB_NO_RAW_SHOOTED: message = StringTable.MSG_TS_ERR_CLICKWB_NO_RAW_SHOOTED; break;
			}
			// The table stores line breaks as the two characters backslash and n. They become real
			// newlines only here, after the lookup.
			return (message == null) ? null : message.Replace("\\n", "\n");
		}

		/// <summary>
		/// エラーメッセージを表示する
		/// </summary>
		public static void ShowAppErrorMessage(AppError id)
		{
			ShowAppErrorMessageEx(null, id);
		}

		/// <summary>
		/// 親ウィンドウを指定してエラーメッセージを表示する
		/// </summary>
		public static void ShowAppErrorMessageEx(IWin32Window owner, AppError id)
		{
			string message = GetErrorMessage(id);
			if (message == null)
				return;
			// A null owner, which ShowAppErrorMessage always passes, shows the box without a
			// parent window.
			MessageBox.Show(owner, message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// 問い合わせメッセージを表示する。 The argument fills the message's place holder.
		/// </summary>
		public static DialogResult ShowAppQuestionMessage(AppQuestion id, string arg)
		{
			switch (id)
			{
				case AppQuestion.Q_EXISTFILE:
					// Escapes are replaced before formatting, so a backslash-n inside arg stays as
					// typed. This box has no owner and returns Yes or No.
					return MessageBox.Show(string.Format(StringTable.MSG_TS_EXISTFILE.Replace("\\n", "\n"), arg),
						StringTable.MSG_TS_EXISTFILE_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}
			// Any identifier without a case returns None, which is neither Yes nor No.
			return DialogResult.None;
		}
	}
}
