/*
 * Event data carrying an unsigned warning code and an optional cause value; the one-argument
 * constructor leaves Cause at zero.
 */
namespace EOSUtility
{
	using System;

	public class WarningEventArgs : EventArgs
	{
		private uint warningCode;
		private uint cause;

		public WarningEventArgs( uint warningCode )
		{
			this.warningCode = warningCode;
		}

		public WarningEventArgs( uint warningCode, uint cause )
		{
			this.warningCode = warningCode;
			this.cause = cause;
		}

		public uint WarningCode
		{
			get
			{
				return warningCode;
			}
		}

		public uint Cause
		{
			get
			{
				return this.cause;
			}
		}
	}
}
