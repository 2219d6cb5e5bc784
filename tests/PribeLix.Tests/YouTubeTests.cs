/*
 * Drives the YouTube branch of the wizard: a credential login page whose remember option is stored
 * under the current user's registry, a per-file info page, the terms page and the upload state
 * dialog. Page properties read Main's named fields on every access, so they reflect the wizard
 * swapping or dropping pages. SignIn reuses a login page that is already open, or opens one first,
 * and ToTerms builds on SignIn. Uploads are checked through files the test server writes under the
 * account's folder and through TEMP files in the server root. One test points the program's text
 * lookup at a language file through registry keys it removes afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PribeLix.Tests
{
    public class YouTubeTests : Wizard
    {
        XYTLoginPage Login { get { return Get<XYTLoginPage>(Main, "m_oYtLoginPage"); } }
        XYTUploadInfoPage Info { get { return Get<XYTUploadInfoPage>(Main, "m_oYtInfoPage"); } }
        XYTCopyRightPage Terms { get { return Get<XYTCopyRightPage>(Main, "m_oYtCopyRightPage"); } }
        XYTUploadStateDialog State { get { return Get<XYTUploadStateDialog>(Main, "m_oYtUploadStateDialog"); } }

        T InfoControl<T>(string name) { return Get<T>(Info, name); }

        void Choose()
        {
            Raise(Get<LinkLabel>(Window, "XMW_LINK_YOUTUBE"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Until(() => Login != null);
        }

        /// <summary>
        /// Opens the login page only when none is showing, so it can retry on the same page after a
        /// failed attempt. All three fields are set on every call, so remember is cleared unless a
        /// caller asks for it. Pump lets the click's result reach the page before the caller checks
        /// it.
        /// </summary>
        void SignIn(string password = Password, bool remember = false)
        {
            if (Login == null)
                Choose();
            Get<TextBox>(Login, "YT_LOGIN_EDIT_EMAIL").Text = Email;
            Get<TextBox>(Login, "YT_LOGIN_EDIT_PW").Text = password;
            Get<CheckBox>(Login, "YT_LOGIN_CHECK_REMEMBER").Checked = remember;
            Get<Button>(Login, "YT_LOGIN_BTN_LOGIN").PerformClick();
            Pump();
        }

        /// <summary>
        /// Signs in, queues the files on the info page and goes on to the terms page.
        /// </summary>
        void ToTerms(params string[] files)
        {
            SignIn();
            foreach (string file in files)
                Info.AddListBoxItem(new XYTUploadElement(file, "", "", "", 0, 0));
            InfoControl<Button>("YT_INFO_BTN_NEXT").PerformClick();
            Until(() => Terms != null);
        }

        string StateText
        {
            get { return Get<Label>(State, "YT_STATE_STATIC_UPLOAD").Text; }
        }

        [Fact]
        public void MainWindowOffersBothServices()
        {
            Run(() =>
            {
                LinkLabel[] choices = { Get<LinkLabel>(Window, "XMW_LINK_FACEBOOK"), Get<LinkLabel>(Window, "XMW_LINK_YOUTUBE") };
                // Only links that are both visible and enabled are counted, and they are compared
                // in this fixed order.
                Assert.Equal(new[] { "Facebook", "YouTube" }, choices.Where(c => c.Visible && c.Enabled).Select(c => c.Text));
            });
        }

        [Fact]
        public void SignInRemembersTheAccountAndOpensTheInfoPage()
        {
            // Seeds a remembered account before the run, so the login page must prefill its fields
            // from these registry values. The stored password value is expected back in the field
            // exactly as written.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AppKey))
            {
                key.SetValue("YouTubeLoginMail", "bob@example.com");
                key.SetValue("YouTubeLoginS", "not encrypted");
                key.SetValue("YouTubeCheck", 1, RegistryValueKind.DWord);
            }
            Run(() =>
            {
                Choose();
                Assert.Equal("bob@example.com", Get<TextBox>(Login, "YT_LOGIN_EDIT_EMAIL").Text);
                Assert.Equal("not encrypted", Get<TextBox>(Login, "YT_LOGIN_EDIT_PW").Text);
                Assert.True(Get<CheckBox>(Login, "YT_LOGIN_CHECK_REMEMBER").Checked);

                // A wrong password keeps the typed email, clears the password field and stays on
                // the login page. Hiding the error and clicking again shows that the error appears
                // on each failed attempt and is not left over from the first.
                SignIn("wrong");
                Label error = Get<Label>(Login, "YT_LOGIN_STATIC_ERROR");
                Assert.True(error.Visible);
                Assert.Equal(Email, Get<TextBox>(Login, "YT_LOGIN_EDIT_EMAIL").Text);
                Assert.Equal("", Get<TextBox>(Login, "YT_LOGIN_EDIT_PW").Text);
                Assert.Null(Info);
                error.Visible = false;
                Get<Button>(Login, "YT_LOGIN_BTN_LOGIN").PerformClick();
                Assert.True(error.Visible);

                // With remember checked, a successful sign-in writes the email and the check flag.
                // The stored password value must differ from the typed one.
                SignIn(Password, remember: true);
                Assert.Equal("alice", InfoControl<Label>("YT_INFO_STATIC_ACCOUNT_NAME").Text);
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(AppKey))
                {
                    Assert.Equal(Email, key.GetValue("YouTubeLoginMail"));
                    Assert.NotEqual(Password, key.GetValue("YouTubeLoginS"));
                    Assert.Equal(1, key.GetValue("YouTubeCheck"));
                }

                // Logging out returns to a login page filled from the remembered values, with the
                // password field showing the typed password again.
                Raise(InfoControl<Label>("YT_INFO_STATIC_LOGOUT"), "OnClick", EventArgs.Empty);
                Until(() => Login != null);
                Assert.Equal(Email, Get<TextBox>(Login, "YT_LOGIN_EDIT_EMAIL").Text);
                Assert.Equal(Password, Get<TextBox>(Login, "YT_LOGIN_EDIT_PW").Text);
                Assert.True(Get<CheckBox>(Login, "YT_LOGIN_CHECK_REMEMBER").Checked);
            });
        }
    
        [Fact]
        public void InfoPageKeepsEachFilesFieldsAndHandsThemOn()
        {
            string holiday = Video("holiday.mp4"), party = Video("party.wmv");
            Run(() =>
            {
                SignIn();
                foreach (string file in new[] { holiday, party })
                    Info.AddListBoxItem(new XYTUploadElement(file, "", "", "", 0, 0));
                ListBox files = InfoControl<ListBox>("YT_INFO_LISTBOX_FILES");
                TextBox title = InfoControl<TextBox>("YT_INFO_EDIT_TITLE");
                ComboBox category = InfoControl<ComboBox>("YT_INFO_COMBO_CATEGORY"), privacy = InfoControl<ComboBox>("YT_INFO_COMBO_PRIVACY");
                Assert.Equal(new[] { "holiday.mp4", "party.wmv" }, files.Items.Cast<string>());

                // Fields set while the second file is selected are kept per file. The first file
                // shows its defaults (its file name, category 0, privacy 0), and selecting the
                // second again restores the edits.
                files.SelectedIndex = 1;
                title.Text = "Party";
                category.SelectedIndex = XYTUploadElement.YT_MUSIC;
                privacy.SelectedIndex = 1;
                foreach (Control field in new Control[] { title, category, privacy })
                    Raise(field, "OnLeave", EventArgs.Empty);
                files.SelectedIndex = 0;
                Assert.Equal(new object[] { "holiday.mp4", 0, 0 }, new object[] { title.Text, category.SelectedIndex, privacy.SelectedIndex });
                files.SelectedIndex = 1;
                Assert.Equal(new object[] { "Party", XYTUploadElement.YT_MUSIC, 1 }, new object[] { title.Text, category.SelectedIndex, privacy.SelectedIndex });

                files.SelectedIndex = 0;
                // Deleting the selected first file leaves the second file's stored title on show.
                InfoControl<Button>("YT_INFO_BTN_DELETE").PerformClick();
                Assert.Equal("Party", title.Text);
                InfoControl<Button>("YT_INFO_BTN_NEXT").PerformClick();
                Until(() => Terms != null);
                XYTUploadElement queued = Get<IList<XYTUploadElement>>(Main, "m_listYtVideoUpload").Single();
                // Privacy index 1 reaches the element as m_bPrivate true, and the YT_MUSIC index
                // reaches it as the category name Music.
                Assert.Equal(new object[] { party, "Party", "Music", true }, new object[] { queued.m_strFilePath, queued.m_strTitle, queued.m_strCategory, queued.m_bPrivate });
            });
        }

        [Fact]
        public void CancelOnTheInfoPageEndsTheProgram()
        {
            Assert.True(Run(() =>
            {
                SignIn();
                InfoControl<Button>("YT_INFO_BTN_CANCEL").PerformClick();
            }));
        }

        [Fact]
        public void TermsGateTheUploadAndGoBackWithTheFiles()
        {
            string holiday = Video("holiday.mp4");
            Run(() =>
            {
                ToTerms(holiday);
                AssertUploadFollowsAgreement(Terms, "YT");

                XYTUploadInfoPage first = Info;
                Get<Button>(Terms, "YT_COPY_BTN_PREVIES").PerformClick();
                Until(() => Info != first);
                Assert.Equal(new[] { "holiday.mp4" }, InfoControl<ListBox>("YT_INFO_LISTBOX_FILES").Items.Cast<string>());

                // After returning, Next shows a terms page again. Its cancel drops that page and
                // leaves the main panel empty.
                InfoControl<Button>("YT_INFO_BTN_NEXT").PerformClick();
                Until(() => Terms != null && Terms.Visible);
                Get<Button>(Terms, "YT_COPY_BTN_CANCEL").PerformClick();
                Until(() => Terms == null);
                Assert.Empty(Window.XMW_PANEL_VIEW.Controls);
            });
        }

        [Fact]
        public void UploadSendsEachFileThenDoneEndsTheProgram()
        {
            string holiday = Video("holiday.mp4", 3000), party = Video("party.wmv", 5000);
            Assert.True(Run(() =>
            {
                ToTerms(holiday, party);
                Held held = new Held();
                Upload(Terms, "YT", "m_oYtUploadStateDialog");
                // The status starts at 0/2 while the upload is held. It ends at 100% with both
                // files on the server under TEMP names. These are compared by sorted size, 3000
                // and 5000, because their names are not fixed. Two TEMP files also sit in the
                // server root while the dialog is still open.
                Assert.Equal("Upload 0/2 items to YouTube", StateText);
                held.Release();
                Until(() => StateText == "Upload Files to YouTube Complete !");
                Assert.False(Window.Visible);
                Assert.Equal("100%", Get<Label>(State, "YT_STATE_STATIC_PERCENT").Text);
                string[] uploads = Directory.GetFiles(Path.Combine(Server, "alice"), "TEMP*");
                Assert.Equal(new long[] { 3000, 5000 }, uploads.Where(f => !f.EndsWith(".txt")).Select(f => new FileInfo(f).Length).OrderBy(n => n));
                Assert.Contains("title: holiday.mp4", uploads.Where(f => f.EndsWith(".mp4.txt")).SelectMany(File.ReadAllLines));
                Assert.Equal(2, Directory.GetFiles(Server, "TEMP*").Length);

                Get<Button>(State, "YT_STATE_BTN_DONE").PerformClick();
            }));
            // Pressing Done must have removed those TEMP files from the server root by the time
            // Run returns.
            Assert.Empty(Directory.GetFiles(Server, "TEMP*"));
        }

        [Fact]
        public void CancelAfterConfirmationStopsTheUpload()
        {
            string holiday = Video("holiday.mp4");
            Run(() =>
            {
                ToTerms(holiday);
                Held held = new Held();
                Upload(Terms, "YT", "m_oYtUploadStateDialog");
                CancelHeldUpload(State, "YT", held);
                Until(() => StateText == "The upload was cancelled !");
                // Passes when the account folder was never created, and also when it exists but
                // holds no files.
                Assert.False(Directory.Exists(Path.Combine(Server, "alice")) && Directory.GetFiles(Path.Combine(Server, "alice")).Any());
            });
        }

        [Fact]
        public void LanguageFileReplacesTheDefaultTexts()
        {
            // The machine key supplies the folder that holds language files, and the user key
            // supplies the language name. Together they make Deutsch.lng in the server folder
            // replace LAB_LOGIN, while Cancel has no entry there and keeps its default text.
            const string LangKey = "SOFTWARE\\DorteRo TECHNOLOGIES, Inc.\\TorraZo_GE";
            File.WriteAllText(Path.Combine(Server, "Deutsch.lng"), "[LAB]\nLAB_LOGIN = Anmelden\n");
            using (RegistryKey machine = Registry.LocalMachine.CreateSubKey(LangKey), user = Registry.CurrentUser.CreateSubKey(LangKey))
            {
                machine.SetValue("LangPath", Server);
                user.SetValue("Language", "Deutsch");
            }
            try
            {
                Run(() =>
                {
                    Choose();
                    Assert.Equal("Anmelden", Get<Button>(Login, "YT_LOGIN_BTN_LOGIN").Text);
                    Assert.Equal("Cancel", Get<Button>(Login, "YT_LOGIN_BTN_CANCEL").Text);
                    // Once the machine key is removed, MAKESTR returns the default it is given, so
                    // the lookup follows the registry as it stands at the time of the call.
                    Registry.LocalMachine.DeleteSubKeyTree(LangKey);
                    Assert.Equal("Login", Main.MAKESTR("LAB", "LAB_LOGIN", "Login"));
                });
            }
            finally
            {
                // Passing false for throwOnMissingSubKey lets cleanup run even when the test body
                // has already deleted the machine key.
                Registry.LocalMachine.DeleteSubKeyTree(LangKey, false);
                Registry.CurrentUser.DeleteSubKeyTree(LangKey, false);
            }
        }
    }
}
