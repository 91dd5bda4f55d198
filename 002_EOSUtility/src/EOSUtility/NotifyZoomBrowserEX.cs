using System;

namespace EOSUtility
{
	/// <summary>
	/// Link to the linked viewer (ZoomBrowser EX), which reads the task files that
	/// XmlForZoomBrowserEX writes into its XML folder.
	/// </summary>
	public class NotifyZoomBrowserEX
	{
		/// <summary>
		/// True while the viewer is connected; it then is the linked application.
		/// </summary>
		public static bool ConnectFlag;

		/// <summary>
		/// Asks the viewer to show its action selection: a task file with the action element.
		/// </summary>
		public static void ActionDialog(IntPtr owner)
		{
			XmlForZoomBrowserEX xml = new XmlForZoomBrowserEX();
			xml.NotifyAction = true;
			xml.Save();
		}
	}
}
