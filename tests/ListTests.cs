/*
 * Tests lists of leads: adding them through the FrmGroupNames dialog, picking one in the
 * SaveToList tree, and counting new and updated leads saved into it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Forms;
using Obsalin.Repositories;
using Sunny.UI;
using Xunit;

public class ListTests
{
    private static UIComboTreeView SaveToList(AppPlugin plugin) => Ui.Field<UIComboTreeView>(plugin.FrmPlugin, "SaveToList");

    private static void Click(AppPlugin plugin, string button) => Ui.Field<Button>(plugin.FrmPlugin, button).PerformClick();

    [Fact]
    public void AListAddedAndPickedGivesTheSessionAUsedProfile()
    {
        Ui.Run(() =>
        {
            var plugin = Ui.Plugin();
            foreach (var name in new[] { "Buyers", "Sellers" })
            {
                Ui.WithDialog<FrmGroupNames>(() => Click(plugin, "BtnAddList"), dialog =>
                {
                    Ui.Field<TextBox>(dialog, "GroupName").Text = name;
                    Ui.Field<Button>(dialog, "btnOK").PerformClick();
                });
            }
            // Marking the second list national before the refresh tags its node "1|1", which the
            // session reads as list id 1 and IsNational 1.
            PasarelasRepository.GetAll(plugin.Account.TenantId)[1].IsNational = true;
            Click(plugin, "BtnRefreshList");
            Assert.Equal(new[] { "Buyers", "Sellers" }, SaveToList(plugin).Nodes.Cast<TreeNode>().Select(n => n.Text));

            // Setting SelectedNode raises SelectedIndexChanged via OnAfterSelect; the asserts
            // below read the session after that pick.
            SaveToList(plugin).SelectedNode = SaveToList(plugin).Nodes[1];
            var session = Ui.Session(plugin);
            Assert.Equal(1, session.SelItemValue);
            Assert.Equal(1, session.IsNational);
            Assert.Equal(session.SelectedProfile.Id.ToString(), session.ProfileId);
            Assert.NotEqual(0, session.SelectedProfile.Used);
            plugin.Stop();
        });
    }

    [Fact]
    public void LeadsLandInThePickedListAndASecondRunCountsUpdates()
    {
        Ui.Run(() =>
        {
            var account = Ui.NewAccount();
            // The list exists before the plugin is built, so the tree already holds it and index 0
            // is selected.
            PasarelasRepository.Insert(account.TenantId, "Buyers");
            var plugin = Ui.Plugin(account, s => { s.Cfg.IsSaveOnlyHasPhone = true; s.Cfg.FilterPhoneInitial = ""; });
            Assert.Equal(0, SaveToList(plugin).SelectedIndex);

            Ui.Collect(plugin, 2);
            var session = Ui.Session(plugin);
            Assert.Equal(2, PasarelasRepository.GetAll(account.TenantId)[0].Leads.Count);
            Assert.Equal(2, session.JmlInsert);
            Assert.Equal(0, session.JmlUpdate);

            // The same two lead URLs come again, so SaveLead finds them and they count as updates:
            // inserts stay 2, updates become 2, and ignored reaches 2.
            Ui.Collect(plugin, 2);
            Assert.Equal(2, session.JmlInsert);
            Assert.Equal(2, session.JmlUpdate);
            Assert.Equal(2, session.JmlIgnored);

            // ResetCount zeroes all three counters.
            plugin.ResetCount();
            Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
            plugin.Stop();
        });
    }
}
