using MELRITOR;

namespace TaldeRia
{
    /// <summary>
    /// Starts and ends the security card library for the whole application.
    /// </summary>
    static class LibraryCom
    {
        public static uint InitializeLibrary()
        {
            return EDSDK.EdsSecInitialize();
        }

        public static uint TerminateLibrary()
        {
            return EDSDK.EdsSecTerminate();
        }
    }
}
