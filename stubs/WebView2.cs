// Stand-in for Microsoft's WebView2 control (a renderer, which needs Windows and the Edge runtime):
// it loads a page's HTML over file:// or http:// and shows it as text; it runs no script but the one
// that reads the document's HTML. Only the members the plug-in and the host's browser controls call.
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2DOMContentLoadedEventArgs : EventArgs { }

    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        public CoreWebView2NavigationStartingEventArgs(string uri) { Uri = uri; }
        public string Uri { get; }
        public bool Cancel { get; set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public CoreWebView2NavigationCompletedEventArgs(bool isSuccess) { IsSuccess = isSuccess; }
        public bool IsSuccess { get; }
    }

    public class CoreWebView2
    {
        private const string OuterHtmlScript = "document.documentElement.outerHTML";
        private readonly Control view;
        private string document = "";
        private int navigation;

        internal CoreWebView2(Control view) { this.view = view; }

        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        public event EventHandler<CoreWebView2DOMContentLoadedEventArgs> DOMContentLoaded;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public string Source { get; private set; } = "about:blank";

        /// <summary>Loads the page; a later navigation supersedes one still loading.</summary>
        public async void Navigate(string uri)
        {
            var starting = new CoreWebView2NavigationStartingEventArgs(uri);
            NavigationStarting?.Invoke(this, starting);
            if (starting.Cancel) return;
            var id = ++navigation;
            string html = null;
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    html = await client.DownloadStringTaskAsync(new Uri(uri));
            }
            catch (WebException) { }
            if (id != navigation) return;
            if (html != null)
            {
                Source = uri;
                document = html;
                view.Text = uri + Environment.NewLine + Environment.NewLine + html;
                DOMContentLoaded?.Invoke(this, new CoreWebView2DOMContentLoadedEventArgs());
            }
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(html != null));
        }

        /// <summary>Answers the document's HTML as a JSON string, as WebView2 does; refuses other scripts.</summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            if (javaScript != OuterHtmlScript) throw new NotSupportedException("The WebView2 stand-in only runs " + OuterHtmlScript);
            return Task.FromResult(JsonConvert.SerializeObject(document));
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    using Microsoft.Web.WebView2.Core;

    public class WebView2 : TextBox
    {
        public WebView2()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
        }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null) CoreWebView2 = new CoreWebView2(this);
            return Task.CompletedTask;
        }
    }
}
