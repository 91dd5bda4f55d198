using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using TaldeRia;
using Xunit;

// Runs TaldeRia from its Main on the test thread against the stand-in card reader, and plays a
// script on its windows as a user would: each step waits until its window is the one in front,
// then types, clicks or answers a message box.
sealed class TaldeRiaRun
{
    public const string Admin = "admin", AdminPass = "password1";
    public readonly string CardDir;
    public readonly List<string> Messages = new List<string>();
    readonly Queue<KeyValuePair<Func<Form>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form>, Action<Form>>>();

    // An empty card folder with the given card in the reader.
    public TaldeRiaRun(uint serial = 1001)
    {
        CardDir = Path.Combine(Path.GetTempPath(), "taldeRia-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(CardDir);
        Insert(serial);
    }

    public TaldeRiaRun Insert(uint serial)
    {
        File.WriteAllText(Path.Combine(CardDir, "reader"), serial + "\n");
        return this;
    }

    // Writes an active card, in the stand-in reader's card file, holding the administrator and the
    // given extra lines.
    public void ActiveCard(string extra = "", uint serial = 1001)
    {
        File.WriteAllText(Path.Combine(CardDir, serial + ".card"), "id 7\nuser 1\t" + Admin + "\t" + AdminPass + "\n" + extra);
    }

    public TaldeRiaRun On<T>(Action<T> act) where T : Form
    {
        steps.Enqueue(new KeyValuePair<Func<Form>, Action<Form>>(() => Front(f => f is T), f => act((T)f)));
        return this;
    }

    // Answers the next message box and keeps its text.
    public TaldeRiaRun Answer(DialogResult answer)
    {
        steps.Enqueue(new KeyValuePair<Func<Form>, Action<Form>>(() => Front(IsMessageBox), f =>
        {
            Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
            f.DialogResult = answer;
        }));
        return this;
    }

    // Waits for the progress dialog and keeps its title and text.
    public TaldeRiaRun Progress()
    {
        return On<ProgressDlg>(d => Messages.Add(d.Text + ": " + d.RWString));
    }

    // Logs on as the administrator and waits for the main menu.
    public TaldeRiaRun LogOn(string user = Admin, string pass = AdminPass)
    {
        return On<UserAuthDlg>(d => { Type(d, "UserAuthTextBox1", user); Type(d, "UserAuthTextBox2", pass); Click(d, "UserAuthOK"); });
    }

    // Quits from the main menu.
    public TaldeRiaRun Quit()
    {
        return On<OSKMenuDlg>(d => Click(d, "OSKUtilExit")).Answer(DialogResult.Yes);
    }

    // Every run of the program is on this one thread, as it would be in its own process.
    static readonly BlockingCollection<Action> uiWork = StartUiThread();

    static BlockingCollection<Action> StartUiThread()
    {
        var work = new BlockingCollection<Action>();
        var thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return work;
    }

    // Runs the program until it ends; fails if it does not end within the time or steps are left.
    public void Run(int seconds = 60)
    {
        Exception error = null;
        var done = new ManualResetEventSlim();
        uiWork.Add(() =>
        {
            try { RunHere(seconds); }
            catch (Exception e) { error = e; }
            finally { done.Set(); }
        });
        Assert.True(done.Wait(TimeSpan.FromSeconds(seconds + 30)), "the program hung");
        if (error != null)
        {
            ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
        }
    }

    void RunHere(int seconds)
    {
        Environment.SetEnvironmentVariable("EDS_SECURITY_CARD_DIR", CardDir);
        DateTime end = DateTime.Now.AddSeconds(seconds);
        bool late = false, acting = false;
        var seen = new HashSet<Form>();
        var timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            seen.UnionWith(Application.OpenForms.Cast<Form>());
            if (!late && DateTime.Now > end)
            {
                late = true;
                // Posted: closing may ask a question, which this timer answers only once its
                // tick has returned.
                SynchronizationContext.Current.Post(_ => Application.Exit(), null);
            }
            Form box = Front(IsMessageBox);
            if (late && box != null)
            {
                box.DialogResult = DialogResult.Yes;
            }
            if (late || acting || steps.Count == 0 || Closing())
            {
                return;
            }
            var step = steps.Peek();
            Form form = step.Key();
            if (form != null)
            {
                // Acts after the tick, from the message loop: a timer does not tick again while its
                // handler runs, and the act may open a modal dialog.
                steps.Dequeue();
                acting = true;
                form.BeginInvoke((Action)(() => { acting = false; step.Value(form); }));
            }
        };
        timer.Start();
        typeof(WizardStartDlg).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        timer.Dispose();
        // The program's windows would otherwise stay into the next run, or be finalized later on
        // another thread.
        foreach (Form form in seen.Union(Application.OpenForms.Cast<Form>()).ToList())
        {
            form.Dispose();
        }
        Assert.False(late, "the program did not end in time; steps left: " + steps.Count);
        Assert.Empty(steps);
    }

    // Whether a modal dialog has ended but its ShowDialog, further down this stack, has not
    // returned yet: its owner's code is not done.
    static bool Closing()
    {
        int calls = new System.Diagnostics.StackTrace().GetFrames()
            .Count(f => f.GetMethod().Name == "ShowDialog" && f.GetMethod().GetParameters().Length == 1);
        return calls > Application.OpenForms.Cast<Form>().Count(f => f.Modal);
    }

    static bool IsMessageBox(Form f)
    {
        return f.GetType().Name == "MessageBoxForm";
    }

    // The visible form that matches, if nothing is open above it: message boxes above the
    // progress dialog, above other modal dialogs, above the other windows. A modal dialog is
    // open until its ShowDialog returns.
    static Form Front(Func<Form, bool> match)
    {
        Func<Form, int> rank = f => IsMessageBox(f) ? 3 : f is ProgressDlg ? 2 : f.Modal ? 1 : 0;
        var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible || f.Modal).ToList();
        Form found = open.FirstOrDefault(f => f.Visible && match(f));
        return found != null && !open.Any(f => rank(f) > rank(found)) ? found : null;
    }

    public static T Get<T>(Control form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    public static void Type(Control form, string name, string text)
    {
        Get<TextBox>(form, name).Text = text;
    }

    public static void Click(Control form, string name)
    {
        Get<Button>(form, name).PerformClick();
    }

    public static void Menu(Form form, string name)
    {
        ((ToolStripMenuItem)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
    }

    // The rows of a list view as "column|column|...".
    public static string[] Rows(Control form, string name)
    {
        return Get<ListView>(form, name).Items.Cast<ListViewItem>()
            .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
    }

    public static void Select(Control form, string name, int row)
    {
        ListView list = Get<ListView>(form, name);
        list.Focus();
        list.Items[row].Selected = true;
    }
}
