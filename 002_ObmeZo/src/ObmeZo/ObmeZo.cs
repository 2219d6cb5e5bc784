/*
 * Lets the user adjust five color types, indexed 0 to 4, on a device reached through a ZenneLia
 * object. Each type's range and current value live in a static array that CheckValid also reads.
 * init must run first: it creates the five entries, asks the device for each type's min, max,
 * default and current value, applies values saved in the registry or the defaults, and then starts
 * playback on a separate thread. The step methods move the selected type by fixed parts of its
 * range, clamped to min and max, and send each result to the device through SetVideoColor before
 * recording it. Save writes current values to the registry and exits; Abort restores defaults
 * without writing and exits.
 */
using Microsoft.MediaCenter;
using Microsoft.MediaCenter.UI;
using System;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;              // Marshal..., Dll, ...


namespace ObmeZo
{
    //------------------------------------------------------
    // Set all colors extend from 001
    //------------------------------------------------------
    public class ColorAdjust : ModelItem
    {
        //---------------------------------------------
        // Member of Adjust Colors
        //---------------------------------------------
        protected Timer ui_timer = new Timer();
        /// <summary>
        /// Deadline after which the timer handler turns the value text white again and clears Info;
        /// each CurValue change moves it 1.5 s ahead.
        /// </summary>
        protected DateTime showChangedTime = DateTime.Now;

        //------------
        // Private
        //------------
        private string _Info = "";
        /// <summary>
        /// Bound color of the value text: red while a change is being shown, white otherwise.
        /// </summary>
        protected Microsoft.MediaCenter.UI.Color _WordColor = WordColor_WHITE;

        //---------------------------------------------
        // Static Members
        //---------------------------------------------
        protected static string friendlyName = "";
        /// <summary>
        /// init rebuilds this from the friendly name returned by colorAPI, so the registry key
        /// differs per device name.
        /// </summary>
        protected static string regpath = "Software\\DorteRo\\VC\\" + friendlyName + "\\Amp";
        /// <summary>
        /// One entry per color type, indexed 0..4. Being static, the same entries are seen by every
        /// ColorAdjust and CheckValid instance. Entries are created only in init, so they must not
        /// be used before init has run.
        /// </summary>
        public static ColorRange[] colorRange = new ColorRange[5];
        //[-- about BrightRange --]
        protected static Microsoft.MediaCenter.UI.Color WordColor_RED = new Microsoft.MediaCenter.UI.Color(255, 0, 0);
        protected static Microsoft.MediaCenter.UI.Color WordColor_WHITE = new Microsoft.MediaCenter.UI.Color(240, 240, 240);

        /// <summary>
        /// Single static device wrapper used for all range queries, reads and writes.
        /// </summary>
        public static ZenneLia colorAPI = new ZenneLia();

        //---------------------------------------------
        // Member of API
        //---------------------------------------------
        public int gnVideoColorType;

        /// <summary>
        /// Displayed text of the selected value with an apostrophe suffix; the VideoColorType
        /// setter writes this field directly so the status timer is not started.
        /// </summary>
        public string _CurValue;
        public string CurValue
        {
            set
            {
                string valueWithUnit = value + "'";          // eg.  n'
                _CurValue = valueWithUnit;

                // Shows the change in red; the timer handler turns it back to white once the
                // deadline set below has passed.
                WordColor = WordColor_RED;
                Info = "Info: Setting color...";
                FirePropertyChanged("CurValue");

                // Each call pushes the deadline 1.5 s ahead, so rapid changes keep the red status
                // until 1.5 s after the last one. With 500 ms ticks, the reset happens on the
                // first tick at or after that point.
                showChangedTime = DateTime.Now.AddMilliseconds(1500);
                ui_timer.Interval = 500;
                // Removing before adding keeps a single subscription, since this setter runs on
                // every change and += alone would stack handlers.
                ui_timer.Tick -= new EventHandler(UiTimerEventHandler);
                ui_timer.Tick += new EventHandler(UiTimerEventHandler);
                ui_timer.Start();
            }
            get
            {
                return _CurValue;
            }
        }

