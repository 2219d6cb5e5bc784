using System;
using System.Windows.Forms;

namespace PribeLix
{
    public partial class XYTCopyRightPage : Form
    {
        private XMain m_oXMain;

        public XYTCopyRightPage(XMain oXMain)
        {
            m_oXMain = oXMain;

            // Must run before the text assignments below, because the controls are created here
            // and are null until then.
            InitializeComponent();

            // Each MAKESTR call takes a section, a key and a default text, and the three
            // paragraphs are joined with a blank line between each.
            YT_COPY_EDIT_COPY_RIGHT.Text =

                string.Format(m_oXMain.MAKESTR("LAB", "LAB_YT_COPYRIGHT_DES1", "Max file size: 2GB, Max length: 10 minutes"), new object[0]) + "\r\n\r\n"
                + m_oXMain.MAKESTR("LAB", "LAB_YT_COPYRIGHT_DES2", "Do not upload copyrighted, obscene or any other material which violates the YouTube Terms of Use. By clicking \"Upload\", you are representing that this video does not violate the YouTube Terms of Use and that you own all copyrights in this video or have express permission from the copyright owner(s) to upload it.") + "\r\n\r\n"
                + m_oXMain.MAKESTR("LAB", "LAB_YT_COPYRIGHT_DES3", "Do not upload any TV shows, music videos, music concerts or commercials without permission, unless they consist entirely of content you created yourself.");

            YT_COPY_STATIC_INFO.Text = m_oXMain.MAKESTR("LAB", "LAB_YT_UPLOAD_TITLE", "Upload Video(s) to YouTube");
            YT_COPY_STATIC_TERMS_SERVICE.Text = m_oXMain.MAKESTR("LAB", "LAB_TERMS_OF_SERVICE", "Terms of Service") + ":";
            YT_COPY_BTN_UPLOAD.Text = m_oXMain.MAKESTR("LAB", "LAB_UPLOAD", "Upload");
            YT_COPY_BTN_PREVIES.Text = m_oXMain.MAKESTR("LAB", "LAB_WIZARD_PREVIOUS", "<Previous");
            YT_COPY_BTN_CANCEL.Text = m_oXMain.MAKESTR("LAB", "LAB_CANCEL", "Cancel");

            YT_COPY_CHECK_AGREE.Text = m_oXMain.MAKESTR("LAB", "LAB_YT_COPYRIGHT_AGREE", "I have read the above statement and I confirm that I have the copyright of the video and the background music I am about to upload YouTube.");

        }

        private void YT_COPY_BTN_PREVIES_Click(object sender, EventArgs e)
        {
            // The command is posted before this page hides and closes itself.
            m_oXMain.PostMsg(DorviTecParam.COMMAND_YT_SHOW_INFO, 0, 0);
            this.Hide();
            Close();
        }

        private void YT_COPY_CHECK_AGREE_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps Upload enabled exactly while the box is checked, so unchecking disables it
            // again.
            if (YT_COPY_CHECK_AGREE.Checked)
            {
                YT_COPY_BTN_UPLOAD.Enabled = true;
            }
            else
            {
                YT_COPY_BTN_UPLOAD.Enabled = false;
            }
        }

        private void YT_COPY_BTN_CANCEL_Click(object sender, EventArgs e)
        {
            // Only posts the command; this page does not hide or close itself here.
            m_oXMain.PostMsg(DorviTecParam.COMMAND_YT_CANCEL_LOGIN, 0, 0);
        }

        private void YT_COPY_BTN_UPLOAD_Click(object sender, EventArgs e)
        {
            m_oXMain.PostMsg(DorviTecParam.COMMAND_YT_UPLOAD_FILES, 0, 0);
        }
    }
}
