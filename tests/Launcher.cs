/*
 * Runs the launcher under mono from a temporary copy that holds only the launcher, its config and
 * libwinapi.so. With no target beside it, the launcher must exit with 0. With an executable shell
 * script named as the target beside it, the marker file the script creates in its own folder shows
 * that the target was started.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class LauncherTests
{
    // Runs the launcher as a user would, from a copy of the output folder.
    static string CopyLauncher()
    {
        string bin = Path.GetDirectoryName(typeof(LauncherTests).Assembly.Location);
        string dir = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        foreach (string name in new[] { "EULauncher.exe", "EULauncher.exe.config", "libwinapi.so" })
            File.Copy(Path.Combine(bin, name), Path.Combine(dir, name));
        return dir;
    }

    static int Run(string dir)
    {
        var info = new ProcessStartInfo("mono", "EULauncher.exe") { WorkingDirectory = dir, UseShellExecute = false };
        using (Process p = Process.Start(info))
        {
            // A launcher that has not exited within 60 seconds fails the test.
            Assert.True(p.WaitForExit(60000));
            return p.ExitCode;
        }
    }

    [Fact]
    public void ReturnsWithoutStartingWhenTargetMissing()
    {
        Assert.Equal(0, Run(CopyLauncher()));
    }

    [Fact]
    public void StartsTargetFromOwnFolder()
    {
        string dir = CopyLauncher();
        string target = Path.Combine(dir, "EOS Utility.exe");
        File.WriteAllText(target, "#!/bin/sh\ntouch \"$(dirname \"$0\")/started\"\n");
        Process.Start("chmod", "+x \"" + target + "\"").WaitForExit();
        Assert.Equal(0, Run(dir));
        // The target runs on its own after the launcher returns, so the marker is polled up to 100
        // times at 100 ms, about 10 seconds.
        for (int i = 0; i < 100 && !File.Exists(Path.Combine(dir, "started")); i++)
            System.Threading.Thread.Sleep(100);
        Assert.True(File.Exists(Path.Combine(dir, "started")));
    }
}
