// A stand-in for the CefSharp browser engine, which is not rebuilt here: it holds only the members
// Form1 calls. Cef.Initialize takes the settings and starts no engine; ChromiumWebBrowser is a plain
// control that keeps the address it was given and shows it as its Text, so a look at the window tells
// which page the browser was given.
using System.Collections.Generic;
using System.Windows.Forms;

namespace CefSharp
{
    public class CefSettings
    {
        public Dictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
        public string Locale { get; set; }
        public string AcceptLanguageList { get; set; }
        public bool PersistSessionCookies { get; set; }
        public string CachePath { get; set; }
    }

    public static class Cef
    {
        public static void Initialize(CefSettings settings)
        {
        }
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Label
    {
        public ChromiumWebBrowser(string address)
        {
            Address = address;
            Text = address;
        }

        public string Address { get; }
    }
}
