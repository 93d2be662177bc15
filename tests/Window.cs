using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Renmemex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test works on its own copy of the sample language, through the main window as the program opens it.
public class Window : IDisposable
{
    /// <summary>
    /// A new folder for each test, ending in a slash, so the paths below can be joined by plain
    /// string concatenation.
    /// </summary>
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "renmemex-" + Guid.NewGuid().ToString("N")) + "/";
    Form1 main;

    static readonly List<Exception> errors = new List<Exception>();

    // An exception in a window's handler fails the test, in place of Mono's closing every window.
    static Window()
    {
        // Windows run on threads of their own, so handlers can add to the list from several
        // threads at once; every access takes the lock.
        Application.ThreadException += (sender, e) => { lock (errors) errors.Add(e.Exception); };
    }

    public Window()
    {
        // The list is static, so errors left by an earlier test are dropped here.
        errors.Clear();
        foreach (string part in new[] { "db", "art" })
        {
            Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, part), folder + part);
        }
        Form1.PATH = folder;
        Form1.language = "latin";
        Toolkit.tb = "default";
        // These statics outlive a test and would otherwise carry windows and flags into the next
        // one.
        Form1.F6 = null;
        Form1.F7 = null;
        Form1.F13 = null;
        Toolkit.FLAG_DB_OPEN = false;
    }

    protected static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
        {
            // The relative path starts with the separator, so this relies on from having no
            // trailing slash.
            Directory.CreateDirectory(to + dir.Substring(from.Length));
        }
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            File.Copy(file, to + file.Substring(from.Length));
        }
    }

    protected Form1 Main
    {
        get
        {
            // Created on first use, so tests that only call Toolkit or PLS never open the main
            // window; DoEvents lets its Load handler run before it is used.
            if (main == null)
            {
                main = new Form1();
                main.Show();
                Application.DoEvents();
            }
            return main;
        }
    }

    protected static T Find<T>(Control window, string name) where T : Control
    {
        // Single throws when the name is missing or matches more than one nested control.
        return (T)window.Controls.Find(name, true).Single();
    }

    protected static void Click(Control window, string name)
    {
        Find<Button>(window, name).PerformClick();
    }

    protected void Menu(string name)
    {
        var setup = (ToolStripMenuItem)Main.MainMenuStrip.Items["setupToolStripMenuItem"];
        setup.DropDownItems[name].PerformClick();
    }

    // Handles this thread's messages until done holds, or fails after a while.
    protected static void Until(Func<bool> done)
    {
        // At most 300 rounds of 30 ms, about 9 seconds.
        for (int i = 0; i < 300 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(30);
        }
        // Checks again so a condition that became true on the last round still passes.
        Assert.True(done());
    }

    // Waits for the window that Form6 last opened to end: Form6 aborts its thread when it opens the next one.
    protected static void Settle()
    {
        Until(() => Form6.windowThread == null || !Form6.windowThread.IsAlive);
    }

    // Runs job on the thread of a window that runs on a thread of its own, once it is shown.
    protected static void On(Func<Form> window, Action<Form> job)
    {
        Until(() => window() != null && window().IsHandleCreated && window().Visible);
        Form form = window();
        // Invoke blocks until job has run and rethrows its exception here, so asserts inside job
        // fail the test.
        form.Invoke(new MethodInvoker(() => job(form)));
    }

    // Answers the next modal window of this thread, such as a message box or a dialog.
    protected static void Answer(Action<Form> answer)
    {
        // The timer must be started before the blocking call that shows the modal window; its
        // ticks run inside that window's message loop.
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += delegate
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
            if (dialog != null)
            {
                // Stops on the first modal window found, so each call answers only one.
                timer.Stop();
                answer(dialog);
            }
        };
        timer.Start();
    }

    // The records of a data file, each split into its fields.
    protected string[][] Records(string file, int size)
    {
        byte[] data = File.ReadAllBytes(folder + "db/latin/" + file);
        // Records have a fixed size and a partial tail is dropped: 2048 bytes at 1024 give two
        // records. The last field keeps the record's padding.
        return Enumerable.Range(0, data.Length / size)
            .Select(i => Encoding.UTF8.GetString(data, i * size, size).Split('\t'))
            .ToArray();
    }

    public void Dispose()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            // BeginInvoke because forms may belong to other threads; a form whose handle is
            // already gone throws, and that is ignored.
            try { form.BeginInvoke(new MethodInvoker(form.Close)); } catch { }
        }
        Settle();
        if (main != null)
        {
            main.Dispose();
        }
        lock (errors)
        {
            // Checked last, so exceptions raised while the windows close fail the test too.
            Assert.Empty(errors);
        }
    }
}
