/*
 * The main window, which holds the Facebook and YouTube choices. The constructor fills the title
 * and link texts through XMain.MAKESTR. Link clicks and the window's closing each post one command
 * to XMain and do nothing else here. XMain switches the choices on and off through the two Set
 * methods, while the panel and highlight labels are public so other code can reach them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PribeLix
{
    /// <summary>
    /// The main window: the Facebook and YouTube choices, each with a highlight behind it, and the
    /// panel that XMain docks the wizard pages into. Every choice is posted to XMain.
    /// </summary>
    public class XMainWindow : Form
    {
        public Panel XMW_PANEL_VIEW;
        public Label FB_LINK_BG;
        public Label YT_LINK_BG;
        private LinkLabel XMW_LINK_FACEBOOK;
        private LinkLabel XMW_LINK_YOUTUBE;

        XMain m_oXMain;

        public XMainWindow(XMain oXMain)
        {
            m_oXMain = oXMain;
            InitializeComponent();
            this.Text = m_oXMain.MAKESTR("LAB", "LAB_UPLOAD_VIDEO", "Upload Video(s)");
            this.XMW_LINK_FACEBOOK.Text = m_oXMain.MAKESTR("LAB", "LAB_FACEBOOK", "Facebook");
            this.XMW_LINK_YOUTUBE.Text = m_oXMain.MAKESTR("LAB", "LAB_YOUTUBE", "YouTube");
        }

        public void SetFacebookEnable(bool bEnable)
        {
            XMW_LINK_FACEBOOK.Enabled = bEnable;
        }

        public void SetYouTubeEnable(bool bEnable)
        {
            XMW_LINK_YOUTUBE.Enabled = bEnable;
        }

        private void XMW_LINK_FACEBOOK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_oXMain.PostMsg(DorviTecParam.COMMAND_XMW_FB_LOGIN, 0, 0);
        }

        private void XMW_LINK_YOUTUBE_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_oXMain.PostMsg(DorviTecParam.COMMAND_XMW_YT_LOGIN, 0, 0);
        }

        /// <summary>
        /// XMain decides what closing means: the whole program, or only this window while an upload
        /// runs.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // The command is posted after base.OnFormClosed, so FormClosed handlers have already
            // run when it is queued.
            m_oXMain.PostMsg(DorviTecParam.COMMAND_XMW_CLOSE, 0, 0);
        }

        /// <summary>
        /// The highlights are added after the links, so they sit behind them in z-order, and each
        /// one frames its link: the Facebook link covers x 20..120, y 40..60, and its highlight
        /// covers 10..130, 34..66.
        /// </summary>
        private void InitializeComponent()
        {
            this.XMW_PANEL_VIEW = new Panel();
            this.FB_LINK_BG = new Label();
            this.YT_LINK_BG = new Label();
            this.XMW_LINK_FACEBOOK = new LinkLabel();
            this.XMW_LINK_YOUTUBE = new LinkLabel();
            this.SuspendLayout();
            // 
            // XMW_LINK_FACEBOOK
            // 
            this.XMW_LINK_FACEBOOK.Location = new Point(20, 40);
            this.XMW_LINK_FACEBOOK.Name = "XMW_LINK_FACEBOOK";
            this.XMW_LINK_FACEBOOK.Size = new Size(100, 20);
            this.XMW_LINK_FACEBOOK.TabIndex = 0;
            this.XMW_LINK_FACEBOOK.LinkClicked += new LinkLabelLinkClickedEventHandler(this.XMW_LINK_FACEBOOK_LinkClicked);
            // 
            // XMW_LINK_YOUTUBE
            // 
            this.XMW_LINK_YOUTUBE.Location = new Point(20, 80);
            this.XMW_LINK_YOUTUBE.Name = "XMW_LINK_YOUTUBE";
            this.XMW_LINK_YOUTUBE.Size = new Size(100, 20);
            this.XMW_LINK_YOUTUBE.TabIndex = 1;
            this.XMW_LINK_YOUTUBE.LinkClicked += new LinkLabelLinkClickedEventHandler(this.XMW_LINK_YOUTUBE_LinkClicked);
            // 
            // FB_LINK_BG
            // 
            this.FB_LINK_BG.BackColor = Color.FromArgb(232, 238, 250);
            this.FB_LINK_BG.Location = new Point(10, 34);
            this.FB_LINK_BG.Name = "FB_LINK_BG";
            this.FB_LINK_BG.Size = new Size(120, 32);
            this.FB_LINK_BG.Visible = false;
            // 
            // YT_LINK_BG
            // 
            this.YT_LINK_BG.BackColor = Color.FromArgb(232, 238, 250);
            this.YT_LINK_BG.Location = new Point(10, 74);
            this.YT_LINK_BG.Name = "YT_LINK_BG";
            this.YT_LINK_BG.Size = new Size(120, 32);
            this.YT_LINK_BG.Visible = false;
            // 
            // XMW_PANEL_VIEW
            // 
            this.XMW_PANEL_VIEW.Location = new Point(140, 0);
            this.XMW_PANEL_VIEW.Name = "XMW_PANEL_VIEW";
            this.XMW_PANEL_VIEW.Size = new Size(500, 450);
            // 
            // XMainWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(640, 450);
            this.Controls.Add(this.XMW_PANEL_VIEW);
            this.Controls.Add(this.XMW_LINK_FACEBOOK);
            this.Controls.Add(this.XMW_LINK_YOUTUBE);
            this.Controls.Add(this.FB_LINK_BG);
            this.Controls.Add(this.YT_LINK_BG);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "XMainWindow";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
