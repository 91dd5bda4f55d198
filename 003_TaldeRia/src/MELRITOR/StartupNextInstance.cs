/*
 * Receives text sent by another window through WM_COPYDATA and raises StartupNextInst with it
 * split into lines. Only messages whose dwData tag equals NOTIFY_STARTUP_NEXT_INSTANCE and whose
 * payload is non-empty are used; the text is read as ANSI and wrapped in
 * StartupNextInstanceEventArgs.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MELRITOR
{

    /// <summary>
    /// Provides data for StartupNextInstance event.
    /// </summary>
    public class StartupNextInstanceEventArgs : EventArgs
    {
        ReadOnlyCollection<String> commandLine;

        public StartupNextInstanceEventArgs(ReadOnlyCollection<String> args)
        {
            this.commandLine = args;
        }

        /// <summary>
        /// Gets the command line for the next instance.
        /// </summary>
        public ReadOnlyCollection<String> CommandLine
        {
            get
            {
                return this.commandLine;
            }
        }
    }

    internal class StartupNextInstance : NativeWindow
    {
        public static IntPtr NOTIFY_STARTUP_NEXT_INSTANCE
                                    = (IntPtr)0x80F1;
        private const int WM_COPYDATA = 0x4A;
        private const int WM_DESTROY = 0x0002;

        public event StartupNextInstanceEventHandler StartupNextInst;

        /// <summary>
        /// Mirrors the Win32 COPYDATASTRUCT layout so LParam can be marshalled into it; the field
        /// order must match.
        /// </summary>
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        public StartupNextInstance()
        {
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {

                COPYDATASTRUCT data = new COPYDATASTRUCT();
                data = (COPYDATASTRUCT)Marshal.PtrToStructure(
                                     m.LParam, typeof(COPYDATASTRUCT));

                // Messages with another tag or an empty payload are not raised as events but still
                // reach base.WndProc.
                if (data.dwData == NOTIFY_STARTUP_NEXT_INSTANCE
                            && data.cbData > 0)
                {
                    // Reads up to the first null byte, so the sender must null-terminate the text;
                    // cbData is not used as a length.
                    string rawString =
                           Marshal.PtrToStringAnsi(data.lpData);

                    // For example "a\nb" yields two arguments, and a trailing newline adds an
                    // empty one.
                    ReadOnlyCollection<string> args = new
                        ReadOnlyCollection<string>(rawString.Split('\n'));

                    if (StartupNextInst != null)
                    {
                        this.StartupNextInst(this,
                                new StartupNextInstanceEventArgs(args));
                    }

                }
            }
            else if (m.Msg == WM_DESTROY)
            {
                OnHandleChange();
            }
            base.WndProc(ref m);
        }
    }
}
