/*
 * Builds the main window: the constructor lays out the form, then starts Chromium with fixed
 * command-line switches, Chinese locale and an on-disk cache, and opens a browser control on the
 * URL read from the properties file. The browser is docked to fill the whole client area.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Windows.Forms;

namespace winfrom_nested_chromium_75
{
    public partial class Form1 : Form
    {
        public ChromiumWebBrowser browser;

        public Form1()
        {
            InitializeComponent();
            initBrowser();
        }

        private void Form1_Load(object sender, EventArgs e)
        {


        }
        public void initBrowser()
        {
            CefSettings setting = new CefSettings();
            setting.CefCommandLineArgs.Add("disable-gpu", "1");
            setting.CefCommandLineArgs.Add("enable-media-stream", "1");
            setting.CefCommandLineArgs.Add("no-proxy-server", "1");
            setting.Locale = "zh-CN";
            setting.AcceptLanguageList = "zh-CN,zh;q=0.8";
            setting.PersistSessionCookies = true;
            setting.CachePath = "cache";
            // Cef.Initialize must run before any ChromiumWebBrowser is created, so these settings
            // take effect only because they come first in this method.
            Cef.Initialize(setting);
            // The first use of PropertiesConfig runs its static constructor, which loads or
            // creates app.properties before this value is returned.
            String url = PropertiesConfig.getValue("manager.url");

            browser = new ChromiumWebBrowser(url);

            this.Controls.Add(browser);
            browser.Dock = DockStyle.Fill;
        }
    }
}
