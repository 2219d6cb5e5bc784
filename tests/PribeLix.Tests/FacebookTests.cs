/*
 * Drives the Facebook branch of the wizard from start to finish. It chooses the Facebook link,
 * feeds the login page's browser a redirect address carrying an access token, fills the info page,
 * passes the terms page and watches the upload state dialog. Pages are read through Main's named
 * fields on every access. After the wizard swaps pages, a property therefore returns the new
 * instance or null, and tests keep an earlier instance to notice the change. The helpers build on
 * each other in a fixed order: Choose, then SignIn, then ToTerms. Each one waits with Until for
 * the next page before it returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Facebook;
using Xunit;

namespace PribeLix.Tests
{
    public class FacebookTests : Wizard
    {
        /// <summary>
        /// Sign-in is simulated by raising a navigation to this address, with the token in the
        /// fragment or the error in the query. No page is actually loaded.
        /// </summary>
        const string Redirect = "https://www.facebook.com/connect/login_success.html";

        /// <summary>
        /// Each read goes back to Main, so a page that the wizard has replaced or dropped shows up
        /// here as a different instance or as null.
        /// </summary>
        XFbLoginPage Login { get { return Get<XFbLoginPage>(Main, "m_oFbLoginPage"); } }
        XFbUploadInfoPage Info { get { return Get<XFbUploadInfoPage>(Main, "m_oFbUploadInfoPage"); } }
        XFbCopyRightPage Terms { get { return Get<XFbCopyRightPage>(Main, "m_oFbCopyRightPage"); } }
        XFBUploadStateDialog State { get { return Get<XFBUploadStateDialog>(Main, "m_oFbUploadStateDialog"); } }

        /// <summary>
        /// Looks up the named control on whichever info page is current at the moment of the call,
        /// not on one captured earlier.
        /// </summary>
        T InfoControl<T>(string name) { return Get<T>(Info, name); }

        /// <summary>
        /// Calls the link's protected click handler directly instead of clicking it, then blocks
        /// until the wizard has created the login page.
        /// </summary>
        void Choose()
        {
            Raise(Get<LinkLabel>(Window, "XMW_LINK_FACEBOOK"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Until(() => Login != null);
        }

        /// <summary>
        /// What the login page's browser raises when it reaches the address.
        /// </summary>
        void Navigate(string url, bool pump = true)
        {
            Raise(Get<WebBrowser>(Login, "FB_LOGIN_BROWSER"), "OnNavigated", new WebBrowserNavigatedEventArgs(new Uri(url)));
            // Callers pass pump false when the navigation is expected to end the run, as the
            // refused sign-in test does, so nothing more is pumped after it.
            if (pump)
                Pump();
        }

        /// <summary>
        /// A token with expires_in=0 is enough to move on. The wait ends only once the info page
        /// has filled its account label, so later steps work on a page that is already signed in.
        /// </summary>
        void SignIn()
        {
            Choose();
            Navigate(Redirect + "#access_token=" + Token + "&expires_in=0");
            Until(() => Info != null && InfoControl<Label>("FB_INFO_STATIC_ME").Text != "");
        }

        /// <summary>
        /// Each file is queued with its file name as both display name and title, an empty
        /// description and privacy 0. The upload test later expects exactly these as "title:
        /// holiday.mp4", an empty description and EVERYONE.
        /// </summary>
        void ToTerms(params string[] files)
        {
            SignIn();
            foreach (string file in files)
                Info.AddListBoxItem(new XFbUploadElement(file, Path.GetFileName(file), Path.GetFileName(file), "", 0));
            InfoControl<Button>("FB_INFO_BTN_NEXT").PerformClick();
            Until(() => Terms != null);
        }

        /// <summary>
        /// Goes through State on every read, so it is only read after Upload has created the state
        /// dialog.
        /// </summary>
        string StateText
        {
            get { return Get<Label>(State, "FB_STATE_STATIC_UPLOAD").Text; }
        }

        [Fact]
        public void SignInFollowsTheBrowserToTheInfoPage()
        {
            Run(() =>
            {
                Choose();
                Assert.True(Window.FB_LINK_BG.Visible);
                Assert.Same(Login, Window.XMW_PANEL_VIEW.Controls[0]);
                XFbLoginPage first = Login;
                // A navigation to an address that is neither the success nor the error redirect
                // makes the wizard build a new, visible login page. The instance comparison in the
                // wait detects that replacement.
                Navigate("https://www.facebook.com/login/help.php");
                Until(() => Login != first && Login.Visible);

                // Once the token arrives, the info page shows the account name and the previous
                // login page is left disabled.
                Navigate(Redirect + "#access_token=" + Token + "&expires_in=0");
                Until(() => Info != null && InfoControl<Label>("FB_INFO_STATIC_ME").Text == "Alice Liddell");
                Assert.False(Login.Enabled);
            });
        }

        [Fact]
        public void RefusedSignInEndsTheProgram()
        {
            Assert.True(Run(() =>
            {
                Choose();
                // The refusal comes as error parameters in the query string rather than a token in
                // the fragment. The test only checks that Run returns true.
                Navigate(Redirect + "?error_reason=user_denied&error=access_denied", pump: false);
            }));
        }

        [Fact]
        public void InfoPageKeepsEachFilesFieldsAndHandsThemOn()
        {
            string holiday = Video("holiday.mp4"), party = Video("party.wmv");
            Run(() =>
            {
                SignIn();
                foreach (string file in new[] { holiday, party })
                    Info.AddListBoxItem(new XFbUploadElement(file, Path.GetFileName(file), Path.GetFileName(file), "", 0));
                ListBox files = InfoControl<ListBox>("FB_INFO_LISTBOX_UPLOAD_FILES");
                TextBox title = InfoControl<TextBox>("FB_INFO_EDIT_TITLE"), description = InfoControl<TextBox>("FB_INFO_EDIT_DESCRIPTION");
                ComboBox privacy = InfoControl<ComboBox>("FB_INFO_COMBO_PRIVACY");

                // Edits made while the second file is selected are stored into that element when
                // each field raises Leave. Selecting the first file afterwards must show that
                // file's own defaults: its file name, an empty description and privacy 0.
                files.SelectedIndex = 1;
                title.Text = "Party";
                description.Text = "At night";
                privacy.SelectedIndex = XFbUploadElement.FB_PRIVACY_ONLY_FRIENDS;
                foreach (Control field in new Control[] { title, description, privacy })
                    Raise(field, "OnLeave", EventArgs.Empty);
                files.SelectedIndex = 0;
                Assert.Equal(new object[] { "holiday.mp4", "", 0 }, new object[] { title.Text, description.Text, privacy.SelectedIndex });

                // Deleting the selected first file leaves the second one selected, so its stored
                // fields reappear. The 2 checked here is the FB_PRIVACY_ONLY_FRIENDS value set
                // above.
                InfoControl<Button>("FB_INFO_BTN_DELETE").PerformClick();
                Assert.Equal(new object[] { "Party", "At night", 2 }, new object[] { title.Text, description.Text, privacy.SelectedIndex });
                InfoControl<Button>("FB_INFO_BTN_NEXT").PerformClick();
                Until(() => Terms != null);
                // Next copies the remaining elements into Main's upload list. Single fails if the
                // deleted file were still queued there.
                XFbUploadElement queued = Get<IList<XFbUploadElement>>(Main, "m_listFbVideoUpload").Single();
                Assert.Equal(new object[] { party, "Party", "At night", 2 }, new object[] { queued.m_strFilePath, queued.m_strTitle, queued.m_strDescription, queued.m_nPrivacy });
            });
        }

        [Fact]
        public void CancelOnTheInfoPageEndsTheProgram()
        {
            Assert.True(Run(() =>
            {
                SignIn();
                InfoControl<Button>("FB_INFO_BTN_CANCEL").PerformClick();
            }));
        }

        [Fact]
        public void TermsGateTheUploadAndGoBackWithTheFiles()
        {
            string holiday = Video("holiday.mp4");
            Run(() =>
            {
                ToTerms(holiday);
                AssertUploadFollowsAgreement(Terms, "FB");

                XFbUploadInfoPage first = Info;
                // Going back builds a new info page, so the wait compares instances. The list on
                // that new page must still hold the queued file.
                Get<Button>(Terms, "FB_COPY_BTN_PREVIES").PerformClick();
                Until(() => Info != first);
                Assert.Equal(new[] { "holiday.mp4" }, InfoControl<ListBox>("FB_INFO_LISTBOX_UPLOAD_FILES").Items.Cast<string>());
            });
        }

        [Fact]
        public void UploadPostsEachFileThenDoneEndsTheProgram()
        {
            string holiday = Video("holiday.mp4", 100000), party = Video("party.wmv", 5000);
            Assert.True(Run(() =>
            {
                ToTerms(holiday, party);
                // The Held is released only after the 0/2 status and the hidden main window have
                // been checked.
                Held held = new Held();
                Upload(Terms, "FB", "m_oFbUploadStateDialog");
                Assert.Equal("Upload 0/2 items to Facebook", StateText);
                Assert.False(Window.Visible);
                held.Release();
                Until(() => StateText == "Upload Files to Facebook Complete !");
                string alice = Path.Combine(Server, "alice");
                // The sizes 100000 and 5000 given to Video must arrive unchanged in the account's
                // folder on the test server. The sidecar text records the title, the description
                // and the privacy name for privacy 0.
                Assert.Equal(new long[] { 100000, 5000 }, new[] { "holiday.mp4", "party.wmv" }.Select(f => new FileInfo(Path.Combine(alice, f)).Length));
                Assert.Equal(new[] { "title: holiday.mp4", "description: ", "privacy: EVERYONE" }, File.ReadAllLines(Path.Combine(alice, "holiday.mp4.txt")));

                Get<Button>(State, "FB_STATE_BTN_DONE").PerformClick();
            }));
        }

        [Fact]
        public void CancelAfterConfirmationStopsTheUpload()
        {
            string holiday = Video("holiday.mp4");
            Run(() =>
            {
                ToTerms(holiday);
                Held held = new Held();
                Upload(Terms, "FB", "m_oFbUploadStateDialog");
                CancelHeldUpload(State, "FB", held);
                Until(() => StateText == "The upload was cancelled !");
                Assert.False(File.Exists(Path.Combine(Server, "alice", "holiday.mp4")));
            });
        }

        [Fact]
        public void RepeatedCompletionStartsTheNextFileOnce()
        {
            string[] files = { Video("a.mp4"), Video("b.mp4"), Video("c.mp4") };
            Run(() =>
            {
                ToTerms(files);
                Held held = new Held();
                Upload(Terms, "FB", "m_oFbUploadStateDialog");
                // With three files queued, one upload has started at this point. Raising its
                // completion twice must add only one new state, giving 2, not 3.
                IList<UserState> started = Get<IList<UserState>>(Main, "m_listUploadState");
                var done = new FacebookApiEventArgs(null, false, started.Single());
                Main.OnFbDone(null, done);
                Main.OnFbDone(null, done);
                Pump();
                Assert.Equal(2, started.Count);
                held.Release();
            });
        }

        /// <summary>
        /// Each privacy constant maps to its post value name, and FB_PRIVACY_ONLY_FRIENDS maps to
        /// ALL_FRIENDS. An unknown value such as 7 falls back to EVERYONE.
        /// </summary>
        [Theory]
        [InlineData(XFbUploadElement.FB_PRIVACY_EVERYONE, "EVERYONE")]
        [InlineData(XFbUploadElement.FB_PRIVACY_FRIENDS_OF_FRIENDS, "FRIENDS_OF_FRIENDS")]
        [InlineData(XFbUploadElement.FB_PRIVACY_ONLY_FRIENDS, "ALL_FRIENDS")]
        [InlineData(XFbUploadElement.FB_PRIVACY_CUSTOM, "CUSTOM")]
        [InlineData(7, "EVERYONE")]
        public void ElementPackagesItsPostParameters(int privacy, string value)
        {
            var element = new XFbUploadElement(Video("show.mp4", 10), "show.mp4", "Show", "Evening", privacy);
            element.PackageParameters();
            Assert.Equal("Show", element.parameters["title"]);
            Assert.Equal("Evening", element.parameters["description"]);
            Assert.Equal(value, ((IDictionary<string, object>)element.parameters["privacy"])["value"]);
            // The source is a FacebookMediaObject whose content type follows the .mp4 extension.
            // The element records the 10-byte size written by Video.
            var source = (FacebookMediaObject)element.parameters["source"];
            Assert.Equal(new[] { "show.mp4", "video/mp4" }, new[] { source.FileName, source.ContentType });
            Assert.Equal(10, element.m_lFileSize);
        }
    }
}
