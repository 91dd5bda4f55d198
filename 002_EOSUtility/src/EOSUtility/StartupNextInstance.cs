/*
 * Receives a later launch's command line through WM_COPYDATA on a native window and raises
 * StartupNextInst with it. A message is taken only when dwData equals NOTIFY_STARTUP_NEXT_INSTANCE
 * and cbData is positive; its data is read as an ANSI string and split on '\n' into arguments.
 * Every message, handled or not, is then passed on to NativeWindow.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.ObjectModel;

namespace EOSUtility
{
    public class StartupNextInstanceEventArgs : EventArgs
    {
        ReadOnlyCollection<string> commandLine;

        public StartupNextInstanceEventArgs(System.Collections.ObjectModel.ReadOnlyCollection<string> args)
        {
            commandLine = args;
        }
        public ReadOnlyCollection<string> CommandLine
        {
            get { return commandLine; }
        }
    }

    class StartupNextInstance :NativeWindow
    {
        public event StartupNextInstanceEventHandler StartupNextInst;


        public static IntPtr NOTIFY_STARTUP_NEXT_INSTANCE = new IntPtr(33009);

        private const int WM_COPYDATA = 0x004A;
        private const int WM_DESTROY = 0x0002;


        public StartupNextInstance() { }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {
                COPYDATASTRUCT cds = new COPYDATASTRUCT();
                cds = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));

                if ((IntPtr)cds.dwData == NOTIFY_STARTUP_NEXT_INSTANCE && cds.cbData > 0)
                {
                    // Reads up to the first null byte; cbData is only checked to be positive, not
                    // used as a length.
                    String str = Marshal.PtrToStringAnsi(cds.lpData);
                    string[] statAry = str.Split('\n');

                    if (this.StartupNextInst != null)
                    {
                        StartupNextInst(this, new StartupNextInstanceEventArgs(new ReadOnlyCollection<string>(statAry)));
                    }
                }
            }
            else if (m.Msg==WM_DESTROY)
            {
                this.OnHandleChange();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Field order and types follow the Win32 COPYDATASTRUCT, so PtrToStructure can read the
        /// sender's block.
        /// </summary>
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }
    }
}
