using System;

namespace EOSUtility
{
	/// <summary>
	/// Data the linked editor (Digital Photo Professional) sends back (DataReceivedEventHandler).
	/// </summary>
	public class ReceivedEventFromDPPArgs : EventArgs
	{
	}
}
