/*
 * Tests the options dialog opened by BtnOtherOptions. Confirmed values land in the session's Cfg
 * and in a per-account JSON file, a non-number interval keeps the dialog open with nothing stored,
 * and BtnReset brings back the AppSettings defaults. Controls are found by field name, so renaming
 * one breaks these tests.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

public class SettingsTests
{
    /// <summary>Clicks BtnOtherOptions and, once the dialog shows, lets act work it.</summary>
    private static void WithDialog(AppPlugin plugin, Action<FrmIndonetworkCoIdSetting> act)
    {
        Ui.WithDialog(() => Ui.Field<Button>(plugin.FrmPlugin, "BtnOtherOptions").PerformClick(), act);
    }

    private static TextBox Box(Form dialog, string name) => Ui.Field<TextBox>(dialog, name);

    private static void Ok(Form dialog) => Ui.Field<Button>(dialog, "btnOK").PerformClick();

    [Fact]
    public void OkStoresTheSettingsInTheSessionAndItsFile()
    {
        Ui.Run(() =>
        {
            var plugin = Ui.Plugin();
            var info = "";
            WithDialog(plugin, d =>
            {
                Box(d, "Username").Text = "agent";
                Box(d, "Password").Text = "s3cret";
                Ui.Field<CheckBox>(d, "IsSaveOnlyHasPhone").Checked = true;
                Ui.Field<ComboBox>(d, "PhoneFormat").SelectedIndex = 1;
                Box(d, "FilterPhoneInitial").Text = "600";
                // The info label is read after the initials are typed and must mention them.
                info = Ui.Field<Label>(d, "FilterPhoneInitialInfo").Text;
                Box(d, "IntervalListMin").Text = "2";
                Box(d, "IntervalDetailMax").Text = "9";
                Box(d, "FilterUrls").Text = "ads";
                Ok(d);
            });

            var cfg = Ui.Session(plugin).Cfg;
            Assert.Contains("600", info);
            Assert.Equal("agent", cfg.Username);
            // The password is kept RSA-encrypted; an empty key selects the default key container,
            // so DecryptRSA("") recovers it.
            Assert.NotEqual("s3cret", cfg.Password);
            Assert.Equal("s3cret", cfg.Password.DecryptRSA(""));
            Assert.True(cfg.IsSaveOnlyHasPhone);
            Assert.Equal("600", cfg.FilterPhoneInitial);
            Assert.Equal(2, cfg.IntervalListMin);
            Assert.Equal(9, cfg.IntervalDetailMax);
            Assert.Equal("ads", cfg.FilterUrls);

            // The file sits in an Obsalin folder under LocalApplicationData and is named T plus
            // the account id, e.g. T7.json for id 7.
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obsalin", "T" + plugin.Account.Id + ".json");
            Assert.Equal(9, JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(file)).Cfg.IntervalDetailMax);

            var shown = "";
            // Reopening puts the decrypted password back in the box, so it shows as plain text.
            WithDialog(plugin, d => { shown = Box(d, "Password").Text; d.Close(); });
            Assert.Equal("s3cret", shown);
            plugin.Stop();
        });
    }

    [Fact]
    public void ANonNumberIntervalKeepsTheDialogOpenAndStoresNothing()
    {
        Ui.Run(() =>
        {
            var plugin = Ui.Plugin(prepare: s => s.Cfg.IntervalListMax = 4);
            var closedByOk = true;
            WithDialog(plugin, d =>
            {
                var closed = false;
                d.FormClosed += (s, e) => closed = true;
                Box(d, "Username").Text = "agent";
                Box(d, "IntervalListMin").Text = "3";
                // A letter in IntervalListMax stops OK from closing the dialog; the test then
                // closes it itself so the run can go on.
                Box(d, "IntervalListMax").Text = "x";
                Ok(d);
                closedByOk = closed;
                d.Close();
            });

            var cfg = Ui.Session(plugin).Cfg;
            // Nothing was stored: Username keeps its default, the min stays 0 although 3 was
            // typed, and the max keeps the 4 set in prepare.
            Assert.False(closedByOk);
            Assert.Equal(new AppSettings().Username, cfg.Username);
            Assert.Equal(0, cfg.IntervalListMin);
            Assert.Equal(4, cfg.IntervalListMax);
            plugin.Stop();
        });
    }

    [Fact]
    public void BtnResetBringsBackTheDefaults()
    {
        Ui.Run(() =>
        {
            var plugin = Ui.Plugin(prepare: s => { s.Cfg.Username = "agent"; s.Cfg.FilterUrls = "ads"; });
            WithDialog(plugin, d =>
            {
                // Reset followed by OK stores the defaults over the prepared agent and ads values.
                Ui.Field<Button>(d, "BtnReset").PerformClick();
                Ok(d);
            });

            var cfg = Ui.Session(plugin).Cfg;
            var defaults = new AppSettings();
            Assert.Equal(defaults.Username, cfg.Username);
            Assert.Equal(defaults.FilterUrls, cfg.FilterUrls);
            Assert.Equal(defaults.IntervalListMin, cfg.IntervalListMin);
            Assert.Equal(defaults.IntervalDetailMax, cfg.IntervalDetailMax);
            plugin.Stop();
        });
    }
}
