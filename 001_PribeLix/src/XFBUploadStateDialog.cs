/*
 * Shows the progress of a batch upload and then its outcome. The constructor fills every label
 * through XMain.MAKESTR, with the count at 0 of nFileNum. StepProgress is meant to be called for
 * each progress report, and then UploadFinish or UploadCancelled. Both of those go through
 * ShowDone, which swaps the progress controls for the Done button. Cancel and close never end the
 * upload here: they post commands to XMain, and closing the dialog makes XMain shut the program
 * down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PribeLix
{
    /// <summary>
    /// The Facebook upload status: the file count and the progress of the file in flight, then
    /// Done once the uploads are complete or cancelled.
    /// </summary>
    public class XFBUploadStateDialog : Form
    {
        private Button FB_STATE_BTN_DONE;
        private Label FB_STATE_STATIC_UPLOAD;
        private ProgressBar FB_STATE_PROGRESS;
        private Label FB_STATE_STATIC_PERCENT;
        private Label FB_STATE_STATIC_SIZE_MB;
        private Label FB_STATE_STATIC_CANCEL;

        XMain m_oXMain = null;
        /// <summary>
        /// Total number of files, used as the second number of every "{0}/{1}" status line.
        /// </summary>
        int m_nFileNum = 0;

        public XFBUploadStateDialog(XMain oXMain, int nFileNum)
        {
            this.m_oXMain = oXMain;
            InitializeComponent();

            m_nFileNum = nFileNum;
            FB_STATE_STATIC_UPLOAD.Text = String.Format(m_oXMain.MAKESTR("LAB", "LAB_FB_UPLOAD_STATUS", "Upload {0}/{1} items to Facebook"), 0, m_nFileNum);
            FB_STATE_BTN_DONE.Text = m_oXMain.MAKESTR("LAB", "LAB_DONE", "Done");
            FB_STATE_STATIC_CANCEL.Text = m_oXMain.MAKESTR("LAB", "LAB_CANCEL", "Cancel");
            this.Text = m_oXMain.MAKESTR("LAB", "LAB_UPLOAD_STATUS", "Upload Status");
        }

        /// <summary>
        /// The bar follows the percent; the size shows whole megabytes, as the YouTube dialog does.
        /// </summary>
        public void StepProgress(int nPosition, int nItem, long nFileSize)
        {
            // ProgressBar.Value throws outside Minimum..Maximum, which is 0..100 by default, so
            // the position is clamped first; 120 shows a full bar and -5 an empty one.
            FB_STATE_PROGRESS.Value = Math.Min(Math.Max(nPosition, 0), 100);
            FB_STATE_STATIC_UPLOAD.Text = String.Format(m_oXMain.MAKESTR("LAB", "LAB_FB_UPLOAD_STATUS", "Upload {0}/{1} items to Facebook"), nItem, m_nFileNum);
            // The percent label shows nPosition as given, without the clamp that the bar gets.
            FB_STATE_STATIC_PERCENT.Text = String.Format("{0}%", nPosition);
            // nFileSize / 1048576 is a long division, so it is truncated before the float
            // conversion: 3,500,000 bytes gives 3, and at 50% the label reads "1.5MB of 3MB".
            float nSizeMB = nFileSize / 1048576;
            FB_STATE_STATIC_SIZE_MB.Text = String.Format("{0}MB of {1}MB", nPosition * nSizeMB / 100f, nSizeMB);
        }

        public void UploadFinish()
        {
            ShowDone(m_oXMain.MAKESTR("LAB", "LAB_FB_UPLOAD_COMPLETE", "Upload Files to Facebook Complete !"));
        }

        public void UploadCancelled()
        {
            ShowDone(m_oXMain.MAKESTR("LAB", "LAB_UPLOAD_CANCEL", "The upload was cancelled !"));
        }

        /// <summary>
        /// Done starts hidden, so it appears only once an outcome is shown. The Cancel label is
        /// hidden too, so no cancel can be asked for after the end.
        /// </summary>
        private void ShowDone(string strText)
        {
            FB_STATE_STATIC_UPLOAD.Text = strText;
            FB_STATE_PROGRESS.Visible = false;
            FB_STATE_STATIC_PERCENT.Visible = false;
            FB_STATE_STATIC_SIZE_MB.Visible = false;
            FB_STATE_STATIC_CANCEL.Visible = false;
            FB_STATE_BTN_DONE.Visible = true;
        }

        /// <summary>
        /// Once the dialog is gone, XMain makes a full close: the program exits.
        /// </summary>
        protected override void DestroyHandle()
        {
            base.DestroyHandle();

            // The flag is cleared before the close command is posted, so XMain already sees it as
            // false when it handles that command.
            m_oXMain.SetOnlyCloseXMW(false);
            m_oXMain.PostMsg(DorviTecParam.COMMAND_XMW_CLOSE, 0, 0);
        }

        private void FB_STATE_BTN_DONE_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FB_STATE_STATIC_CANCEL_MouseClick(object sender, MouseEventArgs e)
        {
            // Nothing changes on screen here: the dialog waits for UploadCancelled to be called
            // before it shows the outcome.
            if (DialogResult.Yes == MessageBox.Show(m_oXMain.MAKESTR("WARN", "WARN_CANCEL_UPLOAD", "Are you sure to cancel the video uploading?"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                m_oXMain.PostMsg(DorviTecParam.COMMAND_FB_UPLOAD_CANCEL, 0, 0);
            }
        }

        /// <summary>
        /// ControlBox is false, so the title bar has no close box, and the Done button, hidden
        /// until ShowDone, is the dialog's own way to close.
        /// </summary>
        private void InitializeComponent()
        {
            this.FB_STATE_BTN_DONE = new Button();
            this.FB_STATE_STATIC_UPLOAD = new Label();
            this.FB_STATE_PROGRESS = new ProgressBar();
            this.FB_STATE_STATIC_PERCENT = new Label();
            this.FB_STATE_STATIC_SIZE_MB = new Label();
            this.FB_STATE_STATIC_CANCEL = new Label();
            this.SuspendLayout();
            // 
            // FB_STATE_BTN_DONE
            // 
            this.FB_STATE_BTN_DONE.ForeColor = Color.Black;
            this.FB_STATE_BTN_DONE.Location = new Point(162, 69);
            this.FB_STATE_BTN_DONE.Name = "FB_STATE_BTN_DONE";
            this.FB_STATE_BTN_DONE.Size = new Size(75, 23);
            this.FB_STATE_BTN_DONE.Visible = false;
            this.FB_STATE_BTN_DONE.Click += new EventHandler(this.FB_STATE_BTN_DONE_Click);
            // 
            // FB_STATE_STATIC_UPLOAD
            // 
            this.FB_STATE_STATIC_UPLOAD.Location = new Point(0, 26);
            this.FB_STATE_STATIC_UPLOAD.Name = "FB_STATE_STATIC_UPLOAD";
            this.FB_STATE_STATIC_UPLOAD.Size = new Size(393, 30);
            this.FB_STATE_STATIC_UPLOAD.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FB_STATE_PROGRESS
            // 
            this.FB_STATE_PROGRESS.Location = new Point(40, 63);
            this.FB_STATE_PROGRESS.Name = "FB_STATE_PROGRESS";
            this.FB_STATE_PROGRESS.Size = new Size(320, 23);
            // 
            // FB_STATE_STATIC_PERCENT
            // 
            this.FB_STATE_STATIC_PERCENT.AutoSize = true;
            this.FB_STATE_STATIC_PERCENT.Location = new Point(362, 68);
            this.FB_STATE_STATIC_PERCENT.Name = "FB_STATE_STATIC_PERCENT";
            this.FB_STATE_STATIC_PERCENT.Size = new Size(32, 13);
            // 
            // FB_STATE_STATIC_SIZE_MB
            // 
            this.FB_STATE_STATIC_SIZE_MB.AutoSize = true;
            this.FB_STATE_STATIC_SIZE_MB.Location = new Point(35, 93);
            this.FB_STATE_STATIC_SIZE_MB.Name = "FB_STATE_STATIC_SIZE_MB";
            this.FB_STATE_STATIC_SIZE_MB.Size = new Size(200, 13);
            // 
            // FB_STATE_STATIC_CANCEL
            // 
            this.FB_STATE_STATIC_CANCEL.ForeColor = SystemColors.GradientActiveCaption;
            this.FB_STATE_STATIC_CANCEL.Location = new Point(277, 93);
            this.FB_STATE_STATIC_CANCEL.Name = "FB_STATE_STATIC_CANCEL";
            this.FB_STATE_STATIC_CANCEL.Size = new Size(83, 12);
            this.FB_STATE_STATIC_CANCEL.TextAlign = ContentAlignment.MiddleRight;
            this.FB_STATE_STATIC_CANCEL.MouseClick += new MouseEventHandler(this.FB_STATE_STATIC_CANCEL_MouseClick);
            // 
            // XFBUploadStateDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gray;
            this.ClientSize = new Size(394, 122);
            this.ControlBox = false;
            this.Controls.Add(this.FB_STATE_STATIC_CANCEL);
            this.Controls.Add(this.FB_STATE_STATIC_SIZE_MB);
            this.Controls.Add(this.FB_STATE_STATIC_PERCENT);
            this.Controls.Add(this.FB_STATE_BTN_DONE);
            this.Controls.Add(this.FB_STATE_STATIC_UPLOAD);
            this.Controls.Add(this.FB_STATE_PROGRESS);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.WhiteSmoke;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximumSize = new Size(400, 150);
            this.MinimumSize = new Size(400, 150);
            this.Name = "XFBUploadStateDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
