// Stand-in for Media Center's add-in hosting (Microsoft.MediaCenter.Hosting): the host program
// learns of shown pages and of CloseApplication through AddInHost's events.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace Microsoft.MediaCenter.Hosting
{
    public interface IAddInModule
    {
        void Initialize(Dictionary<string, object> appInfo, Dictionary<string, object> entryPointInfo);
        void Uninitialize();
    }

    public interface IAddInEntryPoint
    {
        void Launch(AddInHost host);
    }

    public class AddInHost
    {
        /// <summary>
        /// Current can be set here so a test can install its own host; in Media Center the running
        /// host provides it.
        /// </summary>
        public static AddInHost Current { get; set; }

        public MediaCenterEnvironment MediaCenterEnvironment { get; } = new MediaCenterEnvironment();

        public ApplicationContext ApplicationContext { get; }

        /// <summary>The page's address, its markup and its properties.</summary>
        public event Action<string, string, IDictionary<string, object>> PageShown;

        public event Action ApplicationClosed;

        public AddInHost()
        {
            ApplicationContext = new ApplicationContext(this);
        }

        internal void ShowPage(string source, string markup, IDictionary<string, object> properties)
        {
            PageShown?.Invoke(source, markup, properties);
        }

        internal void Close()
        {
            ApplicationClosed?.Invoke();
        }
    }

    public class ApplicationContext
    {
        readonly AddInHost host;

        internal ApplicationContext(AddInHost host)
        {
            this.host = host;
        }

        public void CloseApplication()
        {
            host.Close();
        }
    }

    public class HistoryOrientedPageSession
    {
        readonly Stack<Action> pages = new Stack<Action>();

        /// <summary>
        /// source is resx://Assembly/ResourceBaseName/ResourceName; the page's markup is that
        /// string resource of the add-in's assembly.
        /// </summary>
        public void GoToPage(string source, IDictionary<string, object> properties)
        {
            string[] parts = source.Substring("resx://".Length).Split('/');
            string markup = new ResourceManager(parts[1], Assembly.Load(parts[0])).GetString(parts[2]);
            if (markup == null)
                throw new ArgumentException("No page at " + source);
            AddInHost host = AddInHost.Current;
            Action show = () => host.ShowPage(source, markup, properties);
            pages.Push(show);
            show();
        }

        public void BackPage()
        {
            if (pages.Count > 0)
                pages.Pop();
            if (pages.Count > 0)
                pages.Peek()();
        }

        public void Close()
        {
            pages.Clear();
        }
    }
}
