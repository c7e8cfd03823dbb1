using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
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

    /// <summary>The plug-in as the host builds it, for a new account on the list page, its frame shown.</summary>
    public static AppPlugin Plugin(string page = "list1.html")
    {
        var account = new Account { Id = Environment.TickCount, Code = "T", Name = "Test list", FromUri = Page(page), TenantId = Environment.TickCount };
        var plugin = new AppPlugin(account, null);
        plugin.PluginForm().Show();
        return plugin;
    }

    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }
}
