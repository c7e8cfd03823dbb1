using Newtonsoft.Json;
using Serenity;
using Sunny.UI;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Obsalin.Columns;
using Obsalin.Daos;
using Obsalin.Entities;
using Obsalin.Forms;
using Obsalin.Rows;
using Mapster;
using Obsalin.Pasarelas;
using AngleSharp.Dom;
using System.Threading;
using Obsalin.Requests;
using System.Linq;
using AngleSharp.Html.Parser;
using System.Collections.Concurrent;
using Obsalin.Enums;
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
