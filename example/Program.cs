// A short host: loads the plug-in the way the host program does.
// Usage: mono Example.exe <list-page URL> [--start]
using System;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared.Models.Entities;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var account = new Account { Id = 1, Code = "DOMIPORTA", Name = "Domiporta.pl", FromUri = args[0], TenantId = 1 };
        var plugin = new AppPlugin(account, null);
        Console.WriteLine(plugin.Name());
        var form = plugin.PluginForm();
        if (args.Contains("--start")) form.Shown += async (s, e) => await plugin.Start();
        Application.Run(form);
    }
}
