// Stand-in for the host program that loads the plug-in and for its shared library (neither can be
// had here): the plug-in contract, the account, the frame form, translations, string helpers and
// the RSA helpers, with only the members the plug-in calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin.Shared.Models.Entities;

namespace Obsalin.Shared.Models.Entities
{
    /// <summary>The host's account: which list page the plug-in collects from, for which tenant.</summary>
    public class Account
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string FromUri { get; set; }
        public int TenantId { get; set; }
    }
}

namespace Obsalin.Shared.Classes
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    /// <summary>The host's frame: shows the plug-in's form inside itself.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, Form plugin)
        {
            Text = account.Name;
            ClientSize = new Size(1280, 720);
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            Controls.Add(plugin);
            plugin.Show();
        }
    }
}

namespace Obsalin
{
    public static class App
    {
        public static readonly List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string title)
        {
            Console.Error.WriteLine(title + ": " + message);
        }
    }

    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }

    /// <summary>The host's interface texts.</summary>
    public class CT
    {
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string ReadyCollect { get; set; } = "Ready to collect";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "phone initials";
    }

    public static class Constants
    {
        public const char sSep = ';';
        public const char sLine = '|';
        public const string sNational = "1";
    }

    public static class StringHelper
    {
        public static string Right(string text, int length)
        {
            return text.Length <= length ? text : text.Substring(text.Length - length);
        }

        public static string Left(string text, int length)
        {
            return text.Length <= length ? text : text.Substring(0, length);
        }

        /// <summary>The text between the first start and the end that follows it, or "".</summary>
        public static string GetBetween(string text, string start, string end)
        {
            var from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            var to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }
    }

    /// <summary>RSA with a key pair kept in the user's key store, so that what one run encrypts the next decrypts.</summary>
    public static class RsaExtensions
    {
        private static RSACryptoServiceProvider Rsa(string key)
        {
            return new RSACryptoServiceProvider(2048, new CspParameters { KeyContainerName = string.IsNullOrEmpty(key) ? "Obsalin" : key });
        }

        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }
    }
}
