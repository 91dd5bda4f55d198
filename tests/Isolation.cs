using System;
using System.IO;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

// Each test run keeps the programs' user settings (Mono puts user.config under XDG_DATA_HOME)
// in a folder of its own, so runs side by side do not read each other's half-written files.
static class Isolation
{
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void Init()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "eu-tests-" + Guid.NewGuid().ToString("N")));
        // Mono paints a tab control of a window that an earlier test disposed after its pages are
        // gone, and its own painter throws (.NET does not); with no handler that ends every window
        // of the run, the current test's too. That one is dropped; any other ends them as before.
        System.Windows.Forms.Application.ThreadException += (sender, e) =>
        {
            if (e.Exception is ArgumentOutOfRangeException && e.Exception.StackTrace.Contains("System.Windows.Forms.TabControl.GetTab"))
                return;
            Console.WriteLine(e.Exception);
            System.Windows.Forms.Application.Exit();
        };
    }
}
