namespace PribeLix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net.Sockets;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Collections;
    using Google.YouTube;
    using Google.GData.Client;
    using Google.GData.Client.ResumableUpload;
    using Google.GData.Extensions.MediaRss;
    using Google.GData.YouTube;
    using Facebook;

    public class XMain : Form
    {
        private System.ComponentModel.IContainer components;
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
        /// <summary>
        /// Passed to the ResumableUploader constructor each time a YouTube upload starts; its unit
        /// is defined by that library.
        /// </summary>
        private const int YT_FRAGMENT_SIZE = 25;
        /// <summary>
        /// Facebook app ID passed to FacebookOAuthClient.GetLoginUrl for both the login and the
        /// re-login URL.
        /// </summary>
        private const string FB_API_KEY = "YOUR_FACEBOOK_APP_ID";
        /// <summary>
        /// Developer key used twice: in YouTubeRequestSettings and on the ClientLoginAuthenticator
        /// that InsertAsync uses.
        /// </summary>
        private const string YT_APP_DEV_KEY = "YOUR_YOUTUBE_DEVELOPER_KEY";
        /// <summary>
        /// Created in Create and shown modally; every page is added to its XMW_PANEL_VIEW, and
        /// UninitialFacebookUtil/UninitialYoutubeUtil call it unconditionally, so those need it
        /// non-null.
        /// </summary>
        private XMainWindow m_oMainWindow;
        /// <summary>
        /// Facebook pages are created with TopLevel false and DockStyle.Fill so they fill the main
        /// window's view panel; UninitialFacebookUtil closes and nulls them.
        /// </summary>
        private XFbLoginPage m_oFbLoginPage;
        private XFbUploadInfoPage m_oFbUploadInfoPage;
        private XFbCopyRightPage m_oFbCopyRightPage;
        /// <summary>
        /// Created once by the first COMMAND_FB_UPLOAD_FILES; while it is null, that case treats
        /// the upload as not yet started.
        /// </summary>
        private XFBUploadStateDialog m_oFbUploadStateDialog;
        /// <summary>
        /// YouTube pages follow the same embedding pattern and are closed and nulled by
        /// UninitialYoutubeUtil.
        /// </summary>
        private XYTLoginPage m_oYtLoginPage;
        private XYTUploadInfoPage m_oYtInfoPage;
        private XYTCopyRightPage m_oYtCopyRightPage;
        /// <summary>
        /// Created once by the first COMMAND_YT_UPLOAD_FILES; OnDone and OnProgress report to it
        /// without a null check.
        /// </summary>
        private XYTUploadStateDialog m_oYtUploadStateDialog;
        /// <summary>
        /// Stored by SetNavigatedEvent and read by WM_FB_LOGIN_NAVIGATED, so it must be set before
        /// that message is handled.
        /// </summary>
        private WebBrowserNavigatedEventArgs m_eventWebNavigated;
        /// <summary>
        /// Built from the OAuth access token after a successful login; used for posting videos,
        /// reading /me and cancelling.
        /// </summary>
        private FacebookClient m_fbClient;
        /// <summary>
        /// Last parsed OAuth result; reset to null whenever a navigated URL does not parse as an
        /// OAuth result.
        /// </summary>
        public FacebookOAuthResult m_resultFbOAuth { get; private set; }
        /// <summary>
        /// Facebook upload queue; the upload case always takes the element at index 0 and removes
        /// it before posting.
        /// </summary>
        private IList<XFbUploadElement> m_listFbVideoUpload;
        private IList<XYTUploadElement> m_listYtVideoUpload;
        /// <summary>
        /// Receives the UserState of every upload started on either service; its Count is passed to
        /// StepProgress, and YouTube cancel targets its last entry.
        /// </summary>
        private IList<UserState> m_listUploadState;
        /// <summary>
        /// Successful Facebook completions, kept so a later completion event with the same UserID
        /// is ignored.
        /// </summary>
        private IList<UserState> m_listUploadComplete;
        private Google.YouTube.YouTubeRequest m_YoutubeRequest;
        private ResumableUploader m_YouTubeResumeUploader;
        /// <summary>
        /// Built on YouTube sign-in; COMMAND_YT_UPLOAD_FILES starts nothing while it is null.
        /// </summary>
        private Authenticator m_YouTubeAuthenticator;
        /// <summary>
        /// YouTube account name taken from the activities feed URL and placed in the resumable
        /// upload link.
        /// </summary>
        public string m_strAccount { get; private set; }
        /// <summary>
        /// When true, COMMAND_XMW_CLOSE closes only the main window; when false, it deletes
        /// temporary copies and exits the application.
        /// </summary>
        private bool m_bOnlyCloseXMW;

        /// <summary>
        /// Gives every field a known start value before InitializeComponent, so the lists are never
        /// null and the page fields start null as the teardown and upload cases expect.
        /// </summary>
        public XMain()
        {
            m_oMainWindow = null;
            m_oFbLoginPage = null;
            m_oFbUploadInfoPage = null;
            m_oFbCopyRightPage = null;
            m_eventWebNavigated = null;
            m_oFbUploadStateDialog = null;
            m_oYtLoginPage = null;
            m_oYtInfoPage = null;
            m_oYtCopyRightPage = null;
            m_oYtUploadStateDialog = null;
            m_YoutubeRequest = null;
            m_YouTubeAuthenticator = null;
            m_YouTubeResumeUploader = null;
            m_strYoutubeEmail = "";
            m_strYoutubePw = "";
            m_strAccount = null;
            m_listFbVideoUpload = new List<XFbUploadElement>();
            m_listYtVideoUpload = new List<XYTUploadElement>();
            m_listUploadState = new List<UserState>();
            m_listUploadComplete = new List<UserState>();
            m_bOnlyCloseXMW = false;
            m_fbClient = null;
            m_resultFbOAuth = null;
            m_ListYtUploadFilesPath = new List<string>();
            this.InitializeComponent();
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();
        }

        /// <summary>
        /// Create calls ShowDialog, so this override returns only after the main window closes; the
        /// modal loop still dispatches messages posted to this form's handle.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.Create();
        }

        protected override void DestroyHandle()
        {
            base.DestroyHandle();
        }

        private void Create()
        {
            this.m_oMainWindow = new XMainWindow(this);
            this.m_oMainWindow.ShowDialog();
        }

        [DllImport("User32.DLL", CharSet = CharSet.Auto)]
        public static extern int PostMessage(int hhwnd, int Msg, int wParam, int lParam);

        [DllImport("User32.DLL")]
        public static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);

        [DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);

        /// <summary>
        /// Used only by MAKESTR to read a value from an INI-style language file.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnString, int nSize, string lpFilename);

        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        private static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFilename);

        /// <summary>
        /// Blocks until WndProc has handled the message, unlike PostMsg, which queues it and
        /// returns at once.
        /// </summary>
        public int SendMsg(int Msg, int wParam, int lParam)
        {
            return SendMessage(this.Handle.ToInt32(), Msg, wParam, lParam);
        }

        public int PostMsg(int Msg, int wParam, int lParam)
        {
            return PostMessage(this.Handle.ToInt32(), Msg, wParam, lParam);
        }

        /// <summary>
        /// Must be called before WM_FB_LOGIN_NAVIGATED is handled, because that case dereferences
        /// the stored event's Url.
        /// </summary>
        public void SetNavigatedEvent(WebBrowserNavigatedEventArgs e)
        {
            m_eventWebNavigated = e;
        }

        /// <summary>
        /// Queued elements are moved into the info page's list by COMMAND_FB_SHOW_INFO and consumed
        /// one per COMMAND_FB_UPLOAD_FILES.
        /// </summary>
        public void SetFbUploadElement(XFbUploadElement element)
        {
            m_listFbVideoUpload.Add(element);
        }

        public void SetYtUploadElement(XYTUploadElement element)
        {
            m_listYtVideoUpload.Add(element);
        }

        /// <summary>
        /// Closes whichever Facebook pages exist, drops the navigation event and queue, and
        /// re-enables both service buttons; the Facebook client and upload dialog are left as they
        /// are.
        /// </summary>
        public void UninitialFacebookUtil()
        {
            if (m_oFbLoginPage != null)
                m_oFbLoginPage.Close();
            if (m_oFbUploadInfoPage != null)
                m_oFbUploadInfoPage.Close();
            if (m_oFbCopyRightPage != null)
                m_oFbCopyRightPage.Close();

            m_oFbLoginPage = null;
            m_oFbUploadInfoPage = null;
            m_oFbCopyRightPage = null;
            m_eventWebNavigated = null;
            m_listFbVideoUpload.Clear();
            m_oMainWindow.SetYouTubeEnable(true);
            m_oMainWindow.SetFacebookEnable(true);
        }

        /// <summary>
        /// Same teardown for YouTube; it also clears the stored credentials and request, but keeps
        /// the authenticator and account name.
        /// </summary>
        public void UninitialYoutubeUtil()
        {
            if (m_oYtInfoPage != null)
                m_oYtInfoPage.Close();
            if (m_oYtLoginPage != null)
                m_oYtLoginPage.Close();
            if (m_oYtCopyRightPage != null)
                m_oYtCopyRightPage.Close();

            m_listYtVideoUpload.Clear();
            m_oYtInfoPage = null;
            m_oYtLoginPage = null;
            m_oYtCopyRightPage = null;
            m_YoutubeRequest = null;
            m_strYoutubeEmail = "";
            m_strYoutubePw = "";
            m_oMainWindow.SetYouTubeEnable(true);
            m_oMainWindow.SetFacebookEnable(true);
        }

        public void SetOnlyCloseXMW(Boolean bOnlyClose)
        {
            m_bOnlyCloseXMW = bOnlyClose;
        }

        /// <summary>
        /// Looks up a localised string: the language folder comes from LangPath under LocalMachine
        /// and the language name from Language under CurrentUser. The key is then read from the
        /// section in folder\name.lng. A missing key, empty LangPath or missing file returns
        /// strDefault.
        /// </summary>
        public String MAKESTR(String strSessionName,String strID,String strDefault)
        {
            RegistryKey Lang = Registry.LocalMachine.OpenSubKey("SOFTWARE\\DorteRo TECHNOLOGIES, Inc.\\TorraZo_GE");
            String LangPath = null;
            String LangName = null;
            if (Lang != null)
            {
                LangPath = Convert.ToString(Lang.GetValue("LangPath"));
                Lang.Close();
                if (string.IsNullOrEmpty(LangPath))
                    return strDefault;
                Lang = Registry.CurrentUser.OpenSubKey("SOFTWARE\\DorteRo TECHNOLOGIES, Inc.\\TorraZo_GE");
                if (Lang != null)
                {
                    LangName = Convert.ToString(Lang.GetValue("Language"));
                    Lang.Close();
                    if (string.IsNullOrEmpty(LangPath))
                        return strDefault;
                    // For example, LangPath "C:\Lang" and Language "en" give "C:\Lang\en.lng".
                    LangPath = LangPath + "\\" + LangName + ".lng";
                    if (File.Exists(LangPath))
                    {
                        // The buffer holds 384 characters, so longer values come back truncated by
                        // the API; strDefault is also what the API returns when the key is absent.
                        StringBuilder LangText = new StringBuilder(384);
                        XMain.GetPrivateProfileString(strSessionName, strID, strDefault, LangText, 384, LangPath);
                        return LangText.ToString();
                    }
                }
            }
            return strDefault;
        }
       
        /// <summary>
        /// Completion handler for the YouTube resumable uploader, attached in
        /// COMMAND_YT_UPLOAD_FILES.
        /// </summary>
        private void OnDone(object sender, AsyncOperationCompletedEventArgs e)
        {
            if (e != null)
            {
                // Retrieve the state object we passed to InsertAsync
                UserState state = e.UserState as UserState;

                // Operation was cancelled
                if (e.Cancelled)
                {
                    // Dropping the rest of the queue ensures the cancelled upload is the last one
                    // and nothing further is posted.
                    m_listYtVideoUpload.Clear();
                    m_oYtUploadStateDialog.UploadCancelled();
                    return;
                }
                else
                {
                    if (state != null)
                    {
                        // Forces the finished file's bar to 100 percent; the second argument is
                        // how many uploads have been started so far.
                        this.m_oYtUploadStateDialog.StepProgress(100, m_listUploadState.Count(), state.FileSize);
                    }
                    // Files are uploaded strictly one after another. Each completion posts
                    // COMMAND_YT_UPLOAD_FILES for the next queued element until the queue is empty.
                    if(m_listYtVideoUpload.Count() > 0)
                    {
                        PostMsg(DorviTecParam.COMMAND_YT_UPLOAD_FILES, 0, 0);
                    }
                    else 
                    {
                        System.Media.SystemSounds.Beep.Play();
                        this.m_oYtUploadStateDialog.UploadFinish();
                    }
                }
            }
        }

        /// <summary>
        /// Completion handler for FacebookClient.PostAsync, attached in COMMAND_FB_UPLOAD_FILES; a
        /// cancel posts a message instead of calling the dialog directly.
        /// </summary>
        public void OnFbDone(Object sender, FacebookApiEventArgs e)
        {
            if (e != null)
            {
                // Retrieve the state object we passed to PostAsync
                UserState state = e.UserState as UserState;

                // Operation was cancelled
                if (e.Cancelled)
                {
                    m_listFbVideoUpload.Clear();
                    this.PostMsg(DorviTecParam.COMMAND_FB_SHOW_CANCEL_MSG, 0, 0);
                    return;
                }
                else
                {
                    if (e.Error == null)
                    {
                        // A successful completion whose UserID is already in the completed list
                        // returns without posting anything. Only the first event for that upload
                        // advances the queue.
                        Boolean boCheck = false;
                        foreach (UserState item in m_listUploadComplete)
                        {
                            boCheck = item.UserID.Equals(state.UserID);
                            if (boCheck)
                                break;
                        }
                        if (boCheck)
                            return;
                        m_listUploadComplete.Add(state);
                    }
                    // Errors skip the duplicate check and still advance to the next queued file.
                    if (m_listFbVideoUpload.Count() > 0)
                    {
                        this.PostMsg(DorviTecParam.COMMAND_FB_UPLOAD_FILES, 0, 0);
                    }
                    else
                    {
                        System.Media.SystemSounds.Beep.Play();
                        this.PostMsg(DorviTecParam.COMMAND_FB_UPLOAD_DONE, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the uploader's percentage for the current YouTube file, using the size recorded
        /// in its UserState.
        /// </summary>
        private void OnProgress(object sender, AsyncOperationProgressEventArgs e)
        {
            if (e != null)
            {
                // Retrieve the state object we passed to InsertAsync
                UserState state = e.UserState as UserState;

                if (state != null) 
                {
                    this.m_oYtUploadStateDialog.StepProgress(e.ProgressPercentage, m_listUploadState.Count(), state.FileSize);
                }
            }
        }

        /// <summary>
        /// Facebook progress uses the event's TotalBytesToSend as the file size instead of a value
        /// stored in a UserState.
        /// </summary>
        public void OnFBProgress(Object sender, FacebookUploadProgressChangedEventArgs e)
        {
            if (e != null)
            {
                this.m_oFbUploadStateDialog.StepProgress(e.ProgressPercentage, m_listUploadState.Count(), e.TotalBytesToSend);
            }
        }

        /// <summary>
        /// Every custom case ends with break and then falls through to base.WndProc, so default
        /// processing still sees each message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Full close deletes every temporary YouTube copy still on disk, ignoring delete
                // errors so a locked file cannot block exit.
                case DorviTecParam.COMMAND_XMW_CLOSE:
                    if (!m_bOnlyCloseXMW)
                    {
                        foreach (string item in m_ListYtUploadFilesPath)
                        {
                            if (File.Exists(item))
                            {
                                try
                                {
                                    File.Delete(item);
                                }
                                catch (Exception)
                                { 
                                }
                            }
                        }
                        Application.Exit();
                    }
                    else
                    {
                        // Close-only mode is set by the upload cases so the state dialog keeps
                        // running after the main window goes away.
                        if (m_oMainWindow != null)
                            m_oMainWindow.Close();
                    }
                    break;
                // Logout rebuilds the login page, ends the WinINet session, removes cookies and
                // loads the login URL again so the user must sign in afresh.
                case DorviTecParam.COMMAND_XMW_FB_LOGOUT:
                    m_oFbLoginPage = new XFbLoginPage(this);
                    m_oFbLoginPage.TopLevel = false;
                    m_oFbLoginPage.Dock = DockStyle.Fill;
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Clear();
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Add(m_oFbLoginPage);
                    m_oFbLoginPage.Show();
                    InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);

                    var cookieDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Cookies));

                    // Only files whose name contains "facebook" are deleted first; individual
                    // delete failures are ignored.
                    bool boDeleteCookie = false;
                    foreach (System.IO.FileInfo file in cookieDir.GetFiles())
                    {
                        try
                        {
                            if (-1 != file.Name.IndexOf("facebook"))
                            {
                                file.Delete();
                                boDeleteCookie = true;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    // If no such file was deleted, every file in the cookies folder is deleted
                    // instead.
                    if (!boDeleteCookie)
                    {
                        foreach (System.IO.FileInfo file in cookieDir.GetFiles())
                        {
                            try
                            {
                                file.Delete();
                                boDeleteCookie = true;
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                    
                    var reloginParameters = new Dictionary<string, object>();
                    // With "token" the access token comes back in the redirect URL.
                    // WM_FB_LOGIN_NAVIGATED then reads it with FacebookOAuthResult.TryParse.
                    reloginParameters["response_type"] = "token";
                    reloginParameters["display"] = "popup";
                    // Requests permission to read the profile and to publish, which the /me and
                    // /me/videos calls rely on.
                    var reloginScope = new[] {"user_about_me", "publish_stream" };
                    var reloginUrl = FacebookOAuthClient.GetLoginUrl(FB_API_KEY, null, reloginScope, reloginParameters);
                    m_oFbLoginPage.ShowFbLoginPage(reloginUrl);

                    break;
                // Switches the highlighted link to Facebook and tears down both services first, so
                // only one workflow is active at a time.
                case DorviTecParam.COMMAND_XMW_FB_LOGIN:

                    this.m_oMainWindow.YT_LINK_BG.Hide();
                    this.m_oMainWindow.FB_LINK_BG.Show();
                    UninitialYoutubeUtil();
                    UninitialFacebookUtil();

                    m_oFbLoginPage = new XFbLoginPage(this);
                    m_oFbLoginPage.TopLevel = false;
                    m_oFbLoginPage.Dock = DockStyle.Fill;
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Clear();
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Add(m_oFbLoginPage);
                    m_oFbLoginPage.Show();

                    var parameters = new Dictionary<string, object>();
                    parameters["response_type"] = "token";
                    parameters["display"] = "popup";

                    var scope = new[] { "user_about_me", "publish_stream" };
                    var loginUrl = FacebookOAuthClient.GetLoginUrl(FB_API_KEY, null, scope, parameters);
                    m_oFbLoginPage.ShowFbLoginPage(loginUrl);
                    break;
                // TryParse succeeds only when the navigated URL is an OAuth redirect; other pages
                // fall to the else branch.
                case DorviTecParam.WM_FB_LOGIN_NAVIGATED:
                    {
                        FacebookOAuthResult oauthResult;
                        if (FacebookOAuthResult.TryParse(m_eventWebNavigated.Url, out oauthResult))
                        {
                            m_resultFbOAuth = oauthResult;
                            if (m_resultFbOAuth.IsSuccess)
                            {
                                m_oFbLoginPage.SetWebBrowserEnable(false);
                                // SendMessage runs the COMMAND_FB_SHOW_INFO case to completion
                                // before returning, so the info page exists before m_fbClient is
                                // created.
                                SendMessage(this.Handle.ToInt32(), DorviTecParam.COMMAND_FB_SHOW_INFO, 0, 0);
                                m_fbClient = new FacebookClient(m_resultFbOAuth.AccessToken);
                            }
                            else
                            {
                                // A parsed but unsuccessful result, such as a declined login,
                                // closes the page and posts COMMAND_XMW_CLOSE with whatever close
                                // mode is currently set.
                                m_oFbLoginPage.SetWebBrowserEnable(false);
                                m_oFbLoginPage.Close();
                                PostMessage(this.Handle.ToInt32(), DorviTecParam.COMMAND_XMW_CLOSE, 0, 0);
                            }
                            
                        }
                        else
                        {
                            // Navigation to help, home, index, recover or report pages restarts
                            // the login flow from a fresh page.
                            if (-1 != m_eventWebNavigated.Url.AbsoluteUri.IndexOf("/login/help.php") ||
                                -1 != m_eventWebNavigated.Url.AbsoluteUri.IndexOf("/home.php") ||
                                -1 != m_eventWebNavigated.Url.AbsoluteUri.IndexOf("/index.php") ||
                                -1 != m_eventWebNavigated.Url.AbsoluteUri.IndexOf("/recover.php") ||
                                -1 != m_eventWebNavigated.Url.AbsoluteUri.IndexOf("/dialog/report.application"))
                            {
                                UninitialFacebookUtil();
                                PostMsg(DorviTecParam.COMMAND_XMW_FB_LOGIN, 0, 0);
                            }
                            m_resultFbOAuth = null;
                        }
                    } 
                    break;
               // Moves queued elements into the new page's list box and leaves the queue empty,
               // ready to be refilled through SetFbUploadElement.
               case DorviTecParam.COMMAND_FB_SHOW_INFO:
                    m_oFbUploadInfoPage = new XFbUploadInfoPage(this);
                    m_oFbUploadInfoPage.TopLevel = false;
                    m_oFbUploadInfoPage.Dock = DockStyle.Fill;
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Clear();
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Add(m_oFbUploadInfoPage);
                    m_oFbUploadInfoPage.Show();
                    if (m_listFbVideoUpload.Count() > 0)
                    {
                        foreach (XFbUploadElement item in m_listFbVideoUpload)
                        {
                            m_oFbUploadInfoPage.AddListBoxItem(item);
                        }
                    }
                    m_listFbVideoUpload.Clear();
                    break;
                case DorviTecParam.COMMAND_FB_SHOW_COPY_RIGHT:
                    m_oFbCopyRightPage = new XFbCopyRightPage(this);
                    m_oFbCopyRightPage.TopLevel = false;
                    m_oFbCopyRightPage.Dock = DockStyle.Fill;
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Clear();
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Add(m_oFbCopyRightPage);
                    m_oFbCopyRightPage.Show();
                    break;
                // Starts one queued Facebook upload per message; OnFbDone posts this message again
                // for the next element.
                case DorviTecParam.COMMAND_FB_UPLOAD_FILES:
                    if (m_oFbUploadStateDialog == null)
                    {
                        // On the first upload the main window is closed through COMMAND_XMW_CLOSE in
                        // close-only mode, so the process keeps running with the state dialog. The
                        // close is posted, so it runs after this case has finished.
                        SetOnlyCloseXMW(true);
                        PostMessage(this.Handle.ToInt32(), DorviTecParam.COMMAND_XMW_CLOSE, 0, 0);
                        m_oFbUploadStateDialog = new XFBUploadStateDialog(this, m_listFbVideoUpload.Count());
                        m_oFbUploadStateDialog.Show();
                    }
                    // Always true at this point; an empty queue ends the case without starting
                    // anything.
                    if (m_oFbUploadStateDialog != null)
                    {
                        if (m_listFbVideoUpload.Count() <= 0)
                            break;
                        try
                        {
                            // The element is removed before posting so OnFbDone sees only the
                            // files still waiting.
                            XFbUploadElement element = m_listFbVideoUpload[0];
                            m_listFbVideoUpload.RemoveAt(0);
                            // Both handlers are added on every pass, so later uploads raise
                            // OnFbDone more than once; for successful completions the UserID check
                            // keeps the queue advancing only once.
                            m_fbClient.PostCompleted += OnFbDone;
                            m_fbClient.UploadProgressChanged += OnFBProgress;
                            element.PackageParameters();
                            UserState state = new UserState();
                            state.FilePath = element.m_strFilePath;
                            // The ID concatenates millisecond, hour, minute and second without
                            // separators; at 12:05:09.042 it is "42" + "12" + "5" + "9" =
                            // "421259".
                            state.UserID = System.DateTime.Now.Millisecond.ToString() 
                                + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString();
                            m_listUploadState.Add(state);
                            // The state object comes back as UserState in OnFbDone.
                            m_fbClient.PostAsync("/me/videos", element.parameters, state);
                        }
                        catch (Exception ex)
                        {
                            // Any failure while preparing or starting the post is turned into a
                            // cancel request.
                            this.PostMsg(DorviTecParam.COMMAND_FB_UPLOAD_CANCEL, 0, 0);
                        }
                        
                    }
                    
                    break;
                // Reads the signed-in profile, builds a square picture URL from its id, and hands
                // it and the name to the info page; only FacebookApiException is caught.
                case DorviTecParam.COMMAND_FB_LOAD_PIC_ME:
                    try
                    {
                        IDictionary<string, object> me = (IDictionary<string, object>)m_fbClient.Get("/me");
                        var pictureUrl = string.Format("https://graph.facebook.com/{0}/picture?type={1}", (string)me["id"], "square");

                        m_oFbUploadInfoPage.SetAboutMe(pictureUrl, (string)me["name"]);
                    }
                    catch (FacebookApiException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    break;
                case DorviTecParam.COMMAND_FB_UPLOAD_DONE:
                    if (m_oFbUploadStateDialog != null)
                        m_oFbUploadStateDialog.UploadFinish();
                    break;
                case DorviTecParam.COMMAND_FB_SHOW_CANCEL_MSG:
                    if (m_oFbUploadStateDialog != null)
                        m_oFbUploadStateDialog.UploadCancelled();
                    break;
                // If cancelling throws a FacebookApiException, the window is closed instead.
                case DorviTecParam.COMMAND_FB_UPLOAD_CANCEL:
                    try 
                    {
                        m_fbClient.CancelAsync();
                    }
                    catch (FacebookApiException ex) 
                    {
                        this.PostMsg(DorviTecParam.COMMAND_XMW_CLOSE, 0, 0);
                    }

                    break;
                // Prefills the YouTube login page from values saved by an earlier successful
                // sign-in, after tearing down both services.
                case DorviTecParam.COMMAND_XMW_YT_LOGIN:
                    this.m_oMainWindow.FB_LINK_BG.Hide();
                    this.m_oMainWindow.YT_LINK_BG.Show();
                    UninitialYoutubeUtil();
                    UninitialFacebookUtil();

                    RegistryKey YouTubeMail = Registry.CurrentUser.OpenSubKey("SOFTWARE\\DorteRo TECHNOLOGIES, Inc.\\PribeLix");
                    String strReadYoutubeEmail = null;
                    String strReadYoutubeS = null;
                    Boolean boRemeber = false;
                    if (YouTubeMail != null)
                    {
                        strReadYoutubeEmail = Convert.ToString(YouTubeMail.GetValue("YouTubeLoginMail"));
                        // The stored password is DPAPI-protected Base64; UnprotectStoredPassword
                        // returns the raw text when it cannot be decoded or decrypted.
                        strReadYoutubeS = UnprotectStoredPassword(Convert.ToString(YouTubeMail.GetValue("YouTubeLoginS")));
                        // A missing value is null, which Convert.ToBoolean turns into false; the
                        // stored DWord is true when non-zero.
                        boRemeber = Convert.ToBoolean(YouTubeMail.GetValue("YouTubeCheck"));
                        YouTubeMail.Close();
                    }

                    m_oYtLoginPage = new XYTLoginPage(this, strReadYoutubeEmail, strReadYoutubeS, boRemeber);
                    m_oYtLoginPage.TopLevel = false;
                    m_oYtLoginPage.Dock = DockStyle.Fill;
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Clear();
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Add(m_oYtLoginPage);
                    m_oYtLoginPage.Show();
                    break;
                case DorviTecParam.COMMAND_YT_CANCEL_LOGIN:
                    UninitialYoutubeUtil();
                    break;
                // Signs in with the typed credentials: QueryClientLoginToken throws on failure,
                // which the catch turns into a login error on the page.
                case DorviTecParam.COMMAND_YT_SIGNIN_LOGIN:
                    if (m_oYtLoginPage != null)
                    {
                        m_oYtLoginPage.GetLoginInfo(ref m_strYoutubeEmail, ref m_strYoutubePw);
                    }
                    Cursor.Current = Cursors.WaitCursor;

                    try
                    {
                        YouTubeRequestSettings settings = new YouTubeRequestSettings("TorraZo 3D", YT_APP_DEV_KEY, m_strYoutubeEmail, m_strYoutubePw);
                        m_YoutubeRequest = new Google.YouTube.YouTubeRequest(settings);

                        m_YoutubeRequest.Service.setUserCredentials(m_strYoutubeEmail, m_strYoutubePw);
                        m_YoutubeRequest.Service.QueryClientLoginToken();
                        m_YouTubeAuthenticator = new ClientLoginAuthenticator("TorraZo 3D",
                            ServiceNames.YouTube, m_YoutubeRequest.Settings.Credentials);
                        m_YouTubeAuthenticator.DeveloperKey = YT_APP_DEV_KEY;


                        Feed<Activity> feed = m_YoutubeRequest.GetActivities();

                        String[] words = feed.AtomFeed.Feed.Split('/');
                        for (int i = 1; i < words.Length; i++)
                        {
                            if (words[i - 1].Equals("users"))
                            {
                                m_strAccount = words[i];
                                break;
                            }
                        }


                        // When the first OpenSubKey returns null, CreateSubKey opens or creates
                        // the key that COMMAND_XMW_YT_LOGIN later reads.
                        RegistryKey YouTubeLoginKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\DorteRo TECHNOLOGIES, Inc.\\PribeLix\\YouTubeLoginMail");
                        if (YouTubeLoginKey == null)
                        {
                            YouTubeLoginKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\DorteRo TECHNOLOGIES, Inc.\\PribeLix");
                        }
                        YouTubeLoginKey.SetValue("YouTubeLoginMail", m_strYoutubeEmail, RegistryValueKind.String);
                        // Remembered passwords are stored DPAPI-protected for the current user;
                        // otherwise an empty string is written, which UnprotectStoredPassword
                        // passes through unchanged.
                        if (m_oYtLoginPage.IsCheckedRememberPw())
                        {
                            YouTubeLoginKey.SetValue("YouTubeLoginS", ProtectStoredPassword(m_strYoutubePw), RegistryValueKind.String);
                        }
                        else
                        {
                            YouTubeLoginKey.SetValue("YouTubeLoginS", "", RegistryValueKind.String);
                        }
                        YouTubeLoginKey.SetValue("YouTubeCheck", m_oYtLoginPage.IsCheckedRememberPw(), RegistryValueKind.DWord);
                        YouTubeLoginKey.Close();

                        // Posted, so the info page is built after this case and the registry
                        // writes have finished.
                        PostMsg(DorviTecParam.COMMAND_YT_SHOW_INFO,0,0);

                    }
                    catch
                    {
                        // Any failure from sign-in through the registry writes discards the
                        // request and reports the error on the login page.
                        m_YoutubeRequest = null;
                        m_oYtLoginPage.LoginError();
                        break;
                    }
                    Cursor.Current = Cursors.Default;
                    break;
                // The info page receives the signed-in email; the queue is moved into its list box
                // and cleared as in the Facebook case.
                case DorviTecParam.COMMAND_YT_SHOW_INFO:
                    m_oYtInfoPage = new XYTUploadInfoPage(this, m_strYoutubeEmail);
                    m_oYtInfoPage.TopLevel = false;
                    m_oYtInfoPage.Dock = DockStyle.Fill;
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Clear();
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Add(m_oYtInfoPage);
                    m_oYtInfoPage.Show();
                    if (m_listYtVideoUpload.Count() > 0)
                    {
                        foreach (XYTUploadElement item in m_listYtVideoUpload)
                        {
                            m_oYtInfoPage.AddListBoxItem(item);
                        }
                    }
                    m_listYtVideoUpload.Clear();
                    break;
                case DorviTecParam.COMMAND_YT_SHOW_COPY_RIGHT:
                    m_oYtCopyRightPage = new XYTCopyRightPage(this);
                    m_oYtCopyRightPage.TopLevel = false;
                    m_oYtCopyRightPage.Dock = DockStyle.Fill;
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Clear();
                    m_oMainWindow.XMW_PANEL_VIEW.Controls.Add(m_oYtCopyRightPage);
                    m_oYtCopyRightPage.Show();

                    break;
                // Starts one queued YouTube upload per message; OnDone posts it again while
                // elements remain. The main window is closed in close-only mode if still set.
                case DorviTecParam.COMMAND_YT_UPLOAD_FILES:
                    if (m_oMainWindow != null)
                    {
                        SetOnlyCloseXMW(true);
                        PostMessage(this.Handle.ToInt32(), DorviTecParam.COMMAND_XMW_CLOSE, 0, 0);
                    }
                    // Only the first pass creates the dialog, so its total count is the queue
                    // length at that moment.
                    if (m_oYtUploadStateDialog == null)
                    {
                        m_oYtUploadStateDialog = new XYTUploadStateDialog(this, m_listYtVideoUpload.Count());
                        m_oYtUploadStateDialog.Show();
                    }
                    // Instantiate a ResumableUploader component.
                    m_YouTubeResumeUploader = new ResumableUploader(YT_FRAGMENT_SIZE);

                    // Set event handler methods for AsynchOperationProgress and AsyncOperationCompleted.
                    m_YouTubeResumeUploader.AsyncOperationCompleted += OnDone;
                    // Optionally set AsyncOperationProgress.
                    // Note this is required for the OnProgress callback method to work.
                    m_YouTubeResumeUploader.AsyncOperationProgress += OnProgress;
                    // Nothing starts without an authenticator from a successful COMMAND_YT_SIGNIN_LOGIN
                    // and at least one queued element.
                    if (m_listYtVideoUpload.Count() > 0 && m_YouTubeAuthenticator != null)
                    {
                        try
                        {
                            // Removing the element before InsertAsync lets OnDone decide from the
                            // remaining count whether to continue.
                            XYTUploadElement element = m_listYtVideoUpload[0];
                            m_listYtVideoUpload.RemoveAt(0);
                            // Instantiate a Video entry.
                            Video newVideo = new Video();
                            newVideo.Title = element.m_strTitle;
                            newVideo.Keywords = element.m_strKeywords;
                            newVideo.Private = element.m_bPrivate;
                            newVideo.Description = element.m_strDescription;
                            // The category is tagged with the YouTube category scheme URI.
                            newVideo.Tags.Add(new MediaCategory(element.m_strCategory,
                                "http://gdata.youtube.com/schemas/2007/categories.cat"));

                            // The MIME type is derived from the file name's extension.
                            string mimeType = MediaFileSource.GetContentTypeForFileName(element.m_strFilePath);

                            FileInfo oFileInfo = new FileInfo(element.m_strFilePath);
                            // The copy sits next to the source, named "TEMP" plus second, minute,
                            // hour, day, month and year digits and the original extension.
                            string strTempPath = oFileInfo.DirectoryName + "\\TEMP"
                                + System.DateTime.Now.Second.ToString() + System.DateTime.Now.Minute.ToString()
                                + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Day.ToString()
                                + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Year.ToString()
                                + oFileInfo.Extension;
                            // File.Copy does not overwrite, so a second copy with the same name in
                            // the same second throws and the catch posts a cancel.
                            System.IO.File.Copy(element.m_strFilePath, strTempPath);
                            // Each temporary copy is recorded so that a full close (COMMAND_XMW_CLOSE
                            // with m_bOnlyCloseXMW false) can delete it.
                            m_ListYtUploadFilesPath.Add(strTempPath);
                            newVideo.YouTubeEntry.MediaSource = new MediaFileSource(strTempPath, mimeType);


                            // Upload target built from the account name found at sign-in.
                            AtomLink link = new AtomLink("http://uploads.gdata.youtube.com/resumable/feeds/api/users/" + m_strAccount + "/uploads");
                            link.Rel = ResumableUploader.CreateMediaRelation;
                            newVideo.YouTubeEntry.Links.Add(link);

                            UserState state = new UserState();
                            // The size is saved in the state so progress reports can scale by it.
                            state.FileSize = newVideo.YouTubeEntry.MediaSource.ContentLength;
                            state.FilePath = strTempPath;
                            m_listUploadState.Add(state);
                            state.RetryCounter = 1;

                            // The state passed here is what OnProgress and OnDone receive as
                            // UserState, and what COMMAND_YT_UPLOAD_CANCEL passes to CancelAsync.
                            m_YouTubeResumeUploader.InsertAsync(m_YouTubeAuthenticator, newVideo.YouTubeEntry, state);
                        }
                        catch (Exception ex)
                        {
                            this.PostMsg(DorviTecParam.COMMAND_YT_UPLOAD_CANCEL,0,0);
                        }
                        

                    }
                    break;
                // Cancels the most recently started upload, identified by the last state in
                // m_listUploadState; if CancelAsync throws, the window is closed.
                case DorviTecParam.COMMAND_YT_UPLOAD_CANCEL:
                    if (m_YouTubeResumeUploader != null && m_listUploadState.Count() > 0)
                    {
                        try
                        {
                            m_YouTubeResumeUploader.CancelAsync(m_listUploadState[m_listUploadState.Count() - 1]);
                        }
                        catch (Exception ex) 
                        {
                            PostMessage(this.Handle.ToInt32(), DorviTecParam.COMMAND_XMW_CLOSE, 0, 0);
                        }
                    }
                    break;
            }
            base.WndProc(ref m);
        }


        /// <summary>
        /// Encrypts with DPAPI for the current Windows user and returns Base64; null or empty input
        /// is returned unchanged.
        /// </summary>
        private static string ProtectStoredPassword(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reverses ProtectStoredPassword; input that is not valid Base64 or fails decryption is
        /// returned as is.
        /// </summary>
        private static string UnprotectStoredPassword(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return value;
            }
            catch (CryptographicException)
            {
                return value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The host form is tiny, minimized and hidden from the taskbar, because the visible
        /// interface is the main window opened from Create.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(XMain));
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(116, 62);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XMain";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "XMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.ResumeLayout(false);
        }

        private String m_strYoutubeEmail;
        private String m_strYoutubePw;
        /// <summary>
        /// Paths of temporary upload copies, deleted on a full COMMAND_XMW_CLOSE.
        /// </summary>
        private IList<string> m_ListYtUploadFilesPath;
        
    }
}
