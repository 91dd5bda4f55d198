/*
 * Calls the non-public static methods of RAPIAutoPlay.Program by reflection and checks what they
 * write under the local machine's device class keys. Main is checked only for the code it returns
 * on this system.
 */
using System;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

public class AutoPlayTests
{
    /// <summary>
    /// With throwOnError true, a missing assembly or type fails every test when the class loads,
    /// rather than surfacing later as a null.
    /// </summary>
    static readonly Type Program = Type.GetType("RAPIAutoPlay.Program, RAPIAutoPlay", true);
    const string Class = @"SYSTEM\CurrentControlSet\Control\Class\";

    static object Call(string method, params object[] args)
    {
        return Program.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
    }

    [Fact]
    public void MainRefusesSystemsOtherThanVistaAnd7()
    {
        // Mono reports Unix, so the OS check answers "not supported" before the arguments are read.
        Assert.Equal(7, Call("Main", (object)new[] { "port", "{app}", "1" }));
        Assert.Equal(7, Call("Main", (object)new string[0]));
    }

    [Fact]
    public void SetAndDeleteHandlerUnderEventsKey()
    {
        // A fresh key name for each run keeps the tests apart. Only Events is created here, so the
        // Connected key read below must come from setAutoPlayHandler.
        string port = "port-" + Guid.NewGuid().ToString("N");
        using (Registry.LocalMachine.CreateSubKey(Class + port + @"\Events")) { }
        try
        {
            Assert.True((bool)Call("setAutoPlayHandler", port, "{app}"));
            using (RegistryKey connected = Registry.LocalMachine.OpenSubKey(Class + port + @"\Events\Connected"))
            {
                Assert.Equal("{app}", connected.GetValue("DefaultHandler"));
                Assert.Equal("{A28BBADE-64B6-11d2-A231-00C04FA31809}", connected.GetValue("GUID"));
                Assert.Contains("{app}", connected.GetSubKeyNames());
            }

            Assert.True((bool)Call("deleteAutoPlayHandler", port, "{app}"));
            using (RegistryKey connected = Registry.LocalMachine.OpenSubKey(Class + port + @"\Events\Connected"))
            {
                Assert.Equal("*", connected.GetValue("DefaultHandler"));
                Assert.DoesNotContain("{app}", connected.GetSubKeyNames());
            }
        }
        finally
        {
            // This runs even when an assertion fails, and false means no error is raised if the
            // key is already gone.
            Registry.LocalMachine.DeleteSubKeyTree(Class + port, false);
        }
    }

    [Fact]
    public void MissingEventsKeyFailsBothPaths()
    {
        string port = "port-" + Guid.NewGuid().ToString("N");
        Assert.False((bool)Call("setAutoPlayHandler", port, "{app}"));
        Assert.False((bool)Call("deleteAutoPlayHandler", port, "{app}"));
    }
}
