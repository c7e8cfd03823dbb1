/*
 * Tests the collecting run: each builds a plugin through the Ui helpers, may adjust its session's
 * settings first, runs it, then checks the leads in the form's Result control and the session's
 * counters, and ends with plugin.Stop.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Forms;
using Xunit;

public class CollectTests
{
    private static AxScrape Result(AppPlugin plugin) => Ui.Field<AxScrape>(plugin.FrmPlugin, "Result");

    private static string[] Names(AppPlugin plugin) => Result(plugin).Datas.Select(l => l.Name).ToArray();

    [Fact]
    public void StartCollectsLeadsAcrossPagesUntilTheLimit()
    {
        Ui.Run(() =>
        {
            var plugin = Ui.Plugin(prepare: s => { s.Cfg.IsSaveOnlyHasPhone = true; s.Cfg.FilterPhoneInitial = ""; });
            // With a phone required and no initial filter, three leads are kept and one is counted
            // as ignored, and the page counter stands at 2 when the run ends.
            Ui.Collect(plugin, 3);

            Assert.Equal(new[] { "Anna Nowak", "Ewa Zielińska", "Piotr Wiśniewski" }, Names(plugin));
            var lead = Result(plugin).Datas[0];
            Assert.Equal("+48 600 100 200", lead.Phone);
            Assert.Equal("ul. Długa 5, Kraków", lead.Address);
            Assert.Equal(Ui.Page("detail1.html"), lead.Url);
            Assert.Equal(1, Ui.Session(plugin).JmlIgnored);
            Assert.Equal(2, Ui.Session(plugin).Page);
            // Once the run ends, the button shows Start again and the export button is visible.
            Assert.Equal(BaseConfig<CT>.Current.Start, Ui.Field<Button>(plugin.FrmPlugin, "BtnProses").Text);
            Assert.True(Ui.Field<Button>(plugin.FrmPlugin, "BtnExportToExcel").Visible);
            plugin.Stop();
        });
    }

    [Fact]
    public void PhoneInitialsKeepMatchingPhonesAndTheRunEndsOnTheLastPage()
    {
        Ui.Run(() =>
        {
            // Prefixes are split on ';'. Jan Kowalski is kept, while Anna Nowak, whose phone +48
            // 600 100 200 starts with neither +48 5 nor +48 7, is left out.
            var plugin = Ui.Plugin(prepare: s => { s.Cfg.IsSaveOnlyHasPhone = false; s.Cfg.FilterPhoneInitial = "+48 5;+48 7"; });
            Ui.Collect(plugin, 10);

            Assert.Equal(new[] { "Jan Kowalski", "Ewa Zielińska", "Piotr Wiśniewski" }, Names(plugin));
            Assert.Equal(2, Ui.Session(plugin).JmlIgnored);
            plugin.Stop();
        });
    }

    [Fact]
    public void BtnProsesStartsAndStopsARun()
    {
        Ui.Run(() =>
        {
            var plugin = Ui.Plugin();
            var button = Ui.Field<Button>(plugin.FrmPlugin, "BtnProses");
            button.PerformClick();
            Assert.True(Ui.Session(plugin).IsProcessing);
            Assert.Equal(BaseConfig<CT>.Current.Stop, button.Text);

            // The second click stops the run; pumping 300 ms afterwards checks that no lead
            // arrives late.
            button.PerformClick();
            Assert.False(Ui.Session(plugin).IsProcessing);
            Ui.Pump(300);
            Assert.Empty(Result(plugin).Datas);
            Assert.Equal(BaseConfig<CT>.Current.Start, button.Text);
            plugin.Stop();
        });
    }

    [Fact]
    public void ASessionSavedMidRunResumesWithTheTargetsLeft()
    {
        Ui.Run(() =>
        {
            var account = Ui.NewAccount();
            var first = Ui.Plugin(account, s => { s.Cfg.IntervalDetailMin = s.Cfg.IntervalDetailMax = 1; s.Cfg.FilterPhoneInitial = ""; });
            // A 100 ms save timer and the 400 ms pump after the first lead give the first run time
            // to save its session mid-run.
            Ui.Field<System.Timers.Timer>(first.FrmPlugin, "timerSaveSetting").Interval = 100;
            Ui.Field<TextBox>(first.FrmPlugin, "LimitResults").Text = "10";
            first.Start();
            Ui.Until(() => Result(first).Datas.Count == 1);
            Ui.Pump(400);

            // The second plugin for the same account is built while the first still runs, and it
            // is already processing; its final list holds the first run's lead too.
            var second = Ui.Plugin(account);
            Ui.Field<Button>(first.FrmPlugin, "BtnProses").PerformClick();
            first.Stop();
            Assert.True(Ui.Session(second).IsProcessing);
            Ui.Until(() => !Ui.Session(second).IsProcessing);

            Assert.Equal(new[] { "Anna Nowak", "Jan Kowalski", "Ewa Zielińska", "Piotr Wiśniewski", "Maria Wójcik" }, Names(second));
            second.Stop();
        });
    }

    [Fact]
    public void FilteredUrlsAreNotLoadedAndAreLogged()
    {
        Ui.Run(() =>
        {
            // The filter is matched case-insensitively anywhere in a URL, so list2.html is refused
            // and logged, and its detail4 lead never becomes a target.
            var plugin = Ui.Plugin(prepare: s => { s.Cfg.FilterUrls = "list2"; s.Cfg.FilterPhoneInitial = ""; });
            Ui.Field<TextBox>(plugin.FrmPlugin, "LimitResults").Text = "10";
            plugin.Start();
            var logs = Ui.Session(plugin).Logs;
            Ui.Until(() => logs.Any(l => l.Url == Ui.Page("list2.html")));
            Ui.Pump(300);

            Assert.Contains(logs, l => l.Url == Ui.Page("list1.html"));
            Assert.Equal(3, Result(plugin).Datas.Count);
            Assert.DoesNotContain(Ui.Session(plugin).Targets, t => t.Url == Ui.Page("detail4.html"));
            plugin.Stop();
        });
    }

    [Fact]
    public void ExportWritesTheCollectedLeadsAsCsv()
    {
        Ui.Run(() =>
        {
            var plugin = Ui.Plugin(prepare: s => s.Cfg.FilterPhoneInitial = "");
            Ui.Collect(plugin, 1);
            var file = Path.GetTempFileName();
            Ui.Call(plugin.FrmPlugin, "ExportToExcel", file);

            // The address's comma stays inside its quotes, so each lead is one row of four fields.
            Assert.Equal(new[]
            {
                "Name,Phone,Address,Url",
                "\"Anna Nowak\",\"+48 600 100 200\",\"ul. Długa 5, Kraków\",\"" + Ui.Page("detail1.html") + "\"",
            }, File.ReadAllLines(file));
            plugin.Stop();
        });
    }
}
