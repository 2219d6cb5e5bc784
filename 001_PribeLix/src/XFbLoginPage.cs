using System;
using System.Windows.Forms;

namespace PribeLix
{
    /// <summary>
    /// Facebook's sign-in page in an embedded browser. Every page the browser reaches is handed to
    /// XMain, which reads the access token from the OAuth redirect.
    /// </summary>
    public class XFbLoginPage : Form
    {
        private WebBrowser FB_LOGIN_BROWSER;

        XMain m_oXMain;

        public XFbLoginPage(XMain oXMain)
        {
            m_oXMain = oXMain;
            InitializeComponent();
        }

        public void ShowFbLoginPage(Uri loginUrl)
        {
            FB_LOGIN_BROWSER.Navigate(loginUrl);
        }

        /// <summary>
        /// A WebBrowser cannot be disabled itself, so the page that holds it is.
        /// </summary>
        public void SetWebBrowserEnable(bool bEnable)
        {
            this.Enabled = bEnable;
        }

        private void FB_LOGIN_BROWSER_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            m_oXMain.SetNavigatedEvent(e);
            m_oXMain.PostMsg(DorviTecParam.WM_FB_LOGIN_NAVIGATED, 0, 0);
        }

        private void InitializeComponent()
        {
            this.FB_LOGIN_BROWSER = new WebBrowser();
            this.SuspendLayout();
            // 
            // FB_LOGIN_BROWSER
            // 
            this.FB_LOGIN_BROWSER.Dock = DockStyle.Fill;
            this.FB_LOGIN_BROWSER.Name = "FB_LOGIN_BROWSER";
            this.FB_LOGIN_BROWSER.Navigated += new WebBrowserNavigatedEventHandler(this.FB_LOGIN_BROWSER_Navigated);
            // 
            // XFbLoginPage
            // 
            this.ClientSize = new System.Drawing.Size(500, 450);
            this.Controls.Add(this.FB_LOGIN_BROWSER);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "XFbLoginPage";
            this.ResumeLayout(false);
        }
    }
}
