/*
 * XORs every character of a string with a numeric key to get text back, and refuses callers from
 * other assemblies.
 */
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Obsalin.Shared.Classes;

internal class Module1
{
    public static string SERT(string e, int n)
    {
        if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
        {
            return null;
        }
        StringBuilder stringBuilder = new StringBuilder();
        for (int index = 0; index < e.Length; index++)
        {
            // The XOR yields an int, which is cast to char; for example 'A' (65) with key 1 gives
            // 64, '@'.
            stringBuilder.Append((char)(e[index] ^ n));
        }
        return stringBuilder.ToString();
    }
}
