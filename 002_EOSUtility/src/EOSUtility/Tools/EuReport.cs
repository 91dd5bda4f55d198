/*
 * Sends trace text through a mailslot that each instance opens in its constructor. The tick
 * counters are static, so all instances share them. TraceWithTick stamps each message with time
 * since class load and since the previous tick-stamped message, and every WriteLine overload
 * formats its arguments and routes through it.
 */
using System;

namespace EOSUtility.Tools
{
	class EuReport
	{
		private static int tickBase = System.Environment.TickCount;
		private static int tickCount = System.Environment.TickCount;

        protected Mailslot target;

		public EuReport()
		{
            target = new Mailslot("\\\\.\\mailslot\\EDSDK\\DEBSTR");
		}

		protected static string SetLF (string message)
		{
			string strLF = "";
			// An empty message gets no newline, because LastIndexOf returns -1, which equals
			// Length - 1.
			if ( message.LastIndexOf ('\n') != message.Length - 1 )
			{
				strLF = "\n";
			}
			return message + strLF;
		}

		public void TraceWithTime (string message)
		{
			string strMessage = SetLF (message);
            target.Send(System.DateTime.Now.ToString() + " : " + strMessage);//トレースメッセージ出力
		}

		public void TraceWithTick (string message)
		{
			int tick = 0;
			int current = System.Environment.TickCount;
			// Gap since the previous TraceWithTick call by any instance; current then becomes
			// elapsed time since load, such as "0000001500(20)msec : ".
			tick = current - tickCount;
			tickCount = current;
			current = current - tickBase;
			string fmt = String.Format("{0}({1})msec : ", current.ToString("d10"), tick);
            target.Send(fmt + SetLF(message));
		}

		public void Trace(string message)
		{
            // Unlike the other methods, this sends the text as given, with no newline appended.
            target.Send(message);
		}

		public void WriteLine (string format, object arg0)
		{
			TraceWithTick (String.Format(format, arg0));
		}

		public void WriteLine (string format, object arg0, object arg1)
		{
			TraceWithTick (String.Format(format, arg0, arg1));
		}

		public void WriteLine (string format, object arg0, object arg1, object arg2)
		{
			TraceWithTick (String.Format(format, arg0, arg1, arg2));
		}

		public void WriteLine (string format, object arg0, object arg1, object arg2, object arg3)
		{
			TraceWithTick (String.Format(format, arg0, arg1, arg2, arg3));
		}
	}
}
