/*
 * Collects YouTube upload details for one or more local video files, then hands them to XMain.
 * Each entry in m_listFiles sits at the same index as its file name in the files list box, so the
 * list box selection picks the element to edit. Selecting a file loads its fields into the
 * editors, and leaving an editor writes that one field back. Next passes every element to XMain
 * and posts a message to move on, while Cancel and Logout act only by calling or posting to XMain.
 * The constructor fills all labels and combo entries through MAKESTR, with English fallbacks.
 */
using System;
using Facebook;
using System.IO;
using System.Net.Mime;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;

namespace PribeLix
{
    public partial class XYTUploadInfoPage : Form
    {
        /// <summary>
        /// Owner window used for localized strings, the account name shown on the page, and all
        /// navigation messages.
        /// </summary>
        private XMain m_oXMain = null;
        /// <summary>
        /// Parallel to YT_INFO_LISTBOX_FILES.Items: index i in both refers to the same file, so
        /// every add and remove must touch both collections at the same index.
        /// </summary>
        private IList<XYTUploadElement> m_listFiles = null;
        public XYTUploadInfoPage(XMain oXMain, string strEmail)
        {
            m_oXMain = oXMain;
            m_listFiles = new List<XYTUploadElement>();

            // The controls are created here, so this must run before any of the text assignments
            // below; those assignments then replace the designer's default texts.
            InitializeComponent();

            string strColon = ":";
            YT_INFO_STATIC_INFO.Text = m_oXMain.MAKESTR("LAB", "LAB_YT_UPLOAD_TITLE", "Upload Video(s) to YouTube");
            YT_INFO_STATIC_ACCOUNT.Text = m_oXMain.MAKESTR("LAB", "LAB_YT_ACCOUNT", "YouTube Account") + strColon;
            YT_INFO_STATIC_ACCOUNT_NAME.Text = m_oXMain.m_strAccount;
            YT_INFO_STATIC_FILES.Text = m_oXMain.MAKESTR("LAB", "LAB_STR_FILE_NAME", "Files") + strColon;
            YT_INFO_STATIC_TITLE.Text = m_oXMain.MAKESTR("LAB", "LAB_TITLE", "Title") + strColon;
            YT_INFO_STATIC_CATEGORY.Text = m_oXMain.MAKESTR("LAB", "LAB_CATEGORY", "Category") + strColon;
            YT_INFO_STATIC_TAGS.Text = m_oXMain.MAKESTR("LAB", "LAB_TAGS", "Tags") + strColon;
            YT_INFO_STATIC_DESCRIPTION.Text = m_oXMain.MAKESTR("LAB", "LAB_DESC", "Description") + strColon;
            YT_INFO_STATIC_PRIVACY.Text = m_oXMain.MAKESTR("LAB", "LAB_FB_PRIVACY", "Privacy") + strColon;
            YT_INFO_STATIC_TAGS_DES.Text = m_oXMain.MAKESTR("LAB","LAB_TAGS_DES", "Separate multiple tags with commas. Each tag must contain at least two characters.");
            YT_INFO_STATIC_PRIVATE_DES.Text = m_oXMain.MAKESTR("LAB", "LAB_PRIVACY_DES", "Personal movies can only be viewed from your account and other YouTube accounts that you authorize.");
            YT_INFO_BTN_CANCEL.Text = m_oXMain.MAKESTR("LAB", "LAB_CANCEL", "Cancel");
            YT_INFO_BTN_NEXT.Text = m_oXMain.MAKESTR("LAB", "LAB_WIZARD_NEXT", "Next");
            YT_INFO_BTN_FILES.Text = m_oXMain.MAKESTR("LAB", "LAB_OPEN_FILE", "File(s)...");
            YT_INFO_STATIC_LOGOUT.Text = m_oXMain.MAKESTR("LAB", "LAB_LOGOUT", "Logout");

            // The privacy combo's width comes from the longest option's byte count in the system
            // default encoding, times the integer part of the font size, plus 20. For example,
            // "Private" is 7 bytes and a font size of 8.25 truncates to 8, giving 7 * 8 + 20 = 76.
            int nMaxWidth = 0;
            int nWidth = 0;
            string strText = null;
            strText = m_oXMain.MAKESTR("LAB", "LAB_PUBLIC", "Public");
            YT_INFO_COMBO_PRIVACY.Items.Add(strText);
            nWidth = System.Text.Encoding.Default.GetBytes(strText).Length;
            if (nWidth > nMaxWidth)
            {
                nMaxWidth = nWidth;
            }
            strText = m_oXMain.MAKESTR("LAB", "LAB_PRIVATE", "Private");
            YT_INFO_COMBO_PRIVACY.Items.Add(strText);
            nWidth = System.Text.Encoding.Default.GetBytes(strText).Length;
            if (nWidth > nMaxWidth)
            {
                nMaxWidth = nWidth;
            }
            YT_INFO_COMBO_PRIVACY.Width = nMaxWidth * (int)(this.Font.Size) + 20;
            // Index 0 is the Public entry, which is also the privacy value that new elements start
            // with.
            YT_INFO_COMBO_PRIVACY.SelectedIndex = 0;

            // The position of each entry is the category value stored in an element's m_nCategory,
            // so reordering this list changes what the stored values mean.
            YT_INFO_COMBO_CATEGORY.Items.AddRange(new object[] 
            {m_oXMain.MAKESTR("LAB", "LAB_AUTOS_VEHICLES", "Autos & Vehicles"),
             m_oXMain.MAKESTR("LAB", "LAB_COMEDY", "Comedy"),
             m_oXMain.MAKESTR("LAB", "LAB_EDUCATION", "Education"),
             m_oXMain.MAKESTR("LAB", "LAB_ENTERTAINMENT", "Entertainment"),
             m_oXMain.MAKESTR("LAB", "LAB_FILM_ANIMATION", "Film & Animation"),
             m_oXMain.MAKESTR("LAB", "LAB_GAMING", "Gaming"),
             m_oXMain.MAKESTR("LAB", "LAB_HOWTO_STYTLE", "Howto & Style"),
             m_oXMain.MAKESTR("LAB", "LAB_MUSIC", "Music"),
             m_oXMain.MAKESTR("LAB", "LAB_NEWS_POLITICS", "News & Politics"),
             m_oXMain.MAKESTR("LAB", "LAB_NONPROFITS_ACTIVISM", "Nonprofits & Activism"),
             m_oXMain.MAKESTR("LAB", "LAB_PEOPLE_BLOGS", "People & Blogs"),
             m_oXMain.MAKESTR("LAB", "LAB_PETS_ANIMALS", "Pets & Animals"),
             m_oXMain.MAKESTR("LAB", "LAB_SCIENCE_TECHNOLOGY", "Science & Technology"),
             m_oXMain.MAKESTR("LAB", "LAB_SPORTS", "Sports"),
             m_oXMain.MAKESTR("LAB", "LAB_TRAVEL_EVENTS", "Travel & Events")});
            YT_INFO_COMBO_CATEGORY.SelectedIndex = 0;
        }

