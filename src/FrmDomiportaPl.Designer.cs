using AngleSharp.Dom;
using Microsoft.Web.WebView2.WinForms;
using Obsalin.Pasarelas;
using Obsalin.Repositories;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Obsalin.Entities;
using Obsalin.Forms;
using AngleSharp.Html.Parser;
using System.Collections.Concurrent;
using Microsoft.Web.WebView2.Core;
using Obsalin.Extensions;

namespace Obsalin
{
    partial class FrmDomiportaPl
    {
        private BackgroundWorker BackgroundWorker1;

        private void InitializeComponent()
        {
            Category = new UIComboBox { Left = 4, Width = 150 };
            LimitResults = new UITextBox { Left = 158, Width = 50 };
            BtnProses = new UIButton { Left = 212, Width = 80, Text = BaseConfig<CT>.Current.Start };
            Progres = new UIProcessBar { Left = 296, Width = 150, Visible = false };
            Waiting = new UIProgressIndicator { Left = 450, Width = 40, Visible = false };
            BtnContinue = new UIButton { Left = 494, Width = 80, Text = "Continue", Visible = false };
            SaveToList = new UIComboTreeView { Left = 578, Width = 180 };
            BtnAddList = new UISymbolButton { Left = 762, Width = 70, Text = "Add list" };
            BtnRefreshList = new UISymbolButton { Left = 836, Width = 70, Text = "Refresh" };
            BtnOtherOptions = new UIButton { Left = 910, Width = 80, Text = BaseConfig<CT>.Current.Options };
            BtnActions = new UIButton { Left = 994, Width = 80, Text = "Actions" };
            BtnExportToExcel = new UIButton { Left = 1078, Width = 80, Text = "Export", Visible = false };
            TimerWaiting = new System.Windows.Forms.Timer();
            BackgroundWorker1 = new BackgroundWorker();

            foreach (Control c in new Control[] { Category, LimitResults, BtnProses, Progres, Waiting, BtnContinue, SaveToList, BtnAddList, BtnRefreshList, BtnOtherOptions, BtnActions, BtnExportToExcel })
            {
                c.Top = 2;
                c.Height = 26;
                Controls.Add(c);
            }
            ClientSize = new Size(1260, 660);
            Load += FrmDomiportaPl_Load;
            BtnProses.Click += BtnProses_Click;
            BtnOtherOptions.Click += BtnOtherOptions_Click;
        }

        private async void FrmDomiportaPl_Load(object sender, EventArgs e)
        {
            this.Text = Session.Query.Name;
            Category.Text = BaseConfig<CT>.Current.ReadyCollect;
            LimitResults.Text = "1";
            Progres.Minimum = 0;
            Progres.Maximum = Session.Cfg.LimitRecordOfPages + (Session.Cfg.LimitRecordOfPages / 2);
            BtnExportToExcel.Click += BtnExportToExcel_Click;
            BtnAddList.Click += BtnAddList_Click;
            BtnRefreshList.Click += BtnRefreshList_Click;

            #region Browser
            var uri = new Uri(Session.Query.FromUri);
            this.Result = new AxScrape();
            await this.Result.EnsureCoreWebView2Async();
            Result.CoreWebView2.DOMContentLoaded += Result_DOMContentLoaded;

            Browser = new AxBrowser(uri);
            Browser.URLCompleted += Browser_URLCompleted;
            Browser.URLFiltered += Browser_URLFiltered;
            Browser.URLProcessed += Browser_URLProcessed;
            Browser.Top = 30;
            Browser.Size = new Size(600, Session.ContHeight - Browser.Top + 10);

            Result.Top = 30;
            Result.Size = new Size(this.Width - 610, Session.ContHeight - BtnProses.Top + 10);
            Result.Left = 610;
            Result.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            #endregion

            #region Label
            BtnExportToExcel.Enabled = true;

            BtnOtherOptions.Enabled = true;

            BtnActions.Enabled = true;
            #endregion

            this.Controls.Add(Browser);
            this.Controls.Add(Result);

            SaveToList.SelectedIndexChanged += SaveToList_SelectedIndexChanged;
            InitializeForm();
            SetState();
            if (Session.Cfg.EnableUrlFilter) InitializeFilter();

            this.Browser.BrowserNavigating += Browser_NavigationStarting;
            this.Browser.BrowserDocumentCompleted += Browser_NavigationCompleted;
            if (!BackgroundWorker1.IsBusy)
            {
                // Start the asynchronous operation.
                BackgroundWorker1.RunWorkerAsync();
            }
        }

        private async void BtnRefreshList_Click(object sender, EventArgs e)
        {
            this.SaveToList.Nodes.Clear();
            await this.SaveToList.AddPasarelaItems(this.Session.TenantId);
            this.SaveToList.SelectedIndex = this.Session.SelItemValue;
            this.SaveToList.ActiveExpandPlus();
        }

        private void BtnAddList_Click(object sender, EventArgs e)
        {
            var frm = new FrmGroupNames(Session);
            if (frm.ShowDialog(this) == DialogResult.OK)
                _ = this.SaveToList.AddPasarelaItems(this.Session.TenantId);

            frm.Dispose();
        }

        private void SaveToList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selLink = this.SaveToList.SelectedNode as UISelectNode;
            if (selLink != null)
            {
                var ss = selLink.TagString.Split(Constants.sLine);
                if (ss.Length == 2)
                {

                    Session.SelItemValue = int.Parse(ss[0]);
                    Session.IsNational = ss[1] == Constants.sNational ? 1 : 0;
                    InitializeProfile();
                }
            }
        }

        private void IncrementProgress()
        {
            if (this.Progres.Value < Progres.Maximum)
            {
                this.Progres.Value++;
            }
        }



        private void Browser_NavigationStarting(object sender, NavigationEventArgs e)
        {
        }

        private void Browser_NavigationCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {

        }


    }
}
