/*
 * A borderless wizard page shows upload terms, enables Upload only while an agreement box is
 * checked, and reports each button press to the owning XMain through PostMsg. The constructor
 * builds the controls, then replaces their designer text with strings from MAKESTR. Only Previous
 * hides and closes the page itself; Cancel and Upload just post a command.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PribeLix
{
    public class XFbCopyRightPage : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button FB_COPY_BTN_UPLOAD;
        private Button FB_COPY_BTN_PREVIES;
        private Button FB_COPY_BTN_CANCEL;
        private CheckBox FB_COPY_CHECK_AGREE;
        private Label FB_COPY_STATIC_TERMS_SERVICE;
        private Label FB_COPY_STATIC_INFO;
        private TextBox FB_COPY_LISTBOX_COPY_RIGHT;

        XMain m_oXMain;

        public XFbCopyRightPage(XMain oXMain)
        {
            m_oXMain = oXMain;
            // The controls are null until InitializeComponent creates them, so this must run
            // before the text assignments below.
            InitializeComponent();
            this.FB_COPY_STATIC_INFO.Text = m_oXMain.MAKESTR("LAB", "LAB_FB_UPLOAD_TITLE", "Upload Video(s) to Facebook");
            this.FB_COPY_STATIC_TERMS_SERVICE.Text = m_oXMain.MAKESTR("LAB", "LAB_TERMS_OF_SERVICE", "Terms of Service") + ":";
            this.FB_COPY_CHECK_AGREE.Text = m_oXMain.MAKESTR("LAB", "LAB_FB_UPLOAD_DES6", "I have read and agree to all of the terms and conditions above and the facebook code of conduct and terms of use.");
            this.FB_COPY_BTN_UPLOAD.Text = m_oXMain.MAKESTR("LAB", "LAB_UPLOAD", "Upload");
            this.FB_COPY_BTN_PREVIES.Text = m_oXMain.MAKESTR("LAB", "LAB_WIZARD_PREVIOUS", "<Previous");
            this.FB_COPY_BTN_CANCEL.Text = m_oXMain.MAKESTR("LAB", "LAB_CANCEL", "Cancel");
            // The terms text joins five looked-up paragraphs, each followed by a blank line; the
            // first is a format string whose {0} and {1} receive "1024" and "20".
            this.FB_COPY_LISTBOX_COPY_RIGHT.Text = string.Format(m_oXMain.MAKESTR("LAB", "LAB_FB_UPLOAD_DES1", ""), "1024", "20") + "\r\n\r\n" +
                                                    m_oXMain.MAKESTR("LAB", "LAB_FB_UPLOAD_DES2", "") + "\r\n\r\n" +
                                                    m_oXMain.MAKESTR("LAB", "LAB_FB_UPLOAD_DES3", "") + "\r\n\r\n" +
                                                    m_oXMain.MAKESTR("LAB", "LAB_FB_UPLOAD_DES4", "") + "\r\n\r\n" +
                                                    m_oXMain.MAKESTR("LAB", "LAB_FB_UPLOAD_DES5", "") + "\r\n\r\n";

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFbCopyRightPage));
            this.FB_COPY_BTN_UPLOAD = new Button();
            this.FB_COPY_BTN_PREVIES = new Button();
            this.FB_COPY_BTN_CANCEL = new Button();
            this.FB_COPY_CHECK_AGREE = new CheckBox();
            this.FB_COPY_STATIC_TERMS_SERVICE = new Label();
            this.FB_COPY_STATIC_INFO = new Label();
            this.FB_COPY_LISTBOX_COPY_RIGHT = new TextBox();
            this.SuspendLayout();
            // 
            // FB_COPY_BTN_UPLOAD
            // 
            this.FB_COPY_BTN_UPLOAD.Enabled = false;
            this.FB_COPY_BTN_UPLOAD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FB_COPY_BTN_UPLOAD.Location = new Point(377, 415);
            this.FB_COPY_BTN_UPLOAD.Name = "FB_COPY_BTN_UPLOAD";
            this.FB_COPY_BTN_UPLOAD.Size = new Size(75, 23);
            this.FB_COPY_BTN_UPLOAD.TabIndex = 14;
            this.FB_COPY_BTN_UPLOAD.Text = "Upload";
            this.FB_COPY_BTN_UPLOAD.UseVisualStyleBackColor = true;
            this.FB_COPY_BTN_UPLOAD.Click += new EventHandler(this.FB_COPY_BTN_UPLOAD_Click);
            // 
            // FB_COPY_BTN_PREVIES
            // 
            this.FB_COPY_BTN_PREVIES.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FB_COPY_BTN_PREVIES.Location = new Point(214, 415);
            this.FB_COPY_BTN_PREVIES.Name = "FB_COPY_BTN_PREVIES";
            this.FB_COPY_BTN_PREVIES.Size = new Size(75, 23);
            this.FB_COPY_BTN_PREVIES.TabIndex = 13;
            this.FB_COPY_BTN_PREVIES.Text = "< Previes";
            this.FB_COPY_BTN_PREVIES.UseVisualStyleBackColor = true;
            this.FB_COPY_BTN_PREVIES.Click += new EventHandler(this.FB_COPY_BTN_PREVIES_Click);
            // 
            // FB_COPY_BTN_CANCEL
            // 
            this.FB_COPY_BTN_CANCEL.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FB_COPY_BTN_CANCEL.Location = new Point(296, 415);
            this.FB_COPY_BTN_CANCEL.Name = "FB_COPY_BTN_CANCEL";
            this.FB_COPY_BTN_CANCEL.Size = new Size(75, 23);
            this.FB_COPY_BTN_CANCEL.TabIndex = 12;
            this.FB_COPY_BTN_CANCEL.Text = "Cancel";
            this.FB_COPY_BTN_CANCEL.UseVisualStyleBackColor = true;
            this.FB_COPY_BTN_CANCEL.Click += new EventHandler(this.FB_COPY_BTN_CANCEL_Click);
            // 
            // FB_COPY_CHECK_AGREE
            // 
            this.FB_COPY_CHECK_AGREE.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FB_COPY_CHECK_AGREE.Location = new Point(49, 323);
            this.FB_COPY_CHECK_AGREE.Name = "FB_COPY_CHECK_AGREE";
            this.FB_COPY_CHECK_AGREE.Size = new Size(403, 50);
            this.FB_COPY_CHECK_AGREE.TabIndex = 11;
            this.FB_COPY_CHECK_AGREE.Text = "I have read and agree to all of the terms and conditions above and the facebook code of conduct and terms of use.";
            this.FB_COPY_CHECK_AGREE.UseVisualStyleBackColor = true;
            this.FB_COPY_CHECK_AGREE.CheckedChanged += new EventHandler(this.FB_COPY_CHECK_AGREE_CheckedChanged);
            // 
            // FB_COPY_STATIC_TERMS_SERVICE
            // 
            this.FB_COPY_STATIC_TERMS_SERVICE.AutoSize = true;
            this.FB_COPY_STATIC_TERMS_SERVICE.BackColor = Color.Transparent;
            this.FB_COPY_STATIC_TERMS_SERVICE.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FB_COPY_STATIC_TERMS_SERVICE.Location = new Point(46, 72);
            this.FB_COPY_STATIC_TERMS_SERVICE.Name = "FB_COPY_STATIC_TERMS_SERVICE";
            this.FB_COPY_STATIC_TERMS_SERVICE.Size = new Size(87, 13);
            this.FB_COPY_STATIC_TERMS_SERVICE.TabIndex = 9;
            this.FB_COPY_STATIC_TERMS_SERVICE.Text = "Terms of Service";
            // 
            // FB_COPY_STATIC_INFO
            // 
            this.FB_COPY_STATIC_INFO.AutoSize = true;
            this.FB_COPY_STATIC_INFO.BackColor = Color.Transparent;
            this.FB_COPY_STATIC_INFO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FB_COPY_STATIC_INFO.Location = new Point(179, 57);
            this.FB_COPY_STATIC_INFO.Name = "FB_COPY_STATIC_INFO";
            this.FB_COPY_STATIC_INFO.Size = new Size(145, 13);
            this.FB_COPY_STATIC_INFO.TabIndex = 15;
            this.FB_COPY_STATIC_INFO.Text = "Upload Video(s) to Facebook";
            // 
            // FB_COPY_LISTBOX_COPY_RIGHT
            // 
            this.FB_COPY_LISTBOX_COPY_RIGHT.BackColor = Color.White;
            this.FB_COPY_LISTBOX_COPY_RIGHT.BorderStyle = BorderStyle.FixedSingle;
            this.FB_COPY_LISTBOX_COPY_RIGHT.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FB_COPY_LISTBOX_COPY_RIGHT.ForeColor = SystemColors.WindowText;
            this.FB_COPY_LISTBOX_COPY_RIGHT.Location = new Point(49, 88);
            this.FB_COPY_LISTBOX_COPY_RIGHT.Multiline = true;
            this.FB_COPY_LISTBOX_COPY_RIGHT.Name = "FB_COPY_LISTBOX_COPY_RIGHT";
            this.FB_COPY_LISTBOX_COPY_RIGHT.Size = new Size(403, 240);
            this.FB_COPY_LISTBOX_COPY_RIGHT.TabIndex = 16;
            // 
            // XFbCopyRightPage
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new Size(500, 450);
            this.Controls.Add(this.FB_COPY_LISTBOX_COPY_RIGHT);
            this.Controls.Add(this.FB_COPY_STATIC_INFO);
            this.Controls.Add(this.FB_COPY_BTN_UPLOAD);
            this.Controls.Add(this.FB_COPY_BTN_PREVIES);
            this.Controls.Add(this.FB_COPY_BTN_CANCEL);
            this.Controls.Add(this.FB_COPY_CHECK_AGREE);
            this.Controls.Add(this.FB_COPY_STATIC_TERMS_SERVICE);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4);
            this.Name = "XFbCopyRightPage";
            this.Text = "XFbCopyRightPage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FB_COPY_BTN_PREVIES_Click(object sender, EventArgs e)
        {
            // The info command is posted before this page hides and closes, so the previous step
            // is requested first.
            m_oXMain.PostMsg(DorviTecParam.COMMAND_FB_SHOW_INFO, 0, 0);
            Hide();
            Close();
        }

        private void FB_COPY_CHECK_AGREE_CheckedChanged(object sender, EventArgs e)
        {
            // Upload stays enabled exactly while the box is checked. The designer starts Upload
            // disabled to match the box's unchecked default.
            if(FB_COPY_CHECK_AGREE.Checked == true)
            {
                FB_COPY_BTN_UPLOAD.Enabled = true;
            }
            else
            {
                FB_COPY_BTN_UPLOAD.Enabled = false;
            }
        }

        private void FB_COPY_BTN_CANCEL_Click(object sender, EventArgs e)
        {
            // Only a close command is posted; this form is not hidden or closed here.
            m_oXMain.PostMsg(DorviTecParam.COMMAND_XMW_CLOSE, 0, 0);
        }

        private void FB_COPY_BTN_UPLOAD_Click(object sender, EventArgs e)
        {
            m_oXMain.PostMsg(DorviTecParam.COMMAND_FB_UPLOAD_FILES, 0, 0);
        }
    }
}
