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
    }
}
