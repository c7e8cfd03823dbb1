/*
 * Runs a scraping job in a form with two WebView2 views: the left one loads list pages and the
 * right one loads each detail page. Start resets the session and SetState locks the controls and
 * calls GetDetail, which opens the first unvisited target or, with none left, the next list page.
 * The list handler queues new detail links and the next-page link. The detail handler reads name,
 * phone and address, keeps or ignores the lead, then calls GetDetail again after a random wait, so
 * the run moves forward by events alone. While running, two timers write the AppSession to a
 * per-account JSON file and its leads to the selected list; since LastProcess stays set until
 * ProcessDone clears it, reopening the form resumes an unfinished run.
 */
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
using System.Collections.Generic;
using System.IO;
using System.Text;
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
        /// <summary>
        /// Fires every 10 seconds while a run is active and saves the session with LastProcess
        /// kept, so a closed form can resume.
        /// </summary>
        private readonly System.Timers.Timer timerSaveSetting;
        /// <summary>
        /// Fires every 5 seconds while a run is active and pushes unsaved leads to the selected
        /// list.
        /// </summary>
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
        // Where a list page and a detail page hold what the run reads.
        private const string SelListingLink = ".listing a[href]";
        private const string SelNextPage = "a[rel=next]";
        private const string SelName = ".name";
        private const string SelPhone = "a[href^='tel:']";
        private const string SelAddress = ".address";
        private static readonly Random Rnd = new Random();
        /// <summary>
        /// Absolute URL of the next list page to load; null once a list page shows no next link,
        /// which ends the run after the queued targets.
        /// </summary>
        private string sNextPage;
        /// <summary>
        /// Set just before the list view navigates, so Browser_URLCompleted parses only pages this
        /// form requested and only once.
        /// </summary>
        private bool bWaitList;
        private LeadTarget CurrentTarget;

        public FrmDomiportaPl(Account account, dynamic frmMenu)
        {
            // SynchronizingObject raises Elapsed on the UI thread, so the handlers can touch
            // controls and session state without locking.
            timerSaveSetting = new System.Timers.Timer(10000) { SynchronizingObject = this };
            timerSaveToDb = new System.Timers.Timer(5000) { SynchronizingObject = this };
            timerSaveSetting.Elapsed += (s, e) => SaveSession(true);
            timerSaveToDb.Elapsed += (s, e) => SaveToDb();
            InitializeComponent();
            var file = SessionFile(account);
            // A saved session for this account restores its settings, targets and leads; otherwise
            // a fresh one is built from the account.
            Session = File.Exists(file)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(file))
                : new AppSession(account.Code, account.Name, new AppSettings());
            // Query and TenantId always come from the account passed in, whatever the saved file
            // held.
            Session.Query = account;
            Session.TenantId = account.TenantId;
            sNextPage = account.FromUri;
        }

        private static string SessionFile(Account account)
        {
            // The file name is Code and Id joined, for example Code X with Id 7 gives X7.json
            // under the Obsalin folder in local application data.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obsalin", account.Code + account.Id + ".json");
        }

        public void Start()
        {
            Session.LastProcess = sLastCategory;
            // Text that does not parse as a number keeps the previous TargetLimit.
            Session.TargetLimit = int.TryParse(LimitResults.Text, out var limit) ? limit : Session.TargetLimit;
            // Clearing ListIds as well as Targets restarts duplicate detection, so links seen in
            // an earlier run are queued again.
            Session.Targets.Clear();
            Session.ListIds.Clear();
            // Page 0 makes GetDetail skip the wait before the first list page.
            Session.Page = 0;
            Result.Datas = new List<Lead>();
            sNextPage = Session.Query.FromUri;
            Progres.Value = 0;
            if (Session.Cfg.EnableUrlFilter) InitializeFilter();
            SetState();
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            // The same button starts a run or, while one is active, stops it and saves.
            if (Session.IsProcessing) ProcessDone();
            else Start();
        }

        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmIndonetworkCoIdSetting(Session))
            {
                if (frm.ShowDialog(this) == DialogResult.OK) SaveSession(false);
            }
        }

        /// <summary>Visits the next target; with none left, the next list page, until TargetLimit leads are kept.</summary>
        private async void GetDetail()
        {
            if (!Session.IsProcessing) return;
            if (Result.Datas.Count >= Session.TargetLimit) { ProcessDone(); return; }
            CurrentTarget = Session.Targets.FirstOrDefault(t => !t.IsDone);
            if (CurrentTarget != null)
            {
                Result.CoreWebView2.Navigate(CurrentTarget.Url);
                return;
            }
            if (sNextPage == null) { ProcessDone(); return; }
            // The pause comes only between list pages, never before the first one.
            if (Session.Page > 0) await Wait(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
            // Stop may have been pressed during the wait, so the flag is checked again before
            // navigating.
            if (!Session.IsProcessing) return;
            Session.Page++;
            bWaitList = true;
            Browser.CoreWebView2.Navigate(sNextPage);
        }

        private async void Browser_URLCompleted(object sender, string url)
        {
            if (!Session.IsProcessing || !bWaitList) return;
            bWaitList = false;
            var doc = await ReadHtml(Browser.CoreWebView2);
            // Each href is resolved against the list page's own URL, so relative links become
            // absolute and match ListIds entries exactly.
            foreach (var link in doc.QuerySelectorAll(SelListingLink).Select(a => new Uri(new Uri(url), a.GetAttribute("href")).AbsoluteUri))
            {
                if (Session.ListIds.Contains(link)) continue;
                Session.ListIds.Add(link);
                Session.Targets.Add(new LeadTarget { Url = link });
            }
            var next = doc.QuerySelector(SelNextPage)?.GetAttribute("href");
            // A missing next link sets sNextPage to null, which ends the run once every queued
            // target is done.
            sNextPage = next == null ? null : new Uri(new Uri(url), next).AbsoluteUri;
            await Wait(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
            GetDetail();
        }

        private async void Result_DOMContentLoaded(object sender, CoreWebView2DOMContentLoadedEventArgs e)
        {
            // Detail pages loaded outside a run, or before any target is chosen, are ignored.
            if (!Session.IsProcessing || CurrentTarget == null) return;
            var doc = await ReadHtml(Result.CoreWebView2);
            var lead = new Lead { Name = TextOf(doc, SelName), Phone = TextOf(doc, SelPhone), Address = TextOf(doc, SelAddress), Url = CurrentTarget.Url };
            // The target is marked done before filtering, so an ignored lead is never visited
            // again.
            CurrentTarget.IsDone = true;
            if (IsKept(lead)) Result.Datas.Add(lead);
            else Session.JmlIgnored++;
            IncrementProgress();
            await Wait(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
            GetDetail();
        }

        /// <summary>A lead without a phone is kept unless IsSaveOnlyHasPhone; one with a phone, when it begins with one of FilterPhoneInitial's entries (or none are set).</summary>
        private bool IsKept(Lead lead)
        {
            if (lead.Phone.Length == 0) return !Session.Cfg.IsSaveOnlyHasPhone;
            var initials = Session.Cfg.FilterPhoneInitial.Split(new[] { Constants.sSep }, StringSplitOptions.RemoveEmptyEntries);
            // With entries 48 and 22, a phone starting 22 is kept and one starting 33 is not;
            // entries are trimmed, and empty ones are dropped by the split.
            return initials.Length == 0 || initials.Any(p => lead.Phone.StartsWith(p.Trim()));
        }

        private static async Task<IDocument> ReadHtml(CoreWebView2 view)
        {
            // ExecuteScriptAsync returns the result as a JSON string literal, so it is
            // deserialized to plain HTML before parsing.
            var json = await view.ExecuteScriptAsync("document.documentElement.outerHTML");
            return new HtmlParser().ParseDocument(JsonConvert.DeserializeObject<string>(json));
        }

        private static string TextOf(IDocument doc, string selector)
        {
            // A missing element gives an empty string, never null, so IsKept can read the phone's
            // Length directly.
            return doc.QuerySelector(selector)?.TextContent.Trim() ?? "";
        }

        private static Task Wait(int min, int max)
        {
            // The bounds are in whole seconds and include max: min 2 and max 5 wait 2 to 5
            // seconds; a max below min waits exactly min.
            return Task.Delay(Rnd.Next(min, Math.Max(min, max) + 1) * 1000);
        }

        /// <summary>Writes the session for the account; once the run is over it no longer resumes.</summary>
        private void SaveSession(bool isProcessing)
        {
            // Clearing LastProcess stops SetState from resuming the run the next time the form
            // loads.
            if (!isProcessing) Session.LastProcess = "";
            // Leads and logs are copied into the session before serializing, so the file holds
            // them too.
            Session.SetData(Result.Datas, Session.Logs);
            var file = SessionFile(Session.Query);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(Session, Formatting.Indented));
        }

        private void InitializeForm()
        {
            BtnRefreshList_Click(this, EventArgs.Empty);
            // Leads restored from the saved session appear again and can be exported.
            Result.Datas = Session.Results;
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
        }

        private Task<bool> GetNewProfile(int list, int national)
        {
            // The repository call is synchronous; its result is wrapped in a completed task.
            var profile = ProfilesRepository.GetNew(list, national);
            if (profile == null) return Task.FromResult(false);
            Session.Profils.Add(profile);
            return Task.FromResult(true);
        }

        /// <summary>Saves the leads not yet saved into the selected list, counting new ones and updated ones.</summary>
        private void SaveToDb()
        {
            // With no list selected nothing is saved, and the leads stay unsaved for a later tick
            // or for ProcessDone.
            if (SaveToList.SelectedNode == null) return;
            foreach (var lead in Result.Datas.Where(l => !l.IsSaved))
            {
                // SaveLead returning true counts as an insert, false as an update.
                if (PasarelasRepository.SaveLead(Session.TenantId, Session.SelItemValue, lead)) Session.JmlInsert++;
                else Session.JmlUpdate++;
                // IsSaved keeps the next timer tick from saving the same lead again.
                lead.IsSaved = true;
            }
        }

        private void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = "leads.csv" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) ExportToExcel(dialog.FileName);
            }
        }

        /// <summary>A header row, then a row per lead, every field quoted, in UTF-8 with a BOM so that Excel reads it.</summary>
        private void ExportToExcel(string file)
        {
            // Every field is quoted and inner quotes doubled, so a"b becomes "a""b" and commas
            // inside values stay in one cell.
            var rows = Result.Datas.Select(d => string.Join(",", new[] { d.Name, d.Phone, d.Address, d.Url }.Select(v => "\"" + v.Replace("\"", "\"\"") + "\"")));
            File.WriteAllLines(file, new[] { "Name,Phone,Address,Url" }.Concat(rows), new UTF8Encoding(true));
        }

        private void Browser_URLFiltered(object sender, string url)
        {
            Session.Logs.Add(new Log { Url = url });
        }

        private void Browser_URLProcessed(object sender, string url)
        {
            Session.Logs.Add(new Log { Url = url });
        }


        private void SetState()
        {
            BtnContinue.Visible = false;
            // Start sets LastProcess, and a resumed session arrives with it still set; either way
            // this branch locks the controls and starts the run.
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
                // Entering the event loop here lets a reopened form continue with the saved
                // targets and next page.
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
            // The last save to the list and the session write happen after the timers are stopped,
            // so no tick overlaps them.
            Session.LastUpdate = DateTime.UtcNow;
            SaveToDb();
            SaveSession(false);
        }
        private void HideWaiting()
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
            // Profiles are fetched until at least one exists; a null from the repository ends the
            // loop and leaves ProfileId unset.
            while (Session.Profils.Count == 0)
            {
                var r = await GetNewProfile(Session.SelItemValue, Session.IsNational);
                if (!r) return;
            }
            if (string.IsNullOrEmpty(Session.ProfileId))
            {
                // A profile is assigned only once per session and stamped as used before being
                // written back.
                Session.ProfileId = Session.SelectedProfile.Id.ToString();
                Session.SelectedProfile.Used = System.DateTime.Now.ToSqlInt();
                ProfilesRepository.Update(Session.SelectedProfile);
            }
        }


        private void AddProgress()
        {
            Progres.Value++;

        }


    }
}