        private void YT_INFO_BTN_FILES_Click(object sender, EventArgs e)
        {
            // Multiselect lets one dialog pick add several elements at once.
            OpenFileDialog openFileDlg = new OpenFileDialog
            {
                Filter = "Video Files(MP4;MPEG;Windows Media Video)|*.mp4;*.mpg;*.wmv",
                Title = m_oXMain.MAKESTR("LAB", "LAB_SEL_VIDEO_UPLOAD", "Select Video to Upload"),
                Multiselect = true
            };
            if (DialogResult.OK == openFileDlg.ShowDialog())
            {
                for (int i = 0; i < openFileDlg.FileNames.Count(); ++i)
                {
                    string strFilepath = openFileDlg.FileNames[i];
                    // Paths that do not exist are skipped without any message.
                    if (true == System.IO.File.Exists(strFilepath))
                    {
                        System.IO.FileInfo oFileInfo = new System.IO.FileInfo(strFilepath);
                        // Files larger than 2147483648 bytes are skipped without notice, while a
                        // file of exactly that size is accepted.
                        if (oFileInfo.Length <= 2147483648L)
                        {
                            // New elements start with empty text and with category and privacy 0,
                            // which matches the first entry in each combo.
                            XYTUploadElement element = new XYTUploadElement(strFilepath, ""/*Title*/, ""/*Tags*/, ""/*Description*/, 0/*Category*/, 0/*Privacy*/);
                            m_listFiles.Add(element);
                            // The list box shows only the file name, while the element keeps the
                            // full path.
                            YT_INFO_LISTBOX_FILES.Items.Add(System.IO.Path.GetFileName(openFileDlg.FileNames[i]));
                        }
                    }
                }
                // Selecting the first entry lets SelectedIndexChanged load it into the editors. If
                // that entry was already selected, the editors keep their current values.
                if (YT_INFO_LISTBOX_FILES.Items.Count > 0)
                {
                    YT_INFO_LISTBOX_FILES.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// With no valid selection, for example -1 after the last file is removed, the editors are
        /// reset to blank text and index 0 instead of reading m_listFiles.
        /// </summary>
        private void YT_INFO_LISTBOX_FILES_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nIndex = YT_INFO_LISTBOX_FILES.SelectedIndex;
            if (nIndex >= 0 && nIndex < YT_INFO_LISTBOX_FILES.Items.Count)
            {
                YT_INFO_EDIT_TITLE.Text = m_listFiles[nIndex].m_strTitle;
                YT_INFO_EDIT_TAGS.Text = m_listFiles[nIndex].m_strKeywords;
                YT_INFO_EDIT_DESCRIPTION.Text = m_listFiles[nIndex].m_strDescription;
                YT_INFO_COMBO_CATEGORY.SelectedIndex = m_listFiles[nIndex].m_nCategory;
                YT_INFO_COMBO_PRIVACY.SelectedIndex = m_listFiles[nIndex].m_nPrivate;
            }
            else
            {
                YT_INFO_EDIT_TITLE.Text = "";
                YT_INFO_EDIT_TAGS.Text = "";
                YT_INFO_EDIT_DESCRIPTION.Text = "";
                YT_INFO_COMBO_CATEGORY.SelectedIndex = 0;
                YT_INFO_COMBO_PRIVACY.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Title edits are saved only when focus leaves the box, and only into the element at the
        /// index selected at that moment.
        /// </summary>
        private void YT_INFO_EDIT_TITLE_Leave(object sender, EventArgs e)
        {
            int nIndex = YT_INFO_LISTBOX_FILES.SelectedIndex;
            if (nIndex >= 0 && nIndex < YT_INFO_LISTBOX_FILES.Items.Count)
            {
                m_listFiles[nIndex].SetTitle(YT_INFO_EDIT_TITLE.Text);
            }
        }

        /// <summary>
        /// Stores the combo's selected index rather than its text, so the value follows the order
        /// of the category list built in the constructor.
        /// </summary>
        private void YT_INFO_COMBO_CATEGORY_Leave(object sender, EventArgs e)
        {
            int nIndex = YT_INFO_LISTBOX_FILES.SelectedIndex;
            if (nIndex >= 0 && nIndex < YT_INFO_LISTBOX_FILES.Items.Count)
            {
                m_listFiles[nIndex].SetCategory(YT_INFO_COMBO_CATEGORY.SelectedIndex);
            }
        }

        /// <summary>
        /// The tags are stored exactly as typed. No comma splitting and no check of the
        /// two-character minimum happens here.
        /// </summary>
        private void YT_INFO_EDIT_TAGS_Leave(object sender, EventArgs e)
        {
            int nIndex = YT_INFO_LISTBOX_FILES.SelectedIndex;
            if (nIndex >= 0 && nIndex < YT_INFO_LISTBOX_FILES.Items.Count)
            {
                m_listFiles[nIndex].SetKeywords(YT_INFO_EDIT_TAGS.Text);
            }
        }

        private void YT_INFO_EDIT_DESCRIPTION_Leave(object sender, EventArgs e)
        {
            int nIndex = YT_INFO_LISTBOX_FILES.SelectedIndex;
            if (nIndex >= 0 && nIndex < YT_INFO_LISTBOX_FILES.Items.Count)
            {
                m_listFiles[nIndex].SetDescription(YT_INFO_EDIT_DESCRIPTION.Text);
            }
        }

        /// <summary>
        /// Stores index 0 for Public and 1 for Private, following the order in which the
        /// constructor added them.
        /// </summary>
        private void YT_INFO_COMBO_PRIVACY_Leave(object sender, EventArgs e)
        {
            int nIndex = YT_INFO_LISTBOX_FILES.SelectedIndex;
            if (nIndex >= 0 && nIndex < YT_INFO_LISTBOX_FILES.Items.Count)
            {
                m_listFiles[nIndex].SetPrivacy(YT_INFO_COMBO_PRIVACY.SelectedIndex);
            }
        }

        /// <summary>
        /// The entry is removed from both collections at the same index so they stay aligned. The
        /// editors are then cleared and the first remaining file, if any, is selected.
        /// </summary>
        private void YT_INFO_BTN_DELETE_Click(object sender, EventArgs e)
        {
            int nIndex = 0;
            if (YT_INFO_LISTBOX_FILES.Items.Count > 0)
            {
                nIndex = YT_INFO_LISTBOX_FILES.SelectedIndex;
                if (nIndex >= 0 && nIndex < YT_INFO_LISTBOX_FILES.Items.Count)
                {
                    YT_INFO_LISTBOX_FILES.Items.RemoveAt(nIndex);
                    m_listFiles.RemoveAt(nIndex);
                    YT_INFO_EDIT_TITLE.Text = "";
                    YT_INFO_EDIT_TAGS.Text = "";
                    YT_INFO_EDIT_DESCRIPTION.Text = "";
                    YT_INFO_COMBO_CATEGORY.SelectedIndex = 0;
                    YT_INFO_COMBO_PRIVACY.SelectedIndex = 0;
                    if (YT_INFO_LISTBOX_FILES.Items.Count > 0)
                    {
                        YT_INFO_LISTBOX_FILES.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Only posts the close command; the file list on this page is not cleared.
        /// </summary>
        private void YT_INFO_BTN_CANCEL_Click(object sender, EventArgs e)
        {
            m_oXMain.PostMsg(DorviTecParam.COMMAND_XMW_CLOSE, 0, 0);
        }

        private void YT_INFO_BTN_NEXT_Click(object sender, EventArgs e)
        {
            if (m_listFiles.Count() > 0)
            {
                foreach (var file in m_listFiles)
	            {       
                    m_oXMain.SetYtUploadElement(file);
	            }
                m_oXMain.PostMsg(DorviTecParam.COMMAND_YT_SHOW_COPY_RIGHT, 0, 0);
            }
        }

        /// <summary>
        /// Appends to both collections so they stay aligned, but it does not change the selection,
        /// so the editors are not refreshed.
        /// </summary>
        public void AddListBoxItem(XYTUploadElement element)
        {
            m_listFiles.Add(element);
            YT_INFO_LISTBOX_FILES.Items.Add(System.IO.Path.GetFileName(element.m_strFilePath));
        }

        private void YT_INFO_STATIC_LOGOUT_Click(object sender, EventArgs e)
        {
            // The YouTube utility is shut down before COMMAND_XMW_YT_LOGIN is posted.
            m_oXMain.UninitialYoutubeUtil();
            // The collected file list is kept on this page; only the login command is posted.
            m_oXMain.PostMsg(DorviTecParam.COMMAND_XMW_YT_LOGIN, 0, 0);
        }

        private void YT_INFO_STATIC_LOGOUT_MouseLeave(object sender, EventArgs e)
        {
            YT_INFO_STATIC_LOGOUT.ForeColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// The label acts like a link: it turns purple while the pointer moves over it, and the
        /// MouseLeave handler above sets it back to blue.
        /// </summary>
        private void YT_INFO_STATIC_LOGOUT_MouseMove(object sender, MouseEventArgs e)
        {
            YT_INFO_STATIC_LOGOUT.ForeColor = System.Drawing.Color.Purple;
        }
    }
}
