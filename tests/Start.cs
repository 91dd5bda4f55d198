using System;
using System.Threading;
using System.Windows.Forms;
using EDSDKLib;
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

    // The session is open while the camera answers a command that needs it.
    static uint ReadProperty(CameraController controller)
    {
        return controller.actionPerformedSync("getproperty", new PropertyChangedEventArgs(EDSDK.PropID_Tv, 0));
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
        CameraController controller = app.CameraController;
        Assert.Equal(EDSDK.EDS_ERR_OK, ReadProperty(controller));
        Assert.Equal(controller.CameraModel.DeviceInfo.szDeviceDescription, app.MainMenu.Controls["labelCamera"].Text);

        app.MainMenu.Close();
        Assert.Equal(EDSDK.EDS_ERR_SESSION_NOT_OPEN, ReadProperty(controller));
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
        CameraController controller = app.CameraController;
        Assert.Equal(EDSDK.EDS_ERR_OK, ReadProperty(controller));

        app.ShutDownDelay = true;
        controller.CameraModel.notifyShutDown(EventArgs.Empty);
        Until(() => app.MainMenu.IsDisposed, 40);
        Assert.True(app.MainMenu.Visible);

        app.ShutDownDelay = false;
        Until(() => app.MainMenu.IsDisposed);
        Assert.True(app.MainMenu.IsDisposed);
        Assert.Equal(EDSDK.EDS_ERR_SESSION_NOT_OPEN, ReadProperty(controller));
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
