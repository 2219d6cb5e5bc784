/*
 * Shows the progress of uploading a batch of files to YouTube, then a finished, cancelled or
 * failed state. StepProgress takes a 0–100 percent, the current item number and the file size, and
 * updates the bar and three labels. UploadFinish, UploadCancelled and UploadFailed each hide the
 * progress controls and the Cancel label and reveal the Done button and YouTube link. The Cancel
 * label stops nothing itself; after confirmation it posts a cancel command through XMain.
 * Destroying the window posts a close command the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace PribeLix
{
    public partial class XYTUploadStateDialog : Form
    {
        /// <summary>
        /// Source of every label text via MAKESTR and target of posted commands; the constructor
        /// already calls it, so it must not be null.
        /// </summary>
        XMain m_oXMain = null;
        /// <summary>
        /// Total item count, shown as the denominator of the upload label.
        /// </summary>
        int m_nFileNum = 0;        

        public XYTUploadStateDialog(XMain oXMain, int nFileNum)
        {
            this.m_oXMain = oXMain;

            InitializeComponent();

            // The bar's range is a percentage, matching the percent label written by StepProgress.
            YT_STATE_PROGRESS.Maximum = 100;
            YT_STATE_PROGRESS.Step = 1;
            YT_STATE_PROGRESS.Value = 0;

            m_nFileNum = nFileNum;
            YT_STATE_STATIC_UPLOAD.Text = String.Format(m_oXMain.MAKESTR("LAB", "LAB_YT_UPLOAD_STATUS", "Upload {0}/{1} items to YouTube"), 0, m_nFileNum);
            YT_STATE_BTN_DONE.Text = m_oXMain.MAKESTR("LAB", "LAB_DONE", "Done");
            YT_STATE_STATIC_CANCEL.Text = m_oXMain.MAKESTR("LAB", "LAB_CANCEL", "Cancel");
            YT_STATE_STATIC_PERCENT.Text = "";
            YT_STATE_STATIC_SIZE_MB.Text = "";
            this.Text = m_oXMain.MAKESTR("LAB", "LAB_UPLOAD_STATUS", "Upload Status");
        }

        public void StepProgress(int nPosition, int nItem, long nFileSize)
        {
            // A lower position sets Value directly; a negative one would make ProgressBar throw.
            if (nPosition < YT_STATE_PROGRESS.Value)
            {
                YT_STATE_PROGRESS.Value = nPosition;
            }
            else
            {
                // Moving forward uses PerformStep with Step 1, e.g. Value 30 to nPosition 45 is 15
                // steps; PerformStep stops at Maximum, so positions over 100 leave the bar full.
                int nStep = nPosition - YT_STATE_PROGRESS.Value;
                for (int i = 0; i < nStep; ++i)
                { YT_STATE_PROGRESS.PerformStep(); }
            }

            YT_STATE_STATIC_UPLOAD.Text = String.Format(m_oXMain.MAKESTR("LAB", "LAB_YT_UPLOAD_STATUS", "Upload {0}/{1} items to YouTube"), nItem, m_nFileNum);
            YT_STATE_STATIC_PERCENT.Text = String.Format("{0}%", nPosition);

            // With 10,485,760 bytes and nPosition 30, this shows 3MB of 10MB.
            float nSizeMB = nFileSize / 1048576;
            float nSizeUploaded = nPosition * nSizeMB / 100f;
            YT_STATE_STATIC_SIZE_MB.Text = String.Format("{0}MB of {1}MB", nSizeUploaded, nSizeMB);
        }

        public void UploadFinish()
        {
            YT_STATE_STATIC_UPLOAD.Text = m_oXMain.MAKESTR("LAB", "LAB_YT_UPLOAD_COMPLETE", "Upload Files to YouTube Complete !");
            YT_STATE_PROGRESS.Visible = false;
            YT_STATE_STATIC_PERCENT.Visible = false;
            YT_STATE_STATIC_SIZE_MB.Visible = false;
            YT_STATE_STATIC_CANCEL.Visible = false;
            YT_STATE_BTN_DONE.Visible = true;
            YT_STATE_NAVI_YOUTUBE.Visible = true;
        }

        public void UploadCancelled()
        {
            YT_STATE_STATIC_UPLOAD.Text = m_oXMain.MAKESTR("LAB", "LAB_UPLOAD_CANCEL", "The upload was cancelled !");
            YT_STATE_PROGRESS.Visible = false;
            YT_STATE_STATIC_PERCENT.Visible = false;
            YT_STATE_STATIC_SIZE_MB.Visible = false;
            YT_STATE_STATIC_CANCEL.Visible = false;
            YT_STATE_BTN_DONE.Visible = true;
            YT_STATE_NAVI_YOUTUBE.Visible = true;
        }

        public void UploadFailed(string strError)
        {
            YT_STATE_STATIC_UPLOAD.Text = m_oXMain.MAKESTR("LAB", "LAB_YT_UPLOAD_FAILED", "Upload Files to YouTube Failed !");
            // The error label starts hidden in the designer and is shown only by this method.
            YT_STATE_STATIC_ERROR.Text = "Error:" + strError;
            YT_STATE_PROGRESS.Visible = false;
            YT_STATE_STATIC_PERCENT.Visible = false;
            YT_STATE_STATIC_SIZE_MB.Visible = false;
            YT_STATE_STATIC_CANCEL.Visible = false;
            YT_STATE_BTN_DONE.Visible = true;
            YT_STATE_NAVI_YOUTUBE.Visible = true;
            YT_STATE_STATIC_ERROR.Visible = true;
        }

        protected override void DestroyHandle()
        {
            base.DestroyHandle();

            // Runs after the base has released the handle, and hands closing over to XMain as a
            // posted command.
            m_oXMain.SetOnlyCloseXMW(false);
            m_oXMain.PostMsg(DorviTecParam.COMMAND_XMW_CLOSE, 0, 0);
        }

        private void YT_STATE_BTN_DONE_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hover colour so the Cancel label reads as clickable; MouseLeave restores the designer's
        /// colour.
        /// </summary>
        private void YT_STATE_STATIC_CANCEL_MouseMove(object sender, MouseEventArgs e)
        {
            YT_STATE_STATIC_CANCEL.ForeColor = System.Drawing.SystemColors.HotTrack;
        }

        private void YT_STATE_STATIC_CANCEL_MouseLeave(object sender, EventArgs e)
        {
            YT_STATE_STATIC_CANCEL.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
        }

        private void YT_STATE_NAVI_YOUTUBE_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Navigate to a URL.
            System.Diagnostics.Process.Start("http://www.youtube.com/");
        }

        private void YT_STATE_STATIC_CANCEL_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a Yes answer posts the cancel command; this handler changes no controls.
            if (DialogResult.Yes == MessageBox.Show(m_oXMain.MAKESTR("WARN", "WARN_CANCEL_UPLOAD", "Are you sure to cancel the video uploading?"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                m_oXMain.PostMsg(DorviTecParam.COMMAND_YT_UPLOAD_CANCEL, 0, 0);
            }
        }
    }
}
