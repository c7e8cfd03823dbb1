// Stand-in for the host library's form base and browser controls, built on the WebView2 stand-in:
// AxBrowser walks pages and refuses the URLs its filters match, AxScrape holds the collected leads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Obsalin.Entities;

namespace Obsalin.Forms
{
    /// <summary>The base of a plug-in's form.</summary>
    public class FrmWithCallBack : Form { }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Uri uri) { Uri = uri; }
        public Uri Uri { get; }
    }

    public class AxBrowser : WebView2
    {
        private Regex[] filters = new Regex[0];

        public event EventHandler<string> URLCompleted;
        public event EventHandler<string> URLFiltered;
        public event EventHandler<string> URLProcessed;
        public event EventHandler<NavigationEventArgs> BrowserNavigating;
        public event EventHandler<WebBrowserDocumentCompletedEventArgs> BrowserDocumentCompleted;

        /// <summary>Starts loading uri; its events come once the page has loaded.</summary>
        public AxBrowser(Uri uri)
        {
            EnsureCoreWebView2Async();
            CoreWebView2.NavigationStarting += (s, e) =>
            {
                if (filters.Any(f => f.IsMatch(e.Uri)))
                {
                    e.Cancel = true;
                    URLFiltered?.Invoke(this, e.Uri);
                    return;
                }
                BrowserNavigating?.Invoke(this, new NavigationEventArgs(new Uri(e.Uri)));
                URLProcessed?.Invoke(this, e.Uri);
            };
            CoreWebView2.NavigationCompleted += (s, e) =>
            {
                if (!e.IsSuccess) return;
                BrowserDocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(new Uri(CoreWebView2.Source)));
                URLCompleted?.Invoke(this, CoreWebView2.Source);
            };
            CoreWebView2.Navigate(uri.AbsoluteUri);
        }

        /// <summary>A URL that holds a filter ('*' matching any run of characters) is not loaded.</summary>
        public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
        {
            filters = urls.Where(u => u.Trim().Length > 0)
                .Select(u => new Regex(Regex.Escape(u.Trim()).Replace("\\*", ".*"), RegexOptions.IgnoreCase))
                .ToArray();
        }
    }

    public class AxScrape : WebView2
    {
        public List<Lead> Datas { get; set; } = new List<Lead>();
    }
}
