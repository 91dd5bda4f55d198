namespace EOSUtility
{
	/// <summary>
	/// Link to the linked editor (Digital Photo Professional).
	/// </summary>
	public class NotifyDigitalPhotoProfessional
	{
		/// <summary>
		/// The save folder to return to when the editor lets go of it.
		/// </summary>
		public static string BackupSaveFolder;

		public static bool ConnectFlag
		{
			get { return DppInterface.ConnectFlag; }
		}
	}
}
