namespace EOSUtility
{
	/// <summary>
	/// State shared with the linked editor (Digital Photo Professional): whether it is connected,
	/// and the folder that folder watch hands it.
	/// </summary>
	public class DppInterface
	{
		/// <summary>
		/// True while the editor is connected; it then chooses the save folder, so no subfolder
		/// rule applies.
		/// </summary>
		public static bool ConnectFlag;

		/// <summary>
		/// The watched folder, with "*" at its end when its subfolders are watched too; empty
		/// while folder watch is off.
		/// </summary>
		public static string folderWatcherPath = string.Empty;

		/// <summary>
		/// True while shots come to the computer as JPEG only (the RAW of a RAW+JPEG shot stays on
		/// the card), as the save mode item tells it.
		/// </summary>
		public static bool JpegOnlySending;

		public static void setJpegOnlySendingState(bool jpegOnly)
		{
			JpegOnlySending = jpegOnly;
		}

		/// <summary>
		/// Wakes the editor at the start and ends the start of the link (LinkedApplicationController.Load).
		/// The messages the editor understands are not in the code: nothing is sent.
		/// </summary>
		public void WakeupApp() { }

		public void EndInit() { }

		public void Connect(bool connect)
		{
			ConnectFlag = connect;
		}
	}
}
