using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

// The resources of EOS Utility are compiled by the build from the .resx beside each class.
// Mono's Windows Forms can't be used from two threads at once: the tests that make windows share
// one collection, which runs one test at a time.
[Collection("TaldeRia")]
public class ResourcesTests
{
    static readonly Assembly Eos = Assembly.Load("EOS Utility");

    // Every resource class resolves its base name, and every entry it reads is there.
    [Fact]
    public void EveryResourceClassFindsEveryEntry()
    {
        var missing = new List<string>();
        foreach (Type type in Eos.GetTypes())
        {
            PropertyInfo manager = type.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            if (manager == null || manager.PropertyType != typeof(ResourceManager))
                continue;
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (p.PropertyType == typeof(ResourceManager) || p.PropertyType == typeof(System.Globalization.CultureInfo))
                    continue;
                try
                {
                    if (p.GetValue(null) == null)
                        missing.Add(type.Name + "." + p.Name);
                }
                catch (TargetInvocationException e)
                {
                    missing.Add(type.Name + "." + p.Name + ": " + e.InnerException.GetType().Name);
                }
            }
        }
        Assert.True(missing.Count == 0, string.Join("\n", missing));
    }

    // Every form and control of EOS Utility in the build is created: InitializeComponent finds its
    // resources, and every control they lay out gets a place inside its parent.
    [Fact]
    public void EveryFormAndControlIsCreatedAndLaidOut()
    {
        var faults = new List<string>();
        // On a thread of its own, so that nothing the controls leave (timers, a synchronization
        // context) reaches the next test's message loop.
        var thread = new System.Threading.Thread(() => CreateAll(faults));
        thread.SetApartmentState(System.Threading.ApartmentState.STA);
        thread.Start();
        thread.Join();
        Assert.True(faults.Count == 0, string.Join("\n", faults));
    }

    static void CreateAll(List<string> faults)
    {
        foreach (Type type in Eos.GetTypes().Where(t => typeof(Control).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters))
        {
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor == null)
                continue;
            Control control;
            try
            {
                control = (Control)ctor.Invoke(null);
            }
            catch (TargetInvocationException e)
            {
                // A fault of the resources shows in InitializeComponent; a constructor may also
                // need what a test host lacks (an entry assembly, a camera), which is not this job.
                if (e.InnerException is MissingManifestResourceException || e.InnerException.StackTrace.Contains("InitializeComponent"))
                    faults.Add(type.Name + ": " + e.InnerException);
                continue;
            }
            // The layout of a form whose resources hold it.
            if (Eos.GetManifestResourceInfo(type.FullName + ".resources") != null)
                foreach (Control child in Descendants(control))
                {
                    // A tab control sizes its pages when it lays them out; until then the page's
                    // area is the tab control's display rectangle.
                    Size area = child.Parent is TabPage ? child.Parent.Parent.DisplayRectangle.Size : child.Parent.ClientSize;
                    if (child.Name != "" && (child.Width <= 0 || child.Height <= 0 || child.Right > area.Width || child.Bottom > area.Height))
                        faults.Add(type.Name + "." + child.Name + " at " + child.Bounds + " outside " + area);
                }
            control.Dispose();
        }
    }

    static IEnumerable<Control> Descendants(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            if (!(parent is TabControl))
                yield return child;
            foreach (Control c in Descendants(child))
                yield return c;
        }
    }
}
