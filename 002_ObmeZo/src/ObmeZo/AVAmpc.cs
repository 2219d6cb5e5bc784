/*
 * Media Center entry point that, on launch, waits until the tuner's route pin query returns 0. It
 * then restores five video colour settings from the per-user registry, keyed by the device's
 * friendly name. A static flag set on uninitialize stops the wait and any later restore. That flag
 * is also checked when MyAddIn calls LoadColorSettings on its own unload. Each setting falls back
 * to the device default when its stored value cannot be read or parsed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.MediaCenter.Hosting;
using DorteRo.SystemTool;
namespace ObmeZo
{
    public class AVAmpc : IAddInModule, IAddInEntryPoint
    {
        /// <summary>
        /// Static, so one uninitialize affects every caller. It is never reset, so once it is true
        /// every later LoadColorSettings returns without applying anything.
        /// </summary>
        public static bool bDisposed;
        public void Initialize(
        Dictionary<String, Object> appInfo,
        Dictionary<String, Object> entryPointInfo)
        {
        }

        public void Uninitialize()
        {
            bDisposed = true;
        }
        public void Launch(AddInHost host)
        {
            // Runs with bWait true, so Launch does not return until the poll ends or bDisposed is
            // set.
            LoadColorSettings();
        }
        /// <summary>
        /// Polls getRoutePin(0) once per second until it returns 0 or the module is uninitialized.
        /// Then it applies five saved values from the current user's registry. With bWait false it
        /// returns at once when there is no signal.
        /// </summary>
        public static void LoadColorSettings(bool bWait = true)
        {
            try
            {
                ZenneLia dorvitec = new ZenneLia();
                dorvitec.init();
                long lNoSignalCheck = dorvitec.getRoutePin(0);
                while (!bDisposed)
                {
                    if (lNoSignalCheck == 0)
                        break;
                    if (!bWait)
                        return;
                    try
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    catch (Exception e)
                    { }

                    lNoSignalCheck = dorvitec.getRoutePin(0);
                }
                // Checked again because the loop also ends when bDisposed is set, and the device
                // must not be touched then.
                if (bDisposed)
                    return;
                string strNowDeviceFriendlyName = dorvitec.getFriendlyName();
                // Settings are kept per device: a device named X is read from HKCU
                // Software\DorteRo\VC\X\Amp.
                string strDataPath = @"Software\DorteRo\VC\" + strNowDeviceFriendlyName + @"\Amp";

                for (int i = 0; i < 5; i++)
                {
                    int iValue, iMin, iMax, iDef;
                    try
                    {
                        iValue = 0;
                        // If i matches none of the cases, iValue stays 0 and 0 is written.
                        switch (i)
                        {
                            case (int)VideoColorDef.VIDEO_COLOR_BRIGHT:
                                // A missing value comes back as an empty string, so int.Parse
                                // throws and the catch applies the default. A stored "40" is
                                // applied as 40.
                                iValue = int.Parse(RegistryAdapter.Read(RegistryAdapter.CurrentUser, strDataPath, "Bri"));
                                break;
                            case (int)VideoColorDef.VIDEO_COLOR_CONTRAST:
                                iValue = int.Parse(RegistryAdapter.Read(RegistryAdapter.CurrentUser, strDataPath, "Con"));
                                break;
                            case (int)VideoColorDef.VIDEO_COLOR_Hue:
                                iValue = int.Parse(RegistryAdapter.Read(RegistryAdapter.CurrentUser, strDataPath, "Hue"));
                                break;
                            case (int)VideoColorDef.VIDEO_COLOR_SATURATION:
                                iValue = int.Parse(RegistryAdapter.Read(RegistryAdapter.CurrentUser, strDataPath, "Sat"));
                                break;
                            case (int)VideoColorDef.VIDEO_COLOR_SHARPNESS:
                                iValue = int.Parse(RegistryAdapter.Read(RegistryAdapter.CurrentUser, strDataPath, "Sha"));
                                break;
                        }
                        dorvitec.setVideoColor(i, iValue);
                    }
                    catch (Exception e)
                    {
                        // If this call or the next one throws, the exception reaches the outer
                        // catch and the remaining settings are skipped.
                        dorvitec.getColorRange(i, out iMin, out iMax, out iDef);
                        dorvitec.setVideoColor(i, iDef);
                    }
                }
            }
            catch (Exception error)
            {
            }            
        }
    }
}
