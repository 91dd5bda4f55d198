using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EDSDKLib;
using EOSUtility;
using Xunit;

// Live view from the remote shooting window of EOS Utility on the stand-in camera (K250), with
// the live view/movie function dialog on the way.
[Collection("camera")]
public class LiveViewTests
{
    static void Until(Func<bool> done)
    {
        Downloads.Until("the condition", done);
    }

    static Control Find(Form window, string name)
    {
        return StartTests.Find(window, name);
    }

    static App RemoteShooting()
    {
        App app = StartTests.StartedWithoutLiveView();
        ((Button)Find(app.MainMenu, "btnCapture")).PerformClick();
        return app;
    }

    // Presses the live view button and waits for the window to show the camera's frames.
    static FitView Open(App app, Action<Form> answer = null)
    {
        Button button = (Button)Find(app.CaptureView, "btnLiveView");
        Until(() => button.Enabled);
        StartTests.ClickAnswering(button, answer ?? (f => { }));
        Until(() => Application.OpenForms.OfType<FitView>().Any(f => f.Visible));
        FitView view = Application.OpenForms.OfType<FitView>().Single(f => f.Visible);
        PictureBox picture = (PictureBox)Find(view, "pictureBox");
        Until(() => picture.Image != null);
        Image first = picture.Image;
        Until(() => picture.Image != first);
        return view;
    }

    static void Close(App app, FitView view)
    {
        view.Close();
        // The live view button starts nothing until the ended live view's adopter is let go.
        Until(() => (app.CameraController.CameraModel.EvfOutputDevice & EDSDK.EvfOutputDevice_PC) == 0
                    && Downloads.Field<object>(app.CaptureView, "lvAdopter") == null);
    }

    // Picks the radio button of the live view/movie function dialog, then OK, once; a disabled
    // one can't be picked, and the dialog is closed without a change.
    static Action<Form> Choosing(string radio)
    {
        return dialog =>
        {
            if (dialog is LiveViewMovieFuncSettingEx && dialog.DialogResult == DialogResult.None)
            {
                Control choice = Find(dialog, radio);
                if (choice.Enabled)
                    Downloads.Click(choice);
                Downloads.Click(Find(dialog, "buttonOK"));
            }
        };
    }

    [Fact]
    public void WithLiveViewDisabledOnTheCameraStillsOnlyOpensLiveView()
    {
        StartTests.OnFreshCard((card, saveFolder) =>
        {
            App app = RemoteShooting();
            CameraModel model = app.CameraController.CameraModel;
            // The camera's own menu disables live view.
            Assert.Equal(EDSDK.EDS_ERR_OK, app.CameraController.actionPerformedSync("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Evf_Mode, 0, 4, 0u)));
            Until(() => model.EvfMode == 0);

            Close(app, Open(app, Choosing("radioStillsOnly")));
            Assert.Equal(EDSDK.Evf_Mode_StillsOnly, model.EvfMode);
            app.MainMenu.Close();
        });
    }

    // Draws the live view window's brightness graph on black; the pixels it drew.
    static int Graph(FitView view)
    {
        Control graph = Find(view, "pictHistoY");
        using (Bitmap bitmap = new Bitmap(graph.Width, graph.Height))
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Black);
                typeof(Control).GetMethod("OnPaint", StartTests.Flags).Invoke(graph, new object[] { new PaintEventArgs(g, graph.ClientRectangle) });
            }
            return Enumerable.Range(0, bitmap.Width * bitmap.Height).Count(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).ToArgb() != Color.Black.ToArgb());
        }
    }

    static void ExposureSimulation(App app, string radio)
    {
        LiveViewMovieDialog(app, Choosing(radio));
    }

    // The setting menu's live view/movie function: the dialog opens once the camera's UI is
    // locked, and is answered.
    static void LiveViewMovieDialog(App app, Action<Form> answer)
    {
        StartTests.ShowTab(app, "tabPageSetting");
        Control menu = Find(app.CaptureView, "settingMenu");
        Until(() => menu.Visible && menu.Controls.Cast<Control>().Any(c => SettingMenu.MenuList.LiveViewMovie.Equals(c.Tag)));
        bool answered = false;
        Action<Form> answering = f => { answered |= f is LiveViewMovieFuncSettingEx; answer(f); };
        // With the movie switch on, the dialog opens at once, without waiting for the camera.
        StartTests.ClickAnswering(menu.Controls.Cast<Control>().Single(c => SettingMenu.MenuList.LiveViewMovie.Equals(c.Tag)), answering);
        Downloads.Until("the dialog answered", () => answered && !Application.OpenForms.OfType<LiveViewMovieFuncSettingEx>().Any(), answering);
    }

    // With the movie switch on, the dialog lists the camera's movie size, which the camera
    // describes no others of; picking it and OK keep the program's windows open.
    [Fact]
    public void InMovieModeTheMovieSizeShownIsPicked()
    {
        StartTests.OnFreshCard((card, saveFolder) =>
        {
            App app = RemoteShooting();
            CameraModel model = app.CameraController.CameraModel;
            Control movie = Find(app.CaptureView, "btnPCMovie");
            Until(() => movie.Enabled);
            Downloads.Click(movie);
            Until(() => model.MovieSwStatus == EDSDK.MovieSw_ON && Application.OpenForms.OfType<FitView>().Any(f => f.Visible));
            LiveViewMovieDialog(app, dialog =>
            {
                if (dialog is LiveViewMovieFuncSettingEx && dialog.DialogResult == DialogResult.None)
                {
                    ComboBox size = (ComboBox)Find(dialog, "comboMovieSize");
                    size.SelectedIndex = 0;
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", StartTests.Flags).Invoke(size, new object[] { EventArgs.Empty });
                    Downloads.Click(Find(dialog, "buttonOK"));
                }
            });
            Assert.True(app.CaptureView.Visible);
            Application.OpenForms.OfType<FitView>().Single().Close();
            Until(() => model.MovieSwStatus != EDSDK.MovieSw_ON);
            app.MainMenu.Close();
        });
    }

    [Fact]
    public void ExposureSimulationOnShowsTheLiveViewHistogramAndOffHidesIt()
    {
        StartTests.OnFreshCard((card, saveFolder) =>
        {
            App app = RemoteShooting();
            FitView view = Open(app);
            Control tab = Find(view, "tabHisto");
            try
            {
                ExposureSimulation(app, "radioExpSimEnable");
                Until(() => tab.Visible);
                Assert.NotEqual(0, Graph(view));

                // Live view closed and opened again keeps the histogram.
                Close(app, view);
                view = Open(app);
                tab = Find(view, "tabHisto");
                Assert.True(tab.Visible);
                Assert.NotEqual(0, Graph(view));

                ExposureSimulation(app, "radioExpSimDisable");
                Until(() => !tab.Visible);
                Close(app, view);
            }
            finally
            {
                // The camera keeps its settings for the next test.
                app.CameraController.actionPerformedSync("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Evf_ViewType, 0, 4, 0u));
            }
            app.MainMenu.Close();
        });
    }
}
