using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Obsalin.Entities;
using Obsalin.Forms;
using Obsalin.Pasarelas;
using AngleSharp.Dom;
using System.Threading;
using System.Linq;
using System.Threading.Tasks;
using Obsalin.Shared.Models.Entities;
using AngleSharp.Html.Parser;
using System.Collections.Concurrent;
using Microsoft.Web.WebView2.Core;
using Obsalin.Repositories;
using Obsalin.Extensions;

namespace Obsalin
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public partial class FrmDomiportaPl : FrmWithCallBack
    {
        private AxScrape Result;
        private AxBrowser Browser;
        private AppSession Session;
        private readonly System.Timers.Timer timerSaveSetting;
        private readonly System.Timers.Timer timerSaveToDb;


        private UIButton BtnProses;
        private UIButton BtnExportToExcel;
        private UITextBox LimitResults;
        private UIButton BtnActions;
        private UIProcessBar Progres;
        private UIButton BtnOtherOptions;
        private UIProgressIndicator Waiting;
        private System.Windows.Forms.Timer TimerWaiting;
        private UIComboBox Category;
        private UIButton BtnContinue;
        private UIComboTreeView SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private const string sLastCategory = "Category";

        public FrmDomiportaPl(Account account, dynamic frmMenu)
        {
            timerSaveSetting = new System.Timers.Timer(10000) { SynchronizingObject = this };
            timerSaveToDb = new System.Timers.Timer(5000) { SynchronizingObject = this };
            InitializeComponent();
            Session = new AppSession(account.Code, account.Name, new AppSettings()) { Query = account, TenantId = account.TenantId };
        }

        public void Start() { }
        public void ResetCount() { }
        private void GetDetail() { }
        private void SaveSession(bool isProcessing) { }
        private void InitessialiseForm() { }
        private Task<bool> GetNewProfile(int list, int national) { return Task.FromResult(false); }
        private void BtnExportToExcel_Click(object sender, EventArgs e) { }
        private void Result_DOMContentLoaded(object sender, CoreWebView2DOMContentLoadedEventArgs e) { }
        private void Browser_URLCompleted(object sender, string url) { }
        private void Browser_URLFiltered1(object sender, string url) { }
        private void Browser_URLProcessed(object sender, string url) { }


        private void SetState()
        {
            BtnContinue.Visible = false;
            if (Session.LastProcess == sLastCategory)
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = BaseConfig<CT>.Current.Stop;
                BtnProses.Enabled = true;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                GetDetail();
            }
        }
        private void ProcessDone()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }
        private void ShowWaiting()
        {
            this.TimerWaiting.Stop();
            this.Waiting.Visible = false;
        }
        private void InitializeFilter()
        {
            if (string.IsNullOrEmpty(Session.Cfg.FilterUrls) == false)
            {
                var filters = Session.Cfg.FilterUrls.Split(Constants.sSep);
                this.Browser.InitFilterUrl(filters, CoreWebView2WebResourceContext.All);
            }
        }




        private async void InitializeProfile()
        {
            while (Session.Profils.Count == 0)
            {
                var r = await GetNewProfile(Session.SelItemValue, Session.IsNational);
                if (!r) return;
            }
            if (string.IsNullOrEmpty(Session.ProfileId))
            {
                Session.ProfileId = Session.SelectedProfile.Id.ToString();
                Session.SelectedProfile.Used = System.DateTime.Now.ToSqlInt();
                ProfilesRepository.Update(Session.SelectedProfile);
            }
        }


        private void AddProccess()
        {
            var v = Progres.Value + 1;
            Progres.Value = v;

        }


    }
}
