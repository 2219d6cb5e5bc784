// Stand-in for Media Center's environment and playback (Microsoft.MediaCenter): dialogs and
// playback are shown as lines on the console.
using System;
using System.Collections.Generic;

namespace Microsoft.MediaCenter
{
    [Flags]
    public enum DialogButtons { Ok = 1, Cancel = 2 }

    public enum DialogResult { Ok, Cancel, Timeout }

    public delegate void DialogClosedCallback(DialogResult result);

    public enum MediaType { TV }

    public enum PlayState { Undefined, Paused, Playing }

    public class MediaCenterEnvironment
    {
        public MediaExperience MediaExperience { get; private set; }

        public void Dialog(string text, string caption, DialogButtons buttons, int timeout, bool isModal)
        {
            Console.WriteLine("Dialog [" + caption + "] " + text.Trim());
        }

        // No one presses a button on the console, so the dialog closes as if its time ran out.
        public void Dialog(string text, string caption, IEnumerable<object> buttons, int timeout, bool isModal, string imagePath, DialogClosedCallback callback)
        {
            Dialog(text, caption, DialogButtons.Ok, timeout, isModal);
            callback(DialogResult.Timeout);
        }

        /// <summary>
        /// addToQueue is ignored and each call replaces MediaExperience, unlike Media Center, which
        /// queues the media when addToQueue is true.
        /// </summary>
        public void PlayMedia(MediaType mediaType, object media, bool addToQueue)
        {
            Console.WriteLine("Live TV on channel " + media);
            MediaExperience = new MediaExperience { MediaMetadata = new Dictionary<string, object> { { "Channel", media } } };
        }
    }

    public class MediaExperience
    {
        public MediaTransport Transport { get; } = new MediaTransport();

        public IDictionary<string, object> MediaMetadata { get; set; }

        public void GoToFullScreen()
        {
            Console.WriteLine("Full screen");
        }
    }

    public class MediaTransport
    {
        float playRate = 1;

        public PlayState PlayState { get; private set; } = PlayState.Playing;

        public float PlayRate
        {
            get { return playRate; }
            set
            {
                playRate = value;
                PlayState = value == 0 ? PlayState.Paused : PlayState.Playing;
                Console.WriteLine("Play rate " + value);
            }
        }

        public TimeSpan Position { get; set; }
    }
}
