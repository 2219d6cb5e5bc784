/*
 * Main Media Center entry point. Launch stores the host and builds the page session and
 * Application. It then opens the native colour library and reads the device name as a check before
 * showing the main page. If that check throws, a warning dialog chosen by the exception message is
 * shown and the add-in backs out instead. A power handler, registered only after a successful
 * launch, stops playback and exits on suspend; Uninitialize detaches it and reapplies the saved
 * colours.
 */
using System;
using System.Collections.Generic;
using Microsoft.MediaCenter;
using Microsoft.MediaCenter.UI;
using Microsoft.MediaCenter.Hosting;
using Microsoft.Win32;
using DorteRo.SystemTool;
namespace ObmeZo
{
    public class MyAddIn : IAddInModule, IAddInEntryPoint
    {
        /// <summary>
        /// Set by Launch; BackPage and exitPlugIn need Launch to have run first.
        /// </summary>
        public static HistoryOrientedPageSession s_session;
        public static AddInHost host = null;
        public void Initialize(
        Dictionary<String, Object> appInfo,
        Dictionary<String, Object> entryPointInfo)
        {
        }
        /// <summary>
        /// On unload, detaches the power handler and reapplies the saved colour settings for the
        /// current device. With no signal it does not wait for one.
        /// </summary>
        public void Uninitialize()
        {
            // A new delegate for the same method and instance compares equal to the one added in
            // Launch, so this removes it. If none was added, the removal does nothing.
            Microsoft.Win32.SystemEvents.PowerModeChanged -= new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
            // Returns at once without restoring anything if AVAmpc.Uninitialize has already set
            // bDisposed.
            AVAmpc.LoadColorSettings(false);
        }
        /// <summary>
        /// Separate from Application's own flag. exitPlugIn reads it to decide whether to close the
        /// application on versions above 5.
        /// </summary>
        static private bool GoneToPage = false;
        public void Launch(AddInHost host)
        {
            MyAddIn.host = host;
            s_session = new HistoryOrientedPageSession();
            // Must be built before the try, because the error dialogs read
            // Application.MediaCenterEnvironment, which uses the host stored by this constructor.
            Application app = new Application(s_session, host);
            try
            {
                ZenneLia dorvitec = new ZenneLia();
                dorvitec.init();
                // The name itself is discarded; the call only checks that the device answers.
                dorvitec.getFriendlyName();

            }
            catch (Exception error)
            {
                // These strings must match the messages thrown by ZenneLia.ProcessException.
                // Each dialog closes itself after 10 seconds.
                if (error.Message.Equals("ERROR_NO_ENABLED_DORTERO_DEVICE"))
                {
                    Application.MediaCenterEnvironment.Dialog("Current used card is not DorteRo TV Tuner Card, Plug-in will stop.", "Warning", DialogButtons.Ok, 10, true);
                }
                else if (error.Message.Equals("AVERGRAPH_E_SNAPSHOT"))
                {
                    Application.MediaCenterEnvironment.Dialog("DorteRo Snapshot filter not found, Plug-in will stop.", "Warning", DialogButtons.Ok, 10, true);
                }
                else if (error.Message.Contains("required pointer is null"))
                {
                    Application.MediaCenterEnvironment.Dialog("Device is not ready. Plug-in will stop.", "Warning", DialogButtons.Ok, 10, true);
                }
                else
                {
                    Application.MediaCenterEnvironment.Dialog("Unknown error, Plug-in will stop.", "Warning", DialogButtons.Ok, 10, true);
                }
                // GoneToPage is still false here on a first launch, so on versions above 5 the
                // add-in only steps back five pages and does not close the application.
                exitPlugIn();
                return;
            }
            app.GoToMainPage();
            GoneToPage = true;
            // Registered only after the main page is shown, so a failed launch attaches no
            // handler.
            Microsoft.Win32.SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
        }
        void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            if (e.Mode == PowerModes.Resume)
            {
            }
            else if (e.Mode == PowerModes.Suspend)
            {
                if (host.MediaCenterEnvironment.MediaExperience != null && host.MediaCenterEnvironment.MediaExperience.Transport != null)
                {
                    // The rate is set to 0 only when the play state is past Undefined.
                    if (host.MediaCenterEnvironment.MediaExperience.Transport.PlayState > PlayState.Undefined)
                    {
                        host.MediaCenterEnvironment.MediaExperience.Transport.PlayRate = 0.0f;
                    }
                }
                if (host != null && host.MediaCenterEnvironment != null)
                {
                    // Exit runs on every suspend, whether or not anything was playing.
                    Application.Exit();
                }
            }
        }
        public static bool PlayMedia(object sendere, EventArgs e)
        {
            // Makes up to three attempts and waits one second only after an exception. If host or
            // its environment is null, the loop ends without waiting and returns false.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    if (host != null && host.MediaCenterEnvironment != null)
                    {
                        if (host.MediaCenterEnvironment.MediaExperience != null)
                        {
                            MediaTransport transport = host.MediaCenterEnvironment.MediaExperience.Transport;
                        }
                        // With no metadata, a rate of 2.0 moves the position to 30 hours;
                        // otherwise the rate is set to 2.0. The break then leaves the loop, so
                        // this branch returns false, and only the PlayMedia branch returns true.
                        if (host.MediaCenterEnvironment.MediaExperience != null && host.MediaCenterEnvironment.MediaExperience.MediaMetadata == null)
                        {
                            if (host.MediaCenterEnvironment.MediaExperience.Transport.PlayRate == 2.0f)
                            {
                                host.MediaCenterEnvironment.MediaExperience.Transport.Position = new TimeSpan(30, 0, 0);
                            }
                            else
                            {
                                host.MediaCenterEnvironment.MediaExperience.Transport.PlayRate = 2.0f;
                            }
                            break;
                        }
                        else
                        {
                            // Used when _tvChannel is missing. If the value exists but is not an
                            // integer, TryParse sets dwSourceID to 0 instead of leaving 3.
                            int dwSourceID = 3;
                            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoSettings");
                            if (registryKey != null)
                            {
                                Object objtvChannel = registryKey.GetValue("_tvChannel");
                                registryKey.Close();
                                if (objtvChannel != null)
                                {
                                    int.TryParse(objtvChannel.ToString(), out dwSourceID);
                                }
                            }
                            host.MediaCenterEnvironment.PlayMedia(MediaType.TV, dwSourceID, false);
                        }
                        return true;
                    }
                }
                catch (Exception error)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
            return false;
        }
        public void BackPage(object sendere, EventArgs e)
        {
            s_session.BackPage();
        }
        public static void exitPlugIn()
        {
            try
            {
                // Same version rule as Application.Exit, but with five steps back in both
                // branches. On 5 or below the application is closed regardless of GoneToPage. Any
                // exception, such as one from a null session, is swallowed.
                if (WMCVersion <= 5)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        s_session.BackPage();
                    }
                    host.ApplicationContext.CloseApplication();
                }
                else
                {
                    if (host != null)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            s_session.BackPage();
                        }
                        if (GoneToPage)
                            host.ApplicationContext.CloseApplication();
                    }
                }
            }
            catch (Exception error)
            {

            }
        }
        /// <summary>
        /// Parses the Media Center Ident value with the invariant culture. Falls back to 5.0 when the
        /// key or value is missing or the value does not parse.
        /// </summary>
        public static double WMCVersion
        {
            get
            {
                RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center");
                if (registryKey != null)
                {
                    object objIdentValue = registryKey.GetValue("Ident");
                    registryKey.Close();
                    if (objIdentValue != null)
                    {
                        double dIdentValue = 5.0;
                        try
                        {
                            dIdentValue = double.Parse(objIdentValue.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                        }
                        return dIdentValue;
                    }
                }
                return 5.0;
            }
        }
    }
}
