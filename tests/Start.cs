using System;
using System.Threading;
using System.Windows.Forms;
using EOSUtility;
using Xunit;

// The start of EOS Utility through its application object, against the stand-in camera.
[Collection("camera")]
public class StartTests
{
    static void Until(Func<bool> done, int steps = 400)
    {
        for (int i = 0; i < steps && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(25);
        }
    }

    static App Started()
    {
        App app = new App();
        Assert.True(app.Start(new string[0]));
        Assert.Same(app, App.Instance);
        Assert.True(app.MainMenu.Visible);
        return app;
    }

    [Fact]
    public void OpensTheCameraSessionAndTheMainWindowAndQuittingClosesThem()
    {
        App app = Started();
        CameraModel model = app.CameraController.CameraModel;
        Until(() => model.IsSessionOpened);
        Assert.True(model.IsSessionOpened);
        Assert.Equal(model.DeviceInfo.szDeviceDescription, app.MainMenu.Controls["labelCamera"].Text);

        app.MainMenu.Close();
        Assert.False(model.IsSessionOpened);
        Assert.True(app.MainMenu.IsDisposed);
    }

    [Fact]
    public void WithoutACameraTheMainWindowOpensWithTheCameraScreensOff()
    {
        Environment.SetEnvironmentVariable("EDSDK_NO_CAMERA", "1");
        App app;
        try
        {
            app = Started();
        }
        finally
        {
            Environment.SetEnvironmentVariable("EDSDK_NO_CAMERA", null);
        }
        Assert.Null(app.CameraController);
        Assert.Equal("MSG_NOT_FOUND_CAMERA", app.MainMenu.Controls["labelCamera"].Text);
        app.MainMenu.Close();
        Assert.True(app.MainMenu.IsDisposed);
    }

    [Fact]
    public void TheCameraShuttingDownEndsTheProgramOnceShutDownDelayIsCleared()
    {
        App app = Started();
        CameraModel model = app.CameraController.CameraModel;
        Until(() => model.IsSessionOpened);

        app.ShutDownDelay = true;
        model.notifyShutDown(EventArgs.Empty);
        Until(() => app.MainMenu.IsDisposed, 40);
        Assert.True(app.MainMenu.Visible);

        app.ShutDownDelay = false;
        Until(() => app.MainMenu.IsDisposed);
        Assert.True(app.MainMenu.IsDisposed);
        Assert.False(model.IsSessionOpened);
    }

    [Fact]
    public void AScreenEndingTheSessionEndsTheProgram()
    {
        App app = Started();
        app.CameraController.actionPerformed("terminate");
        Until(() => app.MainMenu.IsDisposed);
        Assert.True(app.MainMenu.IsDisposed);
    }
}
