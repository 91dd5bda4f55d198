using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility;
using Xunit;

// EOS Utility started on the stand-in camera presenting another model (EDSDK_MODEL): the
// remote shooting window's setting tabs that the model offers.
[Collection("camera")]
public class CameraModelsTests
{
    const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

    // Starts the program on the model and opens remote shooting from the main window.
    static App CaptureOn(string model)
    {
        Environment.SetEnvironmentVariable("EDSDK_MODEL", model);
        App app = new App();
        try
        {
            Assert.True(app.Start(new string[0]));
        }
        finally
        {
            Environment.SetEnvironmentVariable("EDSDK_MODEL", null);
        }
        ((Button)Find(app.MainMenu, "btnCapture")).PerformClick();
        Assert.True(app.CaptureView.Visible);
        return app;
    }

    static Control Find(Control window, string name)
    {
        return window.Controls.Find(name, true).Single();
    }

    // Runs the message loop until the condition holds; a timer answers the modal dialogs on the way.
    static void Until(Func<bool> done, Action<Form> answer = null)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        using (Timer timer = new Timer { Interval = 50 })
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    if (answer != null) answer(f);
            };
            timer.Start();
            while (!done() && DateTime.Now < end)
                Application.DoEvents();
        }
        Assert.True(done());
    }

    // Clicks the item of a setting menu that opens the given page.
    static void Choose(Control menu, object item)
    {
        Control entry = menu.Controls.Cast<Control>().Single(c => item.Equals(c.Tag));
        entry.GetType().GetMethod("OnClick", Flags).Invoke(entry, new object[] { EventArgs.Empty });
    }

    static uint JpegQuality(CameraModel model, int size)
    {
        model.DownloadProperty(EDSDK.PropID_JpegQuality, size);
        return (uint)model.getProperty(EDSDK.PropID_JpegQuality, size);
    }

    [Fact]
    public void JpegQualityOfLargeAndSmallReachesTheCameraAndShowsOnReopening()
    {
        App app = CaptureOn("0x80000169");
        CameraModel model = app.CameraController.CameraModel;
        Control shooting = Find(app.CaptureView, "shootingMenu");
        Until(() => shooting.Controls.Cast<Control>().Any(c => ShootingMenu.MenuList.JpegQuality.Equals(c.Tag)));
        Choose(shooting, ShootingMenu.MenuList.JpegQuality);
        Control large = Find(app.CaptureView, "jpegLarge"), small = Find(app.CaptureView, "jpegSmall");
        MethodInfo key = typeof(JpegQualityPicker).GetMethod("ProcessDialogKey", Flags);
        key.Invoke(large, new object[] { Keys.Left });
        key.Invoke(small, new object[] { Keys.Right });
        Until(() => JpegQuality(model, 0) == 7 && JpegQuality(model, 2) == 9);
        app.MainMenu.Close();

        app = CaptureOn("0x80000169");
        Choose(Find(app.CaptureView, "shootingMenu"), ShootingMenu.MenuList.JpegQuality);
        Until(() => ((JpegQualityPicker)Find(app.CaptureView, "jpegLarge")).Value == 7 && ((JpegQualityPicker)Find(app.CaptureView, "jpegSmall")).Value == 9);
        app.MainMenu.Close();
    }
}
