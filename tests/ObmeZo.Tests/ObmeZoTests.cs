using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.MediaCenter;
using Microsoft.MediaCenter.Hosting;
using Microsoft.Win32;
using Xunit;

// The add-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObmeZo.Tests
{
    /// <summary>
    /// Each test plays Media Center's part as the console host does: it launches the add-in on a
    /// stand-in host, and when the page is shown creates ColorAdjust and calls init, as the markup
    /// does. The native stand-in is the card.
    /// </summary>
    public class ObmeZoTests : IDisposable
    {
        /// <summary>
        /// Amp holds the saved values (Bri, Con, Hue, Sat, Sha), Ident the Media Center version,
        /// and Video the TV channel.
        /// </summary>
        const string Amp = @"Software\DorteRo\VC\ObmeZo Tests\Amp";
        const string Ident = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center";
        const string Video = @"Software\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoSettings";

        readonly AddInHost host = new AddInHost();
        readonly StringWriter output = new StringWriter();
        readonly TextWriter console = Console.Out;
        readonly List<ColorAdjust> models = new List<ColorAdjust>();
        IDictionary<string, object> page;
        ColorAdjust model;
        bool closed;

        public ObmeZoTests()
        {
            Environment.SetEnvironmentVariable("ZENNELIA_NAME", "ObmeZo Tests");
            // The writer is synchronized because lines can come from pool threads, such as timer
            // ticks, while a test reads the buffer.
            Console.SetOut(TextWriter.Synchronized(output));
            AddInHost.Current = host;
            host.PageShown += (source, markup, properties) =>
            {
                page = properties;
                model = NewModel();
                model.init();
            };
            host.ApplicationClosed += () => closed = true;
            // bDisposed is static, so a value left by an earlier test would carry over without
            // this reset.
            AVAmpc.bDisposed = false;
        }

        public void Dispose()
        {
            // A collected model would apply the saved values again from its finalizer.
            models.ForEach(m => m.Dispose());
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("ZENNELIA_NAME", null);
            Environment.SetEnvironmentVariable("ZENNELIA_ERROR", null);
            Environment.SetEnvironmentVariable("ZENNELIA_WINDOW", null);
            Environment.SetEnvironmentVariable("ZENNELIA_PIN", null);
            Remove(Registry.CurrentUser, Amp);
            Remove(Registry.CurrentUser, Video);
            Remove(Registry.LocalMachine, Ident);
        }

        ColorAdjust NewModel()
        {
            ColorAdjust m = new ColorAdjust();
            models.Add(m);
            return m;
        }

        void Launch()
        {
            new MyAddIn().Launch(host);
        }

        void LaunchWithTv()
        {
            Launch();
            // Playback is started away from the test's thread, so the test polls until
            // MediaExperience exists.
            Until(() => host.MediaCenterEnvironment.MediaExperience != null);
        }

        static void Until(Func<bool> done)
        {
            // This polls up to 100 times at 50 ms, about 5 seconds. The last check is asserted on
            // its own, so a result that arrives after the final sleep still passes.
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(50);
            Assert.True(done());
        }

        static int Device(int type)
        {
            // A fresh ZenneLia sees the same card state as the add-in. Device returns
            // getVideoColor's return value, not its out value, and the tests compare that return.
            ZenneLia card = new ZenneLia();
            card.init();
            int value;
            return card.getVideoColor(type, out value);
        }

        static void Write(RegistryKey root, string path, string name, string value)
        {
            using (RegistryKey key = root.CreateSubKey(path))
                key.SetValue(name, value);
        }

        static string Read(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Amp))
                return key == null ? null : (string)key.GetValue(name);
        }

        /// <summary>Deletes the key and then each parent that is left empty.</summary>
        static void Remove(RegistryKey root, string path)
        {
            // DeleteSubKeyTree with false does nothing when the key is absent, so cleanup works
            // whether or not a test wrote the key.
            root.DeleteSubKeyTree(path, false);
            // The loop climbs the path one level at a time. For Amp it removes "ObmeZo Tests",
            // then "VC", then "DorteRo" while each is empty, and stops at the first parent that
            // still has keys or values, or when no separator is left.
            for (int i = path.LastIndexOf('\\'); i > 0; i = path.LastIndexOf('\\'))
            {
                path = path.Substring(0, i);
                using (RegistryKey key = root.OpenSubKey(path))
                    if (key == null || key.SubKeyCount + key.ValueCount > 0)
                        return;
                root.DeleteSubKey(path);
            }
        }

        [Fact]
        public void LaunchWithCardShowsPageStartsTvAndAppliesSavedValues()
        {
            Write(Registry.CurrentUser, Amp, "Bri", "100");
            Write(Registry.CurrentUser, Video, "_tvChannel", "7");

            LaunchWithTv();

            Assert.IsType<Application>(page["Application"]);
            Assert.Equal(7, host.MediaCenterEnvironment.MediaExperience.MediaMetadata["Channel"]);
            // Only Bri was saved, so it reads 100 and the other four keep the defaults.
            Assert.Equal(new[] { 100, 100, 0, 128, 8 }, new[] { Device(0), Device(1), Device(2), Device(3), Device(4) });
            Assert.False(closed);
        }

        // Both MyAddIn.Launch and ColorAdjust.init turn the card's codes into these warnings.
        [Theory]
        [InlineData(-103, "Current used card is not DorteRo TV Tuner Card, Plug-in will stop.")]
        [InlineData(-101, "DorteRo Snapshot filter not found, Plug-in will stop.")]
        [InlineData(-255, "Unknown error, Plug-in will stop.")]
        public void DeviceErrorWarnsAndExits(int code, string warning)
        {
            Launch();
            // The error is set only after the first Launch, so the first warning comes from init
            // on a new model and the second from Launch itself.
            Environment.SetEnvironmentVariable("ZENNELIA_ERROR", code.ToString());

            NewModel().init();
            Assert.Contains("Dialog [Warning] " + warning, output.ToString());
            Assert.True(closed);

            output.GetStringBuilder().Clear();
            closed = false;
            Launch();
            Assert.Contains("Dialog [Warning] " + warning, output.ToString());
            Assert.True(closed);
        }

        [Fact]
        public void AdjustPicksATypeStepsItShowsTheStatusAndResets()
        {
            LaunchWithTv();
            model.VideoColorType = 4;
            // Marking type 1 invalid makes the switch to 1 refused, so the type stays 4.
            ColorAdjust.colorRange[1].isValid = false;
            model.VideoColorType = 1;
            Assert.Equal(4, model.VideoColorType);

            // High1 moves sharpness by 1, from 8 to 9. The status turns red with "Setting
            // color..." and later goes back to light gray with an empty info line.
            model.High1();
            Assert.Equal("9'", model.CurValue);
            Assert.Equal(9, Device(4));
            Assert.Equal("Info: Setting color...", model.Info);
            Assert.Equal(new Microsoft.MediaCenter.UI.Color(255, 0, 0), model.WordColor);
            Until(() => model.Info == "Info: ");
            Assert.Equal(new Microsoft.MediaCenter.UI.Color(240, 240, 240), model.WordColor);

            model.Default();
            Assert.Equal(8, Device(4));
            model.VideoColorType = 0;
            model.Low3();
            model.Reset();
            // Reset puts every type back to its default: Bri 128 after Low3 took it to 86, and Sha
            // 8.
            Assert.Equal(new[] { 128, 128, 8 }, new[] { Device(0), Device(3), Device(4) });
            Assert.Equal("128'", model.CurValue);
        }

        // Ranges: 0 brightness 0..255, 2 hue -180..180, 4 sharpness 0..15 (fine step 15/20 = 0, so 1).
        [Theory]
        [InlineData(0, 128, "Low3", 86)]
        [InlineData(0, 20, "Low3", 0)]
        [InlineData(2, 170, "High3", 180)]
        [InlineData(0, 128, "Low2", 116)]
        [InlineData(4, 8, "Low2", 7)]
        [InlineData(4, 15, "High2", 15)]
        [InlineData(0, 0, "Low1", 0)]
        [InlineData(0, 255, "High1", 255)]
        public void StepsMoveByTheirShareOfTheRangeAndClamp(int type, int start, string button, int expected)
        {
            LaunchWithTv();
            model.VideoColorType = type;
            ColorAdjust.colorRange[type].current = start;

            typeof(ColorAdjust).GetMethod(button).Invoke(model, null);

            Assert.Equal(expected, ColorAdjust.colorRange[type].current);
            Assert.Equal(expected, Device(type));
        }

        [Fact]
        public void SaveWritesTheFiveValuesThatTheNextStartLoads()
        {
            LaunchWithTv();
            model.High3();
            model.VideoColorType = 4;
            model.Low1();

            model.Save();

            Assert.True(closed);
            // High3 took Bri from 128 to 170 and Low1 took Sha from 8 to 7; the three untouched
            // types are saved at their defaults.
            Assert.Equal(new[] { "170", "100", "0", "128", "7" }, new[] { Read("Bri"), Read("Con"), Read("Hue"), Read("Sat"), Read("Sha") });
            // Reset puts the card back to defaults first, so the 170 and 7 seen after the relaunch
            // can only come from the saved values.
            model.Reset();
            LaunchWithTv();
            Assert.Equal(new[] { 170, 7 }, new[] { Device(0), Device(4) });
        }

        [Fact]
        public void AbortResetsTheCardWritesNothingAndExits()
        {
            LaunchWithTv();
            model.High3();

            model.Abort();

            Assert.True(closed);
            Assert.Equal(128, Device(0));
            Assert.Null(Read("Bri"));
        }

        // Con does not parse and Hue is out of the card's range, so both fall back to defaults.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void RestoreAppliesSavedValuesOrDefaults(bool avampc)
        {
            ZenneLia card = new ZenneLia();
            card.init();
            // All five types start at 10, so any type left at 10 shows that restoring skipped it.
            for (int i = 0; i < 5; i++)
                card.setVideoColor(i, 10);
            Write(Registry.CurrentUser, Amp, "Bri", "100");
            Write(Registry.CurrentUser, Amp, "Con", "x");
            Write(Registry.CurrentUser, Amp, "Hue", "500");
            Write(Registry.CurrentUser, Amp, "Sha", "3");

            if (avampc)
                new AVAmpc().Launch(host);
            else
            {
                // With no signal the unload does not wait for one.
                Environment.SetEnvironmentVariable("ZENNELIA_PIN", "1");
                Assert.True(Task.Run(() => new MyAddIn().Uninitialize()).Wait(5000));
                // With the pin set, the unload applies nothing, so Bri still reads 10.
                Assert.Equal(10, Device(0));
                Environment.SetEnvironmentVariable("ZENNELIA_PIN", null);
                new MyAddIn().Uninitialize();
            }

            // Bri 100 and Sha 3 come from the registry, Con and Hue fall back to 100 and 0, and
            // Sat, never saved, takes 128.
            Assert.Equal(new[] { 100, 100, 0, 128, 3 }, new[] { Device(0), Device(1), Device(2), Device(3), Device(4) });
        }

        [Fact]
        public void FullScreenWithTvOtherwisePlayMediaStartsTv()
        {
            new Application(new HistoryOrientedPageSession(), host);
            MyAddIn.host = host;
            ColorAdjust adjust = NewModel();

            // With no TV playing, the first call starts channel 3, and the second, now with TV,
            // goes to full screen.
            adjust.GoToFullScreen();
            MediaExperience tv = host.MediaCenterEnvironment.MediaExperience;
            Assert.Equal(3, tv.MediaMetadata["Channel"]);
            adjust.GoToFullScreen();
            Assert.Contains("Full screen", output.ToString());

            // With the metadata cleared, the first PlayMedia sets the play rate to 2 and the
            // second moves the position to 30 hours.
            tv.MediaMetadata = null;
            MyAddIn.PlayMedia(null, null);
            Assert.Equal(2f, tv.Transport.PlayRate);
            MyAddIn.PlayMedia(null, null);
            Assert.Equal(TimeSpan.FromHours(30), tv.Transport.Position);
        }

        /// <summary>
        /// Each window aspect gets its own left offset: 16:10 gives 0.152, 16:9 gives 0.17 and 4:3
        /// gives 0.07.
        /// </summary>
        [Theory]
        [InlineData("1920x1200", "Parent, 0.152")]
        [InlineData("1920x1080", "Parent, 0.17")]
        [InlineData("1024x768", "Parent, 0.07")]
        public void VersionAndViewPortFollowTheWindowAspect(string window, string position)
        {
            Environment.SetEnvironmentVariable("ZENNELIA_WINDOW", window);
            ColorAdjust adjust = NewModel();

            Assert.Equal(position, adjust.ViewPortLeftPosition);
            Assert.Equal("V1.0.0.0", adjust.Version);
        }

        [Fact]
        public void PowerSuspendPausesPlaybackAndExits()
        {
            MyAddIn addIn = new MyAddIn();
            addIn.Launch(host);
            Until(() => host.MediaCenterEnvironment.MediaExperience != null);

            // Mono never raises SystemEvents.PowerModeChanged, so the test hands it over.
            typeof(MyAddIn).GetMethod("SystemEvents_PowerModeChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(addIn, new object[] { null, new PowerModeChangedEventArgs(PowerModes.Suspend) });

            Assert.Equal(PlayState.Paused, host.MediaCenterEnvironment.MediaExperience.Transport.PlayState);
            Assert.True(closed);
        }

        // Above version 5 the add-in closes only once its page was shown. The version reads the
        // same where the decimal separator is a comma.
        [Theory]
        [InlineData(null, 5.0, true)]
        [InlineData("x", 5.0, true)]
        [InlineData("6.1", 6.1, false)]
        public void WMCVersionDecidesWhetherAFailedStartCloses(string ident, double version, bool closes)
        {
            // A missing Ident and an unparsable one both read as version 5.0.
            if (ident != null)
                Write(Registry.LocalMachine, Ident, "Ident", ident);
            // GoneToPage is static, so it is cleared to make this Launch count as one whose page
            // was never shown.
            typeof(MyAddIn).GetField("GoneToPage", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Environment.SetEnvironmentVariable("ZENNELIA_ERROR", "-103");
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Launch();

                Assert.Equal(version, MyAddIn.WMCVersion);
                Assert.Equal(version, Application.WMCVersion);
                Assert.Equal(closes, closed);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
