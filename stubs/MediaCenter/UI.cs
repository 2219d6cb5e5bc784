// Stand-in for Media Center's markup model classes (Microsoft.MediaCenter.UI).
using System;
using System.ComponentModel;
using System.Threading;

namespace Microsoft.MediaCenter.UI
{
    public class ModelItem : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void FirePropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    public struct Color
    {
        readonly byte r, g, b;

        public Color(byte r, byte g, byte b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public override string ToString()
        {
            return r + "," + g + "," + b;
        }
    }

    /// <summary>Ticks every Interval milliseconds on a thread-pool thread while started.</summary>
    public class Timer : IDisposable
    {
        readonly System.Threading.Timer timer;

        public int Interval { get; set; }

        public event EventHandler Tick;

        public Timer()
        {
            // Tick is raised on a pool thread, unlike Media Center's timer, which raises it on the
            // UI thread.
            timer = new System.Threading.Timer(state => Tick?.Invoke(this, EventArgs.Empty));
        }

        public void Start()
        {
            timer.Change(Interval, Interval);
        }

        public void Stop()
        {
            timer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
