/*
 * Tests the plug-in contract: the name, the frame that hosts the form, and disposal on Stop.
 */
using Obsalin;
using Obsalin.Forms;
using Xunit;

public class PluginTests
{
    [Fact]
    public void NameJoinsTheAccountsCodeAndId()
    {
        Ui.Run(() =>
        {
            var plugin = Ui.Plugin();
            Assert.StartsWith(plugin.Account.Code, plugin.Name());
            Assert.EndsWith(plugin.Account.Id.ToString(), plugin.Name());
            plugin.Stop();
        });
    }

    [Fact]
    public void PluginFormShowsTheFormInsideTheFrameWithTheListPage()
    {
        Ui.Run(() =>
        {
            var plugin = Ui.Plugin();
            var form = plugin.FrmPlugin;
            // PluginForm returns the frame, which adds the plugin form to its own controls, so the
            // form's parent is that frame.
            Assert.Same(plugin.PluginForm(), form.Parent);
            Assert.Equal("Test list", form.Text);
            var browser = Ui.Field<AxBrowser>(form, "Browser");
            Ui.Until(() => browser.CoreWebView2.Source == Ui.Page("list1.html"));
            Assert.Contains("listing", browser.Text);

            plugin.Stop();
            // Stop disposes the hosted form.
            Assert.True(form.IsDisposed);
        });
    }
}
