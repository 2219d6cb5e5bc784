// Stands in for the YouTube client library (Google.GData / Google.YouTube): sign-in against the
// stand-in service folder's accounts and resumable uploads into it (see StubServer).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Authentication;
using Google.GData.Client;
using Google.GData.Extensions.MediaRss;
using Google.GData.YouTube;

namespace Google.YouTube
{
    public class YouTubeRequestSettings
    {
        public NetworkCredential Credentials { get; private set; }

        /// <summary>
        /// applicationName and developerKey are dropped and only the credentials are kept, while
        /// the library's settings keep both for the requests they make.
        /// </summary>
        public YouTubeRequestSettings(string applicationName, string developerKey, string userName, string password)
        {
            Credentials = new NetworkCredential(userName, password);
        }
    }

    public class YouTubeRequest
    {
        public YouTubeService Service { get; private set; }
        public YouTubeRequestSettings Settings { get; private set; }

        public YouTubeRequest(YouTubeRequestSettings settings)
        {
            Settings = settings;
            Service = new YouTubeService();
        }

        /// <summary>The signed-in account's activity feed, whose URL names the account.</summary>
        public Feed<Activity> GetActivities()
        {
            return new Feed<Activity> { AtomFeed = new AtomFeed { Feed = "http://gdata.youtube.com/feeds/api/users/" + Service.Account() + "/events" } };
        }
    }

    public class Activity
    {
    }

    public class Feed<T>
    {
        public AtomFeed AtomFeed { get; internal set; }
    }

    /// <summary>A video to upload; its values are kept in its YouTubeEntry.</summary>
    public class Video
    {
        public YouTubeEntry YouTubeEntry { get; private set; }
        public string Title { get { return YouTubeEntry.Title; } set { YouTubeEntry.Title = value; } }
        public string Keywords { get { return YouTubeEntry.Keywords; } set { YouTubeEntry.Keywords = value; } }
        public string Description { get { return YouTubeEntry.Description; } set { YouTubeEntry.Description = value; } }
        public bool Private { get { return YouTubeEntry.Private; } set { YouTubeEntry.Private = value; } }
        public List<MediaCategory> Tags { get { return YouTubeEntry.Categories; } }

        public Video()
        {
            YouTubeEntry = new YouTubeEntry();
        }
    }
}

namespace Google.GData.YouTube
{
    public class YouTubeService
    {
        private NetworkCredential credentials;

        public void setUserCredentials(string userName, string password)
        {
            credentials = new NetworkCredential(userName, password);
        }

        /// <summary>Throws unless the email and password are listed in the accounts file.</summary>
        public void QueryClientLoginToken()
        {
            Account();
        }

        internal string Account()
        {
            string[] account = StubServer.FindAccount(f => f[1] == credentials.UserName && f[2] == credentials.Password);
            if (account == null)
                throw new AuthenticationException("Invalid credentials");
            return account[0];
        }
    }

    public class YouTubeEntry
    {
        public MediaFileSource MediaSource { get; set; }
        public List<AtomLink> Links { get; private set; }
        internal string Title, Keywords, Description;
        internal bool Private;
        internal List<MediaCategory> Categories = new List<MediaCategory>();

        public YouTubeEntry()
        {
            Links = new List<AtomLink>();
        }
    }
}

namespace Google.GData.Extensions.MediaRss
{
    public class MediaCategory
    {
        internal readonly string Value;

        /// <summary>
        /// scheme is dropped and only the value is kept, unlike the library's MediaCategory, which
        /// keeps its scheme.
        /// </summary>
        public MediaCategory(string value, string scheme)
        {
            Value = value;
        }
    }
}

namespace Google.GData.Client
{
    public class Authenticator
    {
        public string DeveloperKey { get; set; }
    }

    public class ClientLoginAuthenticator : Authenticator
    {
        /// <summary>
        /// Every argument is ignored and nothing is signed in here; the library's authenticator
        /// carries the credentials on its requests.
        /// </summary>
        public ClientLoginAuthenticator(string applicationName, string serviceName, NetworkCredential credentials)
        {
        }
    }

    public static class ServiceNames
    {
        public const string YouTube = "youtube";
    }

    public class AtomFeed
    {
        public string Feed { get; internal set; }
    }

    public class AtomLink
    {
        internal readonly string HRef;
        public string Rel { get; set; }

        public AtomLink(string link)
        {
            HRef = link;
        }
    }

    public class MediaFileSource
    {
        internal readonly string FileName;

        /// <summary>
        /// contentType is dropped; only the file name is kept, and ContentLength reads that file's
        /// size on each call.
        /// </summary>
        public MediaFileSource(string fileName, string contentType)
        {
            FileName = fileName;
        }

        public long ContentLength { get { return new FileInfo(FileName).Length; } }

        public static string GetContentTypeForFileName(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".mp4": return "video/mp4";
                case ".mpg": case ".mpeg": return "video/mpeg";
                case ".wmv": return "video/x-ms-wmv";
                default: return "application/octet-stream";
            }
        }
    }
}

namespace Google.GData.Client.ResumableUpload
{
    public class ResumableUploader
    {
        public const string CreateMediaRelation = "resumable-create-media";
        private readonly int chunkSize;
        private readonly Dictionary<object, StubServer> uploads = new Dictionary<object, StubServer>();
        public event EventHandler<AsyncOperationCompletedEventArgs> AsyncOperationCompleted;
        public event EventHandler<AsyncOperationProgressEventArgs> AsyncOperationProgress;

        public ResumableUploader(int chunkSizeInMegabytes)
        {
            chunkSize = chunkSizeInMegabytes * 1024 * 1024;
        }

        /// <summary>
        /// Uploads the entry's media file into the folder of the account that its create-media link
        /// (".../users/account/uploads") names.
        /// </summary>
        public void InsertAsync(Authenticator authentication, YouTubeEntry entry, object userData)
        {
            string[] link = entry.Links.First(l => l.Rel == CreateMediaRelation).HRef.Split('/');
            string file = entry.MediaSource.FileName;
            uploads[userData] = new StubServer(link[Array.IndexOf(link, "users") + 1], Path.GetFileName(file.Replace('\\', '/')), file, chunkSize,
                new Dictionary<string, object> { { "title", entry.Title }, { "keywords", entry.Keywords }, { "description", entry.Description },
                    { "category", string.Join(",", entry.Categories.Select(c => c.Value)) }, { "private", entry.Private } },
                (percent, total) => AsyncOperationProgress?.Invoke(this, new AsyncOperationProgressEventArgs(percent, userData)),
                (error, cancelled) => AsyncOperationCompleted?.Invoke(this, new AsyncOperationCompletedEventArgs(error, cancelled, userData)));
        }

        public void CancelAsync(object userData)
        {
            uploads[userData].Cancel();
        }
    }

    public class AsyncOperationCompletedEventArgs : AsyncCompletedEventArgs
    {
        public AsyncOperationCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
        {
        }
    }

    public class AsyncOperationProgressEventArgs : ProgressChangedEventArgs
    {
        public AsyncOperationProgressEventArgs(int progressPercentage, object userState) : base(progressPercentage, userState)
        {
        }
    }
}
