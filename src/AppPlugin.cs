/*
 * Wraps one account as a plugin. The constructor builds the working form and a template form that
 * holds it. PluginForm hands out the template, while Start, Stop and ResetCount all forward to the
 * working form.
 */
using System.CodeDom.Compiler;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Obsalin.Shared.Classes;
using Obsalin.Shared.Models.Entities;


namespace Obsalin;

public class AppPlugin : IPlugin2
{
    public readonly Account Account;
    public readonly FrmDomiportaPl FrmPlugin;
    public readonly FrmTemplate FrmTemplate;

    public AppPlugin(Account account, dynamic frmMenu)
    {
        this.Account = account;
        FrmPlugin = new FrmDomiportaPl(account, frmMenu);
        this.FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
    }

    public string Name()
    {
        // Joins the account code and account id around a separator that Module1.SERT produces at
        // run time.
        return Account.Code + Module1.SERT("돵", 1130607576) + Account.Id;
    }

    public FrmTemplate PluginForm()
    {
        return FrmTemplate;
    }

    public async Task Start()
    {
        FrmPlugin.Start();
    }

    public void Stop()
    {
        FrmPlugin.Close();
    }

    public void ResetCount()
    {
        FrmPlugin.ResetCount();
    }
}