        //--------------------------------
        // For SkinFile Binding
        //--------------------------------
        public string Info
        {
            set
            {
                _Info = value;
                FirePropertyChanged("Info");
            }
            get
            {
                return _Info;
            }
        }

        public string Version
        {
            get
            {
                return "V" + DorteRo.SystemTool.ProgramInformation.GetVersion();
            }
        }

        /// <summary>
        /// Left offset string for the skin, chosen from the window aspect ratio reported by
        /// ZenneLia.GetWindowSize.
        /// </summary>
        public string ViewPortLeftPosition
        {
            get
            {
                try
                {
                    int width, height;
                    ZenneLia.GetWindowSize(out width, out height);
                    // Examples: 1920x1200 gives 1.6 and "Parent, 0.152"; 1920x1080 gives about
                    // 1.78 and 0.17; 1024x768 gives about 1.33 and 0.07. A zero height gives
                    // infinity or NaN instead of throwing, which lands on 0.17 or 0.07.
                    double result = (double)width / height;
                    // Exact equality holds for sizes whose quotient rounds to the same double as
                    // the literal 1.6, such as 1920/1200 or 1280/800.
                    if( result == 1.6 )
                    {
                        return "Parent, 0.152";
                    }
                    else
                    {
                        if (result > 1.6)
                        {
                            return "Parent, 0.17";
                        }
                        else
                        { 
                            return "Parent, 0.07";
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                // Reached only when GetWindowSize throws; it uses the same value as the
                // narrower-than-1.6 case.
                return "Parent, 0.07";
            }
        }

        //[-- about BrightRange --]
        public Microsoft.MediaCenter.UI.Color WordColor
        {
            set
            {
                _WordColor = value;
                FirePropertyChanged("WordColor");
            }
            get
            {
                return _WordColor;
            }
        }

        public int VideoColorType
        {
            get
            {
                return gnVideoColorType;
            }
            set
            {
                // Invalid types are ignored, so the selection stays on a usable type. Values
                // outside 0..4 throw IndexOutOfRangeException. This writes _CurValue directly, so
                // the status timer does not start; only the change event fires.
                if (colorRange[value].isValid)
                {
                    gnVideoColorType = value;
                    _CurValue = colorRange[value].current + "'";
                    FirePropertyChanged("CurValue");
                }
            }
        }

        //---------------------------------------------
        // Destructor
        //---------------------------------------------
        ~ColorAdjust()
        {
            // On finalization, applies the saved registry values (or the defaults) to the device
            // again, then releases the timer.
            LoadSavedVideoColors();
            if (ui_timer != null) ui_timer.Dispose();
            base.Dispose();
        }

        //---------------------------------------------
        // ~init
        //  Create a ZenneLia obj, and init.
        //  GetDefaultVideoColors
        //  LoadSavedVideoColors
        //---------------------------------------------
        public void init()
        {
            int i;

            try
            {
                // The entries must exist before GetDefaultVideoColors writes their fields through
                // out parameters.
                for (i = 0; i < 5; i++)
                {
                    colorRange[i] = new ColorRange();
                }

                try
                {
                    // Failures in device setup, in the friendly name query or in range loading go
                    // to the inner handler, which picks a message from the exception text.
                    colorAPI.init();
                    friendlyName = colorAPI.getFriendlyName();
                    // The key includes the device friendly name, so saved values are kept
                    // separately per device name.
                    regpath = "SOFTWARE\\DorteRo\\VC\\" + friendlyName + "\\Amp";

                    //--------------------------
                    // Get all settings
                    //--------------------------
                    GetDefaultVideoColors();
                    LoadSavedVideoColors();
                }
                catch (Exception ex)
                {
                    MyAddIn.s_session.BackPage();//else get the same error message twice
                    MyAddIn.s_session.BackPage();
                    MyAddIn.s_session.BackPage();
                    // The first two cases match the message text exactly and the third by
                    // substring; any other error gets the generic message.
                    if (ex.Message.Equals("ERROR_NO_ENABLED_DORTERO_DEVICE"))
                    {
                        Application.MediaCenterEnvironment.Dialog("Current used card is not DorteRo TV Tuner Card, Plug-in will stop.", "Warning", DialogButtons.Cancel, 10, true);
                    }
                    else if (ex.Message.Equals("AVERGRAPH_E_SNAPSHOT"))
                    {
                        Application.MediaCenterEnvironment.Dialog("DorteRo Snapshot filter not found, Plug-in will stop.", "Warning", DialogButtons.Cancel, 10, true);
                    }
                    else if (ex.Message.Contains("required pointer is null"))
                    {
                        Application.MediaCenterEnvironment.Dialog("Device is not ready. Plug-in will stop.", "Warning", DialogButtons.Cancel, 10, true);
                    }
                    else
                    {
                        Application.MediaCenterEnvironment.Dialog("Unknown error, Plug-in will stop.", "Warning", DialogButtons.Cancel, 10, true);
                    }
                    // Returns before the playback thread is created, so a failed init does not
                    // start playback.
                    MyAddIn.exitPlugIn();
                    return;
                }
            }
            catch (Exception ex)
            {
                // Reached when creating the ColorRange entries fails, or when something inside the
                // inner handler throws.
                Application.MediaCenterEnvironment.Dialog("Current LiveTV is not using DorteRo TV Tuner Card.\nPlease check that your tuner hardware is properly installed and plug-in.", "Warning", DialogButtons.Ok, 0, true);
                MyAddIn.exitPlugIn();
                return;
            }
            
            // Playback starts on a new thread, so init returns without waiting for
            // MyAddIn.PlayMedia.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(StartPlayMedia));
            t.Start();   

            return;
        }

        /// <summary>
        /// Entry point for the thread started in init; it passes a null sender and null arguments
        /// to MyAddIn.PlayMedia.
        /// </summary>
        public void StartPlayMedia()
        {
            //----------------------------------
            // Go to FullScreen
            //----------------------------------
            MyAddIn.PlayMedia(null, null);
        }

        //---------------------------------------------
        // GoToFullScreen
        //---------------------------------------------
        public void GoToFullScreen()
        {
            //----------------------------------
            // Go to FullScreen
            //  If not LiveTV, it may be no plya state (no TV connection)
            //          "ME" initiation may be fail.
            //----------------------------------
            if (Application.MediaCenterEnvironment != null && Application.MediaCenterEnvironment.MediaExperience != null)
            {
                // Uses the existing media experience; when none is available, the else branch
                // starts playback instead.
                Application.MediaCenterEnvironment.MediaExperience.GoToFullScreen();
            }
            else
            {
                // For LCD, Comming from COMMAND_LINE
                MyAddIn.PlayMedia(null, null);
            }
        }

        //---------------------------------------------
        // SetVideoColor
        //---------------------------------------------
        public void SetVideoColor(int type, int value)
        {
            try
            {
                // Types marked invalid are skipped silently; an index outside 0..4 throws and is
                // reported by the catch below.
                if (colorRange[type].isValid)
                {
                    // Only the selected type updates the on-screen value and status. Because this
                    // happens before the device call, the new value is shown even when the device
                    // rejects it. This method does not store the value in colorRange; callers
                    // record current themselves.
                    if (type == VideoColorType)
                    {
                        CurValue = value.ToString();
                    }

                    //----------------------
                    // Set (Bright,..)
                    //----------------------
                    colorAPI.setVideoColor(type, value);

                }
            }
            catch (System.Exception)
            {
                Application.PrintErrorMessage("Can't change this value.");
            }
        }

        //---------------------------------------------
        //
        // Get Color [by Type]
        //
        //---------------------------------------------
        public int GetVideoColor(int type)
        {
            // Starts at -1, which is returned if the query throws before writing val.
            int val = -1;
            try
            {
                colorAPI.getVideoColor(type, out val);
            }
            catch
            {
                Application.PrintWanringMessage("Cannot get some property. These settings may be not correct.");
            }
            return val;
        }

        //---------------------------------------------
        // GetDefaultVideoColors
        //---------------------------------------------
        public void GetDefaultVideoColors()
        {
            // Each type is queried on its own, so one unsupported type does not stop the others.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    // min, max and def are written straight into the shared entry; current holds
                    // the device's value at startup until LoadSavedVideoColors replaces it.
                    colorAPI.getColorRange(i, out colorRange[i].min, out colorRange[i].max, out colorRange[i].def);
                    colorAPI.getVideoColor(i, out colorRange[i].current);
                }
                catch (System.Exception)
                {
                    // A failure part-way through may leave some fields already written; with
                    // isValid false, the methods that check it skip this entry.
                    colorRange[i].isValid = false;
                }
            }  
        }

        //---------------------------------------------
        // LoadSavedVideoColors
        //---------------------------------------------
        public void LoadSavedVideoColors()
        {
            for (int i = 0; i < 5; i++)
            {
               if (colorRange[i].isValid)
               {
                   try
                   {
                       int val = 0;

                       // Each index maps to its own registry value name; an index matching no case
                       // leaves val at 0, and 0 is then applied.
                       switch (i)
                       {
                           //-- Common
                           case (int)VideoColorDef.VIDEO_COLOR_BRIGHT:
                               // int.Parse throws when the text read is not a number, which sends
                               // this type to the catch below that applies the default.
                               val = int.Parse(RegistryAdapter.Read(RegistryAdapter.CurrentUser, regpath, "Bri"));
                               break;
                           case (int)VideoColorDef.VIDEO_COLOR_CONTRAST:
                               val = int.Parse(RegistryAdapter.Read(RegistryAdapter.CurrentUser, regpath, "Con"));
                               break;
                           case (int)VideoColorDef.VIDEO_COLOR_Hue:
                               val = int.Parse(RegistryAdapter.Read(RegistryAdapter.CurrentUser, regpath, "Hue"));
                               break;
                           case (int)VideoColorDef.VIDEO_COLOR_SATURATION:
                               val = int.Parse(RegistryAdapter.Read(RegistryAdapter.CurrentUser, regpath, "Sat"));
                               break;
                           case (int)VideoColorDef.VIDEO_COLOR_SHARPNESS:
                               val = int.Parse(RegistryAdapter.Read(RegistryAdapter.CurrentUser, regpath, "Sha"));
                               break;

                           default:
                               break;
                       }
                       // Saved values are applied without clamping to min and max. SetVideoColor
                       // swallows device errors, so current and backup are recorded even if the
                       // device refused the value.
                       SetVideoColor(i, val);
                       colorRange[i].current = val;
                       colorRange[i].backup = colorRange[i].current;
                   }
                   catch (System.Exception)
                   {   //-- Not Save yet
                       // Reached only when reading or parsing fails, since SetVideoColor catches
                       // its own errors.
                       SetVideoColor(i, colorRange[i].def);
                       colorRange[i].current = colorRange[i].def;
                       colorRange[i].backup = colorRange[i].current;
                   }
               }
            }
        }

        //---------------------------------------------
        // LowLow...
        //---------------------------------------------
        public void Low3()
        {
            if (colorRange[VideoColorType].isValid)
            {
                // Large step of one sixth of the range: min 0 and max 255 give 42, so current 100
                // becomes 58. Integer division gives 0 for ranges under 6, hence the floor of 1
                // below.
                int delta = (colorRange[VideoColorType].max - colorRange[VideoColorType].min) / 6;
                if (delta <= 0)
                {
                    delta = 1;
                }
                // Clamped at min: with min 0, current 20 minus 42 becomes 0.
                int val = (colorRange[VideoColorType].current - delta);
                if (val < colorRange[VideoColorType].min)
                {
                    val = colorRange[VideoColorType].min;
                }
                SetVideoColor(VideoColorType, val);
                colorRange[VideoColorType].current = val;
            }
        }

        //---------------------------------------------
        // LowLo...
        //---------------------------------------------
        public void Low2()
        {
            if (colorRange[VideoColorType].isValid)
            {
                // Medium step of one twentieth of the range: 0..255 gives 12. Ranges under 20 fall
                // back to 1.
                int delta = (colorRange[VideoColorType].max - colorRange[VideoColorType].min) / 20;
                if (delta <= 0)
                {
                    delta = 1;
                }
                int val = (colorRange[VideoColorType].current - delta);
                if (val < colorRange[VideoColorType].min)
                {
                    val = colorRange[VideoColorType].min;
                }

                SetVideoColor(VideoColorType, val);
                colorRange[VideoColorType].current = val;
            }
        }

        //---------------------------------------------
        // LowLo..
        //---------------------------------------------
        public void Low1()
        {
            if (colorRange[VideoColorType].isValid)
            {
                // Finest step of one unit, clamped at min.
                int delta = 1;
                int val = (colorRange[VideoColorType].current - delta);
                if (val < colorRange[VideoColorType].min)
                {
                    val = colorRange[VideoColorType].min;
                }

                SetVideoColor(VideoColorType, val);
                colorRange[VideoColorType].current = val;
            }
        }

        //---------------------------------------------
        // Default
        //---------------------------------------------
        public void Default()
        {
            if (colorRange[VideoColorType].isValid)
            {
                // Restores the device default for the selected type only; Reset does this for
                // every valid type.
                SetVideoColor(VideoColorType, colorRange[VideoColorType].def);
                colorRange[VideoColorType].current = colorRange[VideoColorType].def;
            }
        }

        //---------------------------------------------
        // High+..
        //---------------------------------------------
        public void High1()
        {
            if (colorRange[VideoColorType].isValid)
            {
                int delta = 1;
                // Same as Low1 but upward, clamped at max.
                int val = (colorRange[VideoColorType].current + delta);
                if (val > colorRange[VideoColorType].max)
                {
                    val = colorRange[VideoColorType].max;
                }

                SetVideoColor(VideoColorType, val);
                colorRange[VideoColorType].current = val;
            }
        }
        //---------------------------------------------
        // High+..
        //---------------------------------------------
        public void High2()
        {
            if (colorRange[VideoColorType].isValid)
            {
                // Same as Low2 but upward: 0..255 gives 12, so current 250 becomes 262 and is
                // clamped to 255.
                int delta = (colorRange[VideoColorType].max - colorRange[VideoColorType].min) / 20;

                if (delta <= 0)
                {
                    delta = 1;
                }
                int val = (colorRange[VideoColorType].current + delta);
                if (val > colorRange[VideoColorType].max)
                {
                    val = colorRange[VideoColorType].max;
                }

                SetVideoColor(VideoColorType, val);
                colorRange[VideoColorType].current = val;
            }
        }
        //---------------------------------------------
        // High+++
        //---------------------------------------------
        public void High3()
        {
            if (colorRange[VideoColorType].isValid)
            {
                // Same as Low3 but upward: 0..100 gives 16, so 90 becomes 106 and is clamped to
                // 100.
                int delta = (colorRange[VideoColorType].max - colorRange[VideoColorType].min) / 6;
                if (delta <= 0)
                {
                    delta = 1;
                }
                int val = (colorRange[VideoColorType].current + delta);

                if (val > colorRange[VideoColorType].max)
                {
                    val = colorRange[VideoColorType].max;
                }

                SetVideoColor(VideoColorType, val);
                colorRange[VideoColorType].current = val;
            }
        }

        //---------------------------------------------
        // Save All Value & Exit
        //---------------------------------------------
        public void Save()
        {
            // Non-modal notice with a 4 second timeout.
            Microsoft.MediaCenter.Hosting.AddInHost.Current.MediaCenterEnvironment.Dialog("Saving all properties and then exit...\n\n\n", "", DialogButtons.Cancel, 4, false);
            for (int i = 0; i < 5; i++)
            {
                // Only valid types are written, so an unsupported type keeps whatever the registry
                // already held.
                if (colorRange[i].isValid)
                {
                    //--------------------------------
                    // Write value into Registry
                    //--------------------------------
                    try
                    {
                        // Each value is written as decimal text under the same name that
                        // LoadSavedVideoColors reads; if a write fails, that type is skipped
                        // silently.
                        switch (i)
                        {
                        //-- Common
                            case (int)VideoColorDef.VIDEO_COLOR_BRIGHT:
                                RegistryAdapter.Write(RegistryAdapter.CurrentUser, regpath, "Bri", colorRange[i].current.ToString());
                                break;
                            case (int)VideoColorDef.VIDEO_COLOR_CONTRAST:
                                RegistryAdapter.Write(RegistryAdapter.CurrentUser, regpath, "Con", colorRange[i].current.ToString());
                                break;
                            case (int)VideoColorDef.VIDEO_COLOR_Hue:
                                RegistryAdapter.Write(RegistryAdapter.CurrentUser, regpath, "Hue", colorRange[i].current.ToString());
                                break;
                            case (int)VideoColorDef.VIDEO_COLOR_SATURATION:
                                RegistryAdapter.Write(RegistryAdapter.CurrentUser, regpath, "Sat", colorRange[i].current.ToString());
                                break;
                            case (int)VideoColorDef.VIDEO_COLOR_SHARPNESS:
                                RegistryAdapter.Write(RegistryAdapter.CurrentUser, regpath, "Sha", colorRange[i].current.ToString());
                                break;

                            default:
                                break;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            // Exits even if some writes failed.
            Application.Exit();
        }

        //---------------------------------------------
        // Cancel & Exit
        //---------------------------------------------
        public void Abort()
        {
            // Device values return to their defaults but the registry is not written, so the next
            // LoadSavedVideoColors applies the last saved values again.
            Reset();
            Application.Exit();
        }

        //---------------------------------------------
        // Set Default Value
        //---------------------------------------------
        public void Reset()
        {
            for (int i = 0; i < 5; i++)
            {
                if (colorRange[i].isValid)
                {
                    SetVideoColor(i, colorRange[i].def);
                    // current follows the default so later steps start from it; backup is left
                    // unchanged.
                    colorRange[i].current = colorRange[i].def;
                    if (i == gnVideoColorType)
                    {
                        CurValue = colorRange[i].def.ToString();
                    }
                }
            }
        }

        //---------------------------------------------
        // About timer event
        //---------------------------------------------
        private void UiTimerEventHandler(Object sender, EventArgs e)
        {
            // Runs every 500 ms while the timer is on. The timer stops only once the deadline has
            // passed, so earlier ticks do nothing.
            if (e != null)
            {
                if (showChangedTime <= DateTime.Now) // is time reached?
                {
                    WordColor = WordColor_WHITE;
                    Info = "Info: ";
                    ui_timer.Stop();
                }
            }

            return;
        }
    }

    //------------------------------------------------------
    // CheckValid
    //------------------------------------------------------
    public class CheckValid : ModelItem
    {
        /// <summary>
        /// Index into ColorAdjust.colorRange; it must be 0..4, and init must have filled the array
        /// before isValid is read.
        /// </summary>
        protected int type;
        // public
        public CheckValid()
        {
        }
        // accessor
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public bool isValid
        {
            // Reads the shared static array, so the result reflects what GetDefaultVideoColors
            // marked. No change event is raised here or when Type changes.
            get { return ColorAdjust.colorRange[Type].isValid; }
        }
    }

}
