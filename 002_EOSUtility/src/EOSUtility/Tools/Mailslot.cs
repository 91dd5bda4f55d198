/*
 * Sends text messages to an existing Windows mailslot. It opens the mailslot's name as a file
 * through the Win32 CreateFile call and writes the message as ASCII bytes to a stream over the
 * returned handle. The name is stored at construction, and the mailslot is reopened on every send.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace EOSUtility.Tools
{
    class Mailslot
    {
        public const Int16 INVALID_HANDLE_VALUE = -1;
        string mailslotName;

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern SafeFileHandle CreateFile(
            string lpFileName,
            uint dwDesiredAccess,
            uint dwShareMode,
            IntPtr lpSecurityAttributes,
            uint dwCreationDisposition,
            uint dwFlagsAndAttributes,
            IntPtr hTemplateFile);

        public Mailslot(string name)
        {
            this.mailslotName = name;
        }

        public void Send(string message)
        {
            // OpenExisting requires the mailslot to already exist. If it doesn't, the handle is
            // invalid and the message is dropped without any error.
            SafeFileHandle handle = CreateFile(mailslotName, 
                (uint)EFileAccess.GenericWrite, 
                (uint)EFileShare.Read, 
                IntPtr.Zero, 
                (uint)ECreationDisposition.OpenExisting,
                0, 
                IntPtr.Zero);

            if (!handle.IsInvalid)
            {
                FileStream fs = new FileStream(handle, FileAccess.Write);
                try
                {
                    // ASCII encoding replaces each non-ASCII character with '?'.
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(message);
                    fs.Write(bytes, 0, bytes.Length);
                }
                finally
                {
                    // Closing the stream also disposes the handle it wraps, so each Send releases
                    // its handle.
                    fs.Close();
                }
            }
        }
    }
}
