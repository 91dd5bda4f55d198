using System;

namespace TaldeRia
{
    static class Program
    {
        /// <summary>
        /// Starts the card library, then the application, which picks its first window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (LibraryCom.InitializeLibrary() != XMCController.EDS_ERR_OK)
            {
                UMessage.ShowAppErrorMessage(UMessage.AppError.kAppError_LibraryNotInitialized);
                return;
            }
            new AppController().Run(args);
        }
    }
}
