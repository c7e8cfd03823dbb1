using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Forms;
using Obsalin.Shared.Models.Entities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs each test on one thread with a WinForms message loop, as the host's UI thread: Mono's
/// WinForms posts awaited continuations to the first thread that made a control.
/// </summary>
static class Ui
{
    private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

    static Ui()
    {
        var thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            foreach (var action in Work.GetConsumingEnumerable()) action();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action body)
    {
        Exception error = null;
        using (var done = new ManualResetEventSlim())
        {
            Work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                done.Set();
            });
            done.Wait();
        }
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    /// <summary>Pumps messages until the condition holds, failing after ten seconds.</summary>
    public static void Until(Func<bool> condition)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    public static string Page(string name)
    {
        return new Uri(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pages", name)).AbsoluteUri;
    }

    public static void Pump(int milliseconds)
    {
        var watch = Stopwatch.StartNew();
        Until(() => watch.ElapsedMilliseconds >= milliseconds);
    }

    private static readonly Random Ids = new Random();

    public static Account NewAccount()
    {
        return new Account { Id = Ids.Next(), Code = "T", Name = "Test list", FromUri = Page("list1.html"), TenantId = Ids.Next() };
    }

    /// <summary>The plug-in as the host builds it, its waits at 0, its frame shown and its form loaded.</summary>
    public static AppPlugin Plugin(Account account = null, Action<AppSession> prepare = null)
    {
        var plugin = new AppPlugin(account ?? NewAccount(), null);
        var cfg = Session(plugin).Cfg;
        cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
        prepare?.Invoke(Session(plugin));
        plugin.PluginForm().Show();
        Until(() => Field<AxBrowser>(plugin.FrmPlugin, "Browser") != null);
        return plugin;
    }

    public static AppSession Session(AppPlugin plugin)
    {
        return Field<AppSession>(plugin.FrmPlugin, "Session");
    }

    /// <summary>Starts a run of at most limit leads and waits for its end.</summary>
    public static void Collect(AppPlugin plugin, int limit)
    {
        Field<TextBox>(plugin.FrmPlugin, "LimitResults").Text = limit.ToString();
        plugin.Start().Wait();
        Until(() => !Session(plugin).IsProcessing);
    }

    /// <summary>Once a dialog of type T shows (inside the modal loop that open starts), lets act work it.</summary>
    public static void WithDialog<T>(Action open, Action<T> act) where T : Form
    {
        EventHandler idle = null;
        idle = (s, e) =>
        {
            var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (dialog == null) return;
            Application.Idle -= idle;
            act(dialog);
        };
        Application.Idle += idle;
        open();
    }

    public static object Call(object owner, string method, params object[] args)
    {
        return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
    }

    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }
}
