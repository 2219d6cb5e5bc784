// Stands in for the Facebook client library (namespace Facebook): the OAuth dialog URL and its
// redirect, and Graph calls answered from the stand-in service folder (see StubServer).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;

namespace Facebook
{
    public static class FacebookOAuthClient
    {
        internal const string LoginSuccess = "https://www.facebook.com/connect/login_success.html";

        public static Uri GetLoginUrl(string appId, Uri redirectUri, string[] scope, IDictionary<string, object> parameters)
        {
            string url = "https://www.facebook.com/dialog/oauth?client_id=" + Uri.EscapeDataString(appId)
                + "&redirect_uri=" + Uri.EscapeDataString(redirectUri == null ? LoginSuccess : redirectUri.AbsoluteUri)
                + "&scope=" + string.Join(",", scope.Select(Uri.EscapeDataString));
            foreach (KeyValuePair<string, object> parameter in parameters)
                url += "&" + Uri.EscapeDataString(parameter.Key) + "=" + Uri.EscapeDataString(Convert.ToString(parameter.Value));
            return new Uri(url);
        }
    }

    public class FacebookOAuthResult
    {
        public string AccessToken { get; private set; }
        public bool IsSuccess { get { return AccessToken != null; } }

        /// <summary>
        /// Parses only the login_success redirect: a token in its fragment is a success, an error
        /// in its query a failure; any other URL gives false.
        /// </summary>
        public static bool TryParse(Uri uri, out FacebookOAuthResult result)
        {
            string token = HttpUtility.ParseQueryString(uri.Fragment.TrimStart('#'))["access_token"];
            bool parsed = uri.GetLeftPart(UriPartial.Path) == FacebookOAuthClient.LoginSuccess
                && (token != null || HttpUtility.ParseQueryString(uri.Query)["error"] != null);
            result = parsed ? new FacebookOAuthResult { AccessToken = token } : null;
            return parsed;
        }
    }

    public class FacebookClient
    {
        private readonly string accessToken;
        private StubServer post;
        public event EventHandler<FacebookApiEventArgs> PostCompleted;
        public event EventHandler<FacebookUploadProgressChangedEventArgs> UploadProgressChanged;

        public FacebookClient(string accessToken)
        {
            this.accessToken = accessToken;
        }

        /// <summary>The accounts-file line whose token is this client's, or null.</summary>
        private string[] Me()
        {
            return StubServer.FindAccount(f => f[3] == accessToken);
        }

        /// <summary>
        /// Only "/me" is answered, from the accounts file and with just id and name; the Facebook
        /// client sends any path to the Graph API and returns its reply.
        /// </summary>
        public IDictionary<string, object> Get(string path)
        {
            string[] me = Me();
            if (path != "/me" || me == null)
                throw new FacebookApiException("Cannot get " + path);
            return new Dictionary<string, object> { { "id", me[0] }, { "name", me[4] } };
        }

        /// <summary>Posts parameters["source"] to "/me/videos" with its title, description and privacy.</summary>
        public void PostAsync(string path, IDictionary<string, object> parameters, object userState)
        {
            if (path != "/me/videos")
                throw new FacebookApiException("Cannot post to " + path);
            FacebookMediaObject source = (FacebookMediaObject)parameters["source"];
            post = new StubServer(Me()?[0], source.FileName, source.Value, 64 * 1024,
                new Dictionary<string, object> { { "title", parameters["title"] }, { "description", parameters["description"] },
                    { "privacy", ((IDictionary<string, object>)parameters["privacy"])["value"] } },
                (percent, total) => UploadProgressChanged?.Invoke(this, new FacebookUploadProgressChangedEventArgs(percent, total, userState)),
                (error, cancelled) => PostCompleted?.Invoke(this, new FacebookApiEventArgs(error, cancelled, userState)));
        }

        public void CancelAsync()
        {
            post?.Cancel();
        }
    }

    public class FacebookApiException : Exception
    {
        public FacebookApiException(string message) : base(message)
        {
        }
    }

    public class FacebookApiEventArgs : AsyncCompletedEventArgs
    {
        public FacebookApiEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
        {
        }
    }

    public class FacebookUploadProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public long TotalBytesToSend { get; private set; }

        public FacebookUploadProgressChangedEventArgs(int progressPercentage, long totalBytesToSend, object userState) : base(progressPercentage, userState)
        {
            TotalBytesToSend = totalBytesToSend;
        }
    }

    public class FacebookMediaObject
    {
        internal byte[] Value;
        public string FileName { get; set; }
        public string ContentType { get; set; }

        public void SetValue(byte[] value)
        {
            Value = value;
        }
    }
}
