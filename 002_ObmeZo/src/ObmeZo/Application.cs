/*
 * Page-session model for the add-in's UI. The constructor stores the session and host in static
 * fields that every other member reads, so an instance must be built before navigation, dialogs or
 * exit. GoToMainPage navigates to the main page and records that it did. Exit uses that record and
 * the Media Center version to decide how far to step back and whether to close the application.
 * Every error during exit is swallowed.
 */
using System;
using System.Collections.Generic;
using Microsoft.MediaCenter;
using Microsoft.MediaCenter.Hosting;
using Microsoft.MediaCenter.UI;
using DorteRo.SystemTool;
using Microsoft.Win32;
namespace ObmeZo
{
    public class Application : ModelItem
    {

        private static Application singleApplicationInstance;
        private static AddInHost host;
        private static HistoryOrientedPageSession session;

        /// <summary>
        /// Sets the static session and host to null, replacing any values a previous instance
        /// stored. After that, MediaCenterEnvironment returns null and GoToMainPage does nothing.
        /// </summary>
        public Application()
            : this(null, null)
        {

        }
        public static MediaCenterEnvironment MediaCenterEnvironment
        {
            get
            {
                if(host == null)
                    return null;

                return host.MediaCenterEnvironment;
            }
        }

        public Application(HistoryOrientedPageSession session, AddInHost host)
        {
            Application.session = session;
            Application.host = host;
            // Each construction overwrites the statics, so the most recently created instance is
            // the one other code sees.
            Application.singleApplicationInstance = this;
        }

        static private bool bGoneToPage = false;
        public void GoToMainPage()
        {
            Dictionary<String, Object> properties = new Dictionary<string, Object>();
            properties["Application"] = this;
            if (session != null)
            {
                bGoneToPage = true;
                // The page receives this instance under the key Application.
                session.GoToPage("resx://ObmeZo/ObmeZo.Resources/NEWUI_Default", properties);
            }
        }

        public void DialogTest(string strClickedText)
        {
            int iTimeOut = 5;
            bool OKDefault = true;
            string strDialogCaption = Resources.DialogCaption;
            if (session != null)
            {
                // Shows the clicked text with a single OK button and a timeout of 5. The callback
                // ignores the result, so nothing follows the dialog closing.
                MediaCenterEnvironment.Dialog(strClickedText, strDialogCaption, new object[] { Microsoft.MediaCenter.DialogButtons.Ok },
                                            iTimeOut, OKDefault, null, delegate(DialogResult dialogResult)
                                            {
                                                return;
                                            }
                                            );
            }


        }
        public static void PrintErrorMessage(String msg)
        {
            MediaCenterEnvironment.Dialog(msg, "Error", Microsoft.MediaCenter.DialogButtons.Cancel, 0, true);
        }
        public static void PrintWanringMessage(String msg)
        {
            MediaCenterEnvironment.Dialog(msg, "Warning", Microsoft.MediaCenter.DialogButtons.Ok, 0, true);
        }
        /// <summary>
        /// Same lookup as MyAddIn.WMCVersion: the Ident value parsed with the invariant culture, or
        /// 5.0 when the key or value is missing or does not parse. For example, "6.1" gives 6.1.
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
        public static void Exit()
        {
            try
            {
                // A value of 5 or below, including the 5.0 fallback, steps back three pages and
                // then closes. Above 5, it steps back five pages and closes only if GoToMainPage
                // ran.
                if (WMCVersion <= 5)
                {
                    session.BackPage();
                    session.BackPage();
                    session.BackPage();
                    session.Close();
                    host.ApplicationContext.CloseApplication();
                }
                else
                {
                    if (host != null)
                    {
                        session.BackPage();
                        session.BackPage();
                        session.BackPage();
                        session.BackPage();
                        session.BackPage();
                        if (bGoneToPage)
                            host.ApplicationContext.CloseApplication();
                    }
                }
            }
            catch (Exception error)
            {
            }



        }
    }



}
