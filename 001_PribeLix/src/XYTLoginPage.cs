/*
 * Collects an email and password for sign-in and sends the user's choices back to the owning
 * XMain. The Login button and the Enter key in the password box run the same check. Both fields
 * must be non-empty before COMMAND_YT_SIGNIN_LOGIN is posted; otherwise LoginError runs. The
 * posted commands carry only zeros, so the credentials and the remember flag are read afterwards
 * through GetLoginInfo and IsCheckedRememberPw.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;


namespace PribeLix
{
    public partial class XYTLoginPage : Form
    {
        private XMain m_oXMain;

        public XYTLoginPage(XMain oXMain, string preMail, string prePw, bool bRemember)
        {
            m_oXMain = oXMain;

            InitializeComponent();

            YT_LOGIN_BTN_CANCEL.Text = m_oXMain.MAKESTR("LAB", "LAB_CANCEL", "Cancel");
            YT_LOGIN_BTN_LOGIN.Text = m_oXMain.MAKESTR("LAB", "LAB_LOGIN", "Login");
            YT_LOGIN_STATIC_EMAIL.Text = m_oXMain.MAKESTR("LAB", "LAB_EMAIL", "Email");
            YT_LOGIN_STATIC_PW.Text = m_oXMain.MAKESTR("LAB", "LAB_PASSWORD", "Password");
            YT_LOGIN_STATIC_TITLE.Text = m_oXMain.MAKESTR("LAB", "LAB_YT_LOGIN_TITLE", "Sign in with your Google account or YouTube account");
            YT_LOGIN_STATIC_ERROR.Text = m_oXMain.MAKESTR("WARN", "WARN_LOGIN_ERROR", "Please enter the correct email and password.");
            YT_LOGIN_LINK_YOUTUBE.Text = m_oXMain.MAKESTR("LAB", "LAB_CREATE_YOUTUBE", "Create YouTube Account");

            // Prefills the fields from the caller's saved values; a null or empty password leaves
            // the box empty.
            YT_LOGIN_EDIT_EMAIL.Text = preMail;
            YT_LOGIN_EDIT_PW.Text = prePw;
            YT_LOGIN_CHECK_REMEMBER.Checked = bRemember;


        }

        private void YT_LOGIN_BTN_CANCEL_Click(object sender, EventArgs e)
        {
            m_oXMain.PostMsg(DorviTecParam.COMMAND_YT_CANCEL_LOGIN, 0, 0);
        }

        private void YT_LOGIN_BTN_LOGIN_Click(object sender, EventArgs e)
        {
            // Whitespace-only input passes this test, because only null or empty text is rejected.
            if (!string.IsNullOrEmpty(YT_LOGIN_EDIT_EMAIL.Text) && !string.IsNullOrEmpty(YT_LOGIN_EDIT_PW.Text))
            {
                m_oXMain.PostMsg(DorviTecParam.COMMAND_YT_SIGNIN_LOGIN, 0, 0);
            }
            else
            {
                LoginError();
            }
        }

        public void GetLoginInfo(ref string strEmail, ref string strPW)
        {
            strEmail = YT_LOGIN_EDIT_EMAIL.Text;
            strPW = YT_LOGIN_EDIT_PW.Text;
        }

        /// <summary>
        /// Public, so it can also be called after a failed sign-in. It clears only the password and
        /// keeps the email, and nothing here hides the error label again.
        /// </summary>
        public void LoginError()
        {
            YT_LOGIN_EDIT_PW.Text = "";
            YT_LOGIN_STATIC_ERROR.Visible = true;
        }

        private void YT_LOGIN_EDIT_PW_KeyUp(object sender, KeyEventArgs e)
        {
            // Reacts when the key is released, and only to Return.
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrEmpty(YT_LOGIN_EDIT_EMAIL.Text) && !string.IsNullOrEmpty(YT_LOGIN_EDIT_PW.Text))
                {
                    m_oXMain.PostMsg(DorviTecParam.COMMAND_YT_SIGNIN_LOGIN, 0, 0);
                }
                else
                {
                    LoginError();
                }
            }
        }

        private void YT_LOGIN_LINK_YOUTUBE_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the address with the system's default handler.
            Process.Start("http://www.youtube.com/create_account");
        }

        public bool IsCheckedRememberPw()
        {
            return YT_LOGIN_CHECK_REMEMBER.Checked;
        }
    }
}
