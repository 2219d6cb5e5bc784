/*
 * Builds a borderless WinForms page that gathers video files for upload, each with a title,
 * description and privacy choice, and then hands them to XMain. Two sequences are kept
 * index-aligned: m_listFiles and the list box items. Every add and remove touches both, and the
 * edit handlers use the list box selection to index m_listFiles. Selecting a row loads that
 * element into the editors, and leaving an editor writes its value back. Next passes all elements
 * to XMain and posts a command, while Cancel and Logout only post commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace PribeLix
{
    public class XFbUploadInfoPage : Form
    {
        /// <summary>
        /// Supplies localized strings through MAKESTR and receives both the finished upload
        /// elements and the posted commands.
        /// </summary>
        XMain m_oXMain = null;
        /// <summary>
        /// Entry i describes list box item i, so any change to one sequence must be mirrored in the
        /// other at the same index.
        /// </summary>
        IList<XFbUploadElement> m_listFiles = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button FB_INFO_BTN_DELETE;
        private System.Windows.Forms.Button FB_INFO_BTN_CANCEL;
        private System.Windows.Forms.Button FB_INFO_BTN_NEXT;
        private System.Windows.Forms.Button FB_INFO_BTN_OPEN_FILES;
        private System.Windows.Forms.ComboBox FB_INFO_COMBO_PRIVACY;
        private System.Windows.Forms.Label FB_INFO_STATIC_DESCRIPTION;
        private System.Windows.Forms.TextBox FB_INFO_EDIT_DESCRIPTION;
        private System.Windows.Forms.TextBox FB_INFO_EDIT_TITLE;
        private System.Windows.Forms.ListBox FB_INFO_LISTBOX_UPLOAD_FILES;
        private System.Windows.Forms.Label FB_INFO_STATIC_PRIVACY;
        private System.Windows.Forms.Label FB_INFO_STATIC_TITLE;
        private System.Windows.Forms.Label FB_INFO_STATIC_FILES;
        private System.Windows.Forms.Label FB_INFO_STATIC_INFO;
        private System.Windows.Forms.PictureBox FB_INFO_PICBOX_ME;
        private System.Windows.Forms.Label FB_INFO_STATIC_LOGOUT;
        private System.Windows.Forms.Label FB_INFO_STATIC_ME;

        public XFbUploadInfoPage(XMain oXMain)
        {
            m_oXMain = oXMain;
            // Must run before the text assignments below, because they target controls that it
            // creates.
            InitializeComponent();

            string strColon = ":";

            FB_INFO_STATIC_INFO.Text = m_oXMain.MAKESTR("LAB", "LAB_FB_UPLOAD_TITLE", "Upload Video(s) to Facebook");
            FB_INFO_STATIC_DESCRIPTION.Text = m_oXMain.MAKESTR("LAB", "LAB_DESC", "Description") + strColon;
            FB_INFO_STATIC_FILES.Text = m_oXMain.MAKESTR("LAB", "LAB_STR_FILE_NAME", "Files") + strColon;
            FB_INFO_STATIC_PRIVACY.Text = m_oXMain.MAKESTR("LAB", "LAB_FB_PRIVACY", "Privacy") + strColon;
            FB_INFO_STATIC_TITLE.Text = m_oXMain.MAKESTR("LAB", "LAB_TITLE", "Title") + strColon;
            FB_INFO_STATIC_LOGOUT.Text = m_oXMain.MAKESTR("LAB", "LAB_LOGOUT", "Logout");

            FB_INFO_BTN_CANCEL.Text = m_oXMain.MAKESTR("LAB", "LAB_CANCEL", "Cancel");
            FB_INFO_BTN_NEXT.Text = m_oXMain.MAKESTR("LAB", "LAB_WIZARD_NEXT", "Next");
            FB_INFO_BTN_OPEN_FILES.Text = m_oXMain.MAKESTR("LAB", "LAB_OPEN_FILE", "Open Files");

            // The order of these items matters: elements store the selected index, not the text,
            // so a stored 2 means the third entry.
            FB_INFO_COMBO_PRIVACY.Items.AddRange(new object[] 
            {
                m_oXMain.MAKESTR("LAB", "LAB_EVERYONE", "Everyone"),
                m_oXMain.MAKESTR("LAB", "LAB_FRIENDS_OF_FFRIENDS", "Friends of Friends"),
                m_oXMain.MAKESTR("LAB", "LAB_FRIENDS_ONLY", "Friends Only"),
                m_oXMain.MAKESTR("LAB", "LAB_CUSTOM", "Custom")
            });

            m_listFiles = new List<XFbUploadElement>();

            // Sets the default for files picked before the user chooses a privacy, because the
            // open handler copies the combo's current index into each new element.
            FB_INFO_COMBO_PRIVACY.SelectedIndex = 0;

        }

        /// <summary>
        /// Appends to both sequences together and shows only the file name, so "C:\v\a.mp4" appears
        /// as "a.mp4"; the selection is left unchanged.
        /// </summary>
        public void AddListBoxItem(XFbUploadElement element)
        {
            m_listFiles.Add(element);
            FB_INFO_LISTBOX_UPLOAD_FILES.Items.Add(Path.GetFileName(element.m_strFilePath));
        }

        private void FB_INFO_BTN_OPEN_FILES_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = "Video Files(MP4;MPEG;Windows Media Video)|*.mp4;*.mpg;*.wmv",
                Title = m_oXMain.MAKESTR("LAB", "LAB_SEL_VIDEO_UPLOAD", "Select Video to Upload"),
                Multiselect = true
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // A file that no longer exists or is too large is skipped with no message, so
                // fewer rows than were picked may appear.
                for (int i = 0; i < dialog.FileNames.Count(); i++)
                {
                    string strFileName = Path.GetFileName(dialog.FileNames[i]);
                    if (File.Exists(dialog.FileNames[i]))
                    {
                        FileInfo file = new FileInfo(dialog.FileNames[i]);
                        // 1073741824 is 1024 × 1024 × 1024 bytes; a file of exactly that size is
                        // accepted, and one byte more is skipped.
                        const int n1GB_TO_BYTE = 1073741824;                        
                        if (file.Length <= n1GB_TO_BYTE )
                        {
                            // Each new element takes the privacy shown at that moment, so picking
                            // files while a row showing "Friends Only" is selected gives every new
                            // file index 2.
                            XFbUploadElement element = new XFbUploadElement(dialog.FileNames[i], strFileName, strFileName, "", 
                                FB_INFO_COMBO_PRIVACY.SelectedIndex);
                            m_listFiles.Add(element);
                            FB_INFO_LISTBOX_UPLOAD_FILES.Items.Add(strFileName);
                        }
                    }
                }
                // Selecting the first row lets the selection handler fill the editors from that
                // element.
                if (FB_INFO_LISTBOX_UPLOAD_FILES.Items.Count > 0)
                    FB_INFO_LISTBOX_UPLOAD_FILES.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Does nothing when no row is selected; otherwise it removes the same index from both
        /// sequences.
        /// </summary>
        private void FB_INFO_BTN_DELETE_Click(object sender, EventArgs e)
        {
            int index = FB_INFO_LISTBOX_UPLOAD_FILES.SelectedIndex;
            if (index >= 0)
            {
                // m_listFiles is shortened first, so a selection change raised by the list box
                // removal already sees both counts reduced.
                m_listFiles.RemoveAt(index);
                FB_INFO_LISTBOX_UPLOAD_FILES.Items.RemoveAt(index);
                if (FB_INFO_LISTBOX_UPLOAD_FILES.Items.Count > 0)
                    FB_INFO_LISTBOX_UPLOAD_FILES.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// With an empty list nothing happens. Clicking the button moves focus, so a Leave handler
        /// commits the focused editor before this runs. Elements are passed in list order.
        /// </summary>
        private void FB_INFO_BTN_NEXT_Click(object sender, EventArgs e)
        {
            if (m_listFiles.Count() > 0) 
            {
                foreach( XFbUploadElement element in m_listFiles)
                {
                    m_oXMain.SetFbUploadElement(element);
                }
                m_oXMain.PostMsg(DorviTecParam.COMMAND_FB_SHOW_COPY_RIGHT, 0, 0);
                this.Hide();
                this.Close();
            }
        }
        private void FB_INFO_BTN_CANCEL_Click(object sender, EventArgs e)
        {
            // Only posts the close command; this form does not close itself here.
            m_oXMain.PostMsg(DorviTecParam.COMMAND_XMW_CLOSE, 0, 0);
        }
        private void FB_INFO_STATIC_LOGOUT_Click(object sender, EventArgs e)
        {
            // The label works as a link; its hover colours are set by the two mouse handlers
            // below.
            m_oXMain.PostMsg(DorviTecParam.COMMAND_XMW_FB_LOGOUT, 0, 0);
        }



        /// <summary>
        /// The name is shown at once, while PictureBox.LoadAsync fetches the picture in the
        /// background from a file path or URL.
        /// </summary>
        public void SetAboutMe(string strPath, string strName)
        {
            FB_INFO_STATIC_ME.Text = strName;
            FB_INFO_PICBOX_ME.LoadAsync(strPath);
        }

        public void ShowAboutMe()
        {
            // Asks XMain to load the profile data, which is expected to come back through
            // SetAboutMe.
            m_oXMain.PostMsg(DorviTecParam.COMMAND_FB_LOAD_PIC_ME, 0, 0);
        }

        /// <summary>
        /// Runs ShowAboutMe on a separate thread, so posting the request does not block the form's
        /// first display.
        /// </summary>
        private void XFbUploadInfoPage_Shown(object sender, EventArgs e)
        {
            //顯示個人頭像及個人名稱
            Thread thd = new Thread(ShowAboutMe);
            thd.Start();
        }

        private void FB_INFO_STATIC_LOGOUT_MouseMove(object sender, MouseEventArgs e)
        {
            FB_INFO_STATIC_LOGOUT.ForeColor = Color.FromArgb(148, 0, 211);
        }

        private void FB_INFO_STATIC_LOGOUT_MouseLeave(object sender, EventArgs e)
        {
            // Restores the same White that the designer assigns, undoing the hover colour.
            FB_INFO_STATIC_LOGOUT.ForeColor = Color.White;
        }

        private void FB_INFO_LISTBOX_UPLOAD_FILES_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = FB_INFO_LISTBOX_UPLOAD_FILES.SelectedIndex;

            // The selection is checked against both counts, so the code never reads past the end
            // of m_listFiles if the two sequences differ.
            if (index >= 0 && index < FB_INFO_LISTBOX_UPLOAD_FILES.Items.Count &&
                index < m_listFiles.Count())
            {
                FB_INFO_EDIT_TITLE.Text = m_listFiles[index].m_strTitle;
                FB_INFO_EDIT_DESCRIPTION.Text = m_listFiles[index].m_strDescription;
                FB_INFO_COMBO_PRIVACY.SelectedIndex = m_listFiles[index].m_nPrivacy;
            }
            else
            {
                // Taken when no row is selected, for example index -1 after the list empties: the
                // editors are cleared and privacy resets to the first entry.
                FB_INFO_EDIT_TITLE.Text = "";
                FB_INFO_EDIT_DESCRIPTION.Text = "";
                FB_INFO_COMBO_PRIVACY.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Edits are committed only when focus leaves the editor, and only to the row that is
        /// selected at that moment.
        /// </summary>
        private void FB_INFO_EDIT_TITLE_Leave(object sender, EventArgs e)
        {
            int index = FB_INFO_LISTBOX_UPLOAD_FILES.SelectedIndex;

            if (index >= 0 && index < FB_INFO_LISTBOX_UPLOAD_FILES.Items.Count &&
                index < m_listFiles.Count())
            {
                m_listFiles[index].SetTitle(FB_INFO_EDIT_TITLE.Text);
            }
        }

        private void FB_INFO_EDIT_DESCRIPTION_Leave(object sender, EventArgs e)
        {
            int index = FB_INFO_LISTBOX_UPLOAD_FILES.SelectedIndex;

            if (index >= 0 && index < FB_INFO_LISTBOX_UPLOAD_FILES.Items.Count &&
                index < m_listFiles.Count())
            {
                m_listFiles[index].SetDescription(FB_INFO_EDIT_DESCRIPTION.Text);
            }
        }

        private void FB_INFO_COMBO_PRIVACY_Leave(object sender, EventArgs e)
        {
            int index = FB_INFO_LISTBOX_UPLOAD_FILES.SelectedIndex;

            if (index >= 0 && index < FB_INFO_LISTBOX_UPLOAD_FILES.Items.Count &&
                index < m_listFiles.Count())
            {
                // Stores the index, not the text, matching how the selection handler restores it
                // later.
                m_listFiles[index].SetPrivacy(FB_INFO_COMBO_PRIVACY.SelectedIndex);
            }

        }
        
        /// <summary>
        /// Releases designer-owned components only on an explicit dispose, then lets Form release
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout and default texts come from the form's resources; the constructor then overwrites
        /// the label and button texts with localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PribeLix.XFbUploadInfoPage));
            this.FB_INFO_BTN_DELETE = new System.Windows.Forms.Button();
            this.FB_INFO_BTN_CANCEL = new System.Windows.Forms.Button();
            this.FB_INFO_BTN_NEXT = new System.Windows.Forms.Button();
            this.FB_INFO_BTN_OPEN_FILES = new System.Windows.Forms.Button();
            this.FB_INFO_COMBO_PRIVACY = new System.Windows.Forms.ComboBox();
            this.FB_INFO_STATIC_DESCRIPTION = new System.Windows.Forms.Label();
            this.FB_INFO_EDIT_DESCRIPTION = new System.Windows.Forms.TextBox();
            this.FB_INFO_EDIT_TITLE = new System.Windows.Forms.TextBox();
            this.FB_INFO_LISTBOX_UPLOAD_FILES = new System.Windows.Forms.ListBox();
            this.FB_INFO_STATIC_PRIVACY = new System.Windows.Forms.Label();
            this.FB_INFO_STATIC_TITLE = new System.Windows.Forms.Label();
            this.FB_INFO_STATIC_FILES = new System.Windows.Forms.Label();
            this.FB_INFO_STATIC_INFO = new System.Windows.Forms.Label();
            this.FB_INFO_PICBOX_ME = new System.Windows.Forms.PictureBox();
            this.FB_INFO_STATIC_LOGOUT = new System.Windows.Forms.Label();
            this.FB_INFO_STATIC_ME = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.FB_INFO_PICBOX_ME)).BeginInit();
            this.SuspendLayout();
            // 
            // FB_INFO_BTN_DELETE
            // 
            resources.ApplyResources(this.FB_INFO_BTN_DELETE, "FB_INFO_BTN_DELETE");
            this.FB_INFO_BTN_DELETE.Name = "FB_INFO_BTN_DELETE";
            this.FB_INFO_BTN_DELETE.UseVisualStyleBackColor = true;
            this.FB_INFO_BTN_DELETE.Click += new System.EventHandler(this.FB_INFO_BTN_DELETE_Click);
            // 
            // FB_INFO_BTN_CANCEL
            // 
            resources.ApplyResources(this.FB_INFO_BTN_CANCEL, "FB_INFO_BTN_CANCEL");
            this.FB_INFO_BTN_CANCEL.Name = "FB_INFO_BTN_CANCEL";
            this.FB_INFO_BTN_CANCEL.UseVisualStyleBackColor = true;
            this.FB_INFO_BTN_CANCEL.Click += new System.EventHandler(this.FB_INFO_BTN_CANCEL_Click);
            // 
            // FB_INFO_BTN_NEXT
            // 
            resources.ApplyResources(this.FB_INFO_BTN_NEXT, "FB_INFO_BTN_NEXT");
            this.FB_INFO_BTN_NEXT.Name = "FB_INFO_BTN_NEXT";
            this.FB_INFO_BTN_NEXT.UseVisualStyleBackColor = true;
            this.FB_INFO_BTN_NEXT.Click += new System.EventHandler(this.FB_INFO_BTN_NEXT_Click);
            // 
            // FB_INFO_BTN_OPEN_FILES
            // 
            resources.ApplyResources(this.FB_INFO_BTN_OPEN_FILES, "FB_INFO_BTN_OPEN_FILES");
            this.FB_INFO_BTN_OPEN_FILES.Name = "FB_INFO_BTN_OPEN_FILES";
            this.FB_INFO_BTN_OPEN_FILES.UseVisualStyleBackColor = true;
            this.FB_INFO_BTN_OPEN_FILES.Click += new System.EventHandler(this.FB_INFO_BTN_OPEN_FILES_Click);
            // 
            // FB_INFO_COMBO_PRIVACY
            // 
            this.FB_INFO_COMBO_PRIVACY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.FB_INFO_COMBO_PRIVACY, "FB_INFO_COMBO_PRIVACY");
            this.FB_INFO_COMBO_PRIVACY.FormattingEnabled = true;
            this.FB_INFO_COMBO_PRIVACY.Name = "FB_INFO_COMBO_PRIVACY";
            this.FB_INFO_COMBO_PRIVACY.Leave += new System.EventHandler(this.FB_INFO_COMBO_PRIVACY_Leave);
            // 
            // FB_INFO_STATIC_DESCRIPTION
            // 
            this.FB_INFO_STATIC_DESCRIPTION.BackColor = System.Drawing.Color.Transparent;
            this.FB_INFO_STATIC_DESCRIPTION.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.FB_INFO_STATIC_DESCRIPTION, "FB_INFO_STATIC_DESCRIPTION");
            this.FB_INFO_STATIC_DESCRIPTION.Name = "FB_INFO_STATIC_DESCRIPTION";
            // 
            // FB_INFO_EDIT_DESCRIPTION
            // 
            this.FB_INFO_EDIT_DESCRIPTION.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.FB_INFO_EDIT_DESCRIPTION, "FB_INFO_EDIT_DESCRIPTION");
            this.FB_INFO_EDIT_DESCRIPTION.Name = "FB_INFO_EDIT_DESCRIPTION";
            this.FB_INFO_EDIT_DESCRIPTION.Leave += new System.EventHandler(this.FB_INFO_EDIT_DESCRIPTION_Leave);
            // 
            // FB_INFO_EDIT_TITLE
            // 
            this.FB_INFO_EDIT_TITLE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.FB_INFO_EDIT_TITLE, "FB_INFO_EDIT_TITLE");
            this.FB_INFO_EDIT_TITLE.Name = "FB_INFO_EDIT_TITLE";
            this.FB_INFO_EDIT_TITLE.Leave += new System.EventHandler(this.FB_INFO_EDIT_TITLE_Leave);
            // 
            // FB_INFO_LISTBOX_UPLOAD_FILES
            // 
            this.FB_INFO_LISTBOX_UPLOAD_FILES.BackColor = System.Drawing.SystemColors.Window;
            this.FB_INFO_LISTBOX_UPLOAD_FILES.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.FB_INFO_LISTBOX_UPLOAD_FILES, "FB_INFO_LISTBOX_UPLOAD_FILES");
            this.FB_INFO_LISTBOX_UPLOAD_FILES.FormattingEnabled = true;
            this.FB_INFO_LISTBOX_UPLOAD_FILES.Name = "FB_INFO_LISTBOX_UPLOAD_FILES";
            this.FB_INFO_LISTBOX_UPLOAD_FILES.SelectedIndexChanged += new System.EventHandler(this.FB_INFO_LISTBOX_UPLOAD_FILES_SelectedIndexChanged);
            // 
            // FB_INFO_STATIC_PRIVACY
            // 
            this.FB_INFO_STATIC_PRIVACY.BackColor = System.Drawing.Color.Transparent;
            this.FB_INFO_STATIC_PRIVACY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.FB_INFO_STATIC_PRIVACY, "FB_INFO_STATIC_PRIVACY");
            this.FB_INFO_STATIC_PRIVACY.Name = "FB_INFO_STATIC_PRIVACY";
            // 
            // FB_INFO_STATIC_TITLE
            // 
            this.FB_INFO_STATIC_TITLE.BackColor = System.Drawing.Color.Transparent;
            this.FB_INFO_STATIC_TITLE.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.FB_INFO_STATIC_TITLE, "FB_INFO_STATIC_TITLE");
            this.FB_INFO_STATIC_TITLE.Name = "FB_INFO_STATIC_TITLE";
            // 
            // FB_INFO_STATIC_FILES
            // 
            this.FB_INFO_STATIC_FILES.BackColor = System.Drawing.Color.Transparent;
            this.FB_INFO_STATIC_FILES.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.FB_INFO_STATIC_FILES, "FB_INFO_STATIC_FILES");
            this.FB_INFO_STATIC_FILES.Name = "FB_INFO_STATIC_FILES";
            // 
            // FB_INFO_STATIC_INFO
            // 
            this.FB_INFO_STATIC_INFO.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.FB_INFO_STATIC_INFO, "FB_INFO_STATIC_INFO");
            this.FB_INFO_STATIC_INFO.Name = "FB_INFO_STATIC_INFO";
            // 
            // FB_INFO_PICBOX_ME
            // 
            this.FB_INFO_PICBOX_ME.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.FB_INFO_PICBOX_ME, "FB_INFO_PICBOX_ME");
            this.FB_INFO_PICBOX_ME.Name = "FB_INFO_PICBOX_ME";
            this.FB_INFO_PICBOX_ME.TabStop = false;
            // 
            // FB_INFO_STATIC_LOGOUT
            // 
            this.FB_INFO_STATIC_LOGOUT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(132)))), ((int)(((byte)(181)))));
            this.FB_INFO_STATIC_LOGOUT.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.FB_INFO_STATIC_LOGOUT, "FB_INFO_STATIC_LOGOUT");
            this.FB_INFO_STATIC_LOGOUT.ForeColor = System.Drawing.Color.White;
            this.FB_INFO_STATIC_LOGOUT.Name = "FB_INFO_STATIC_LOGOUT";
            this.FB_INFO_STATIC_LOGOUT.Click += new System.EventHandler(this.FB_INFO_STATIC_LOGOUT_Click);
            this.FB_INFO_STATIC_LOGOUT.MouseLeave += new System.EventHandler(this.FB_INFO_STATIC_LOGOUT_MouseLeave);
            this.FB_INFO_STATIC_LOGOUT.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FB_INFO_STATIC_LOGOUT_MouseMove);
            // 
            // FB_INFO_STATIC_ME
            // 
            resources.ApplyResources(this.FB_INFO_STATIC_ME, "FB_INFO_STATIC_ME");
            this.FB_INFO_STATIC_ME.Name = "FB_INFO_STATIC_ME";
            // 
            // XFbUploadInfoPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.FB_INFO_STATIC_ME);
            this.Controls.Add(this.FB_INFO_PICBOX_ME);
            this.Controls.Add(this.FB_INFO_STATIC_LOGOUT);
            this.Controls.Add(this.FB_INFO_BTN_DELETE);
            this.Controls.Add(this.FB_INFO_BTN_CANCEL);
            this.Controls.Add(this.FB_INFO_BTN_NEXT);
            this.Controls.Add(this.FB_INFO_BTN_OPEN_FILES);
            this.Controls.Add(this.FB_INFO_COMBO_PRIVACY);
            this.Controls.Add(this.FB_INFO_STATIC_DESCRIPTION);
            this.Controls.Add(this.FB_INFO_EDIT_DESCRIPTION);
            this.Controls.Add(this.FB_INFO_EDIT_TITLE);
            this.Controls.Add(this.FB_INFO_LISTBOX_UPLOAD_FILES);
            this.Controls.Add(this.FB_INFO_STATIC_PRIVACY);
            this.Controls.Add(this.FB_INFO_STATIC_TITLE);
            this.Controls.Add(this.FB_INFO_STATIC_FILES);
            this.Controls.Add(this.FB_INFO_STATIC_INFO);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "XFbUploadInfoPage";
            this.Shown += new System.EventHandler(this.XFbUploadInfoPage_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.FB_INFO_PICBOX_ME)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
