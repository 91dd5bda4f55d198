/*
 * Entry point: runs App with the command-line arguments on a single-threaded apartment thread.
 */
using System;

namespace EOSUtility
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            new App().Run(args);
        }
    }
}
