using System;
using System.Diagnostics;

namespace DorteRo.SystemTool
{
    class ProgramInformation
    {
        /// <summary>
        /// Returns the file version from the running assembly's file version resource, which is not
        /// the same as the assembly version.
        /// </summary>
        public static string GetVersion()
        {
            String strProductVrsn = null;
            System.Reflection.Assembly assm = System.Reflection.Assembly.GetExecutingAssembly();
            FileVersionInfo ApVrsnInfo = FileVersionInfo.GetVersionInfo(assm.Location);
            strProductVrsn = ApVrsnInfo.FileVersion;
            return strProductVrsn;
        }

        /// <summary>
        /// Same as above, but for the file at the given path.
        /// </summary>
        public static string GetVersion(string filePath)
        {
            String strProductVrsn = null;

            FileVersionInfo ApVrsnInfo = FileVersionInfo.GetVersionInfo(filePath);
            strProductVrsn = ApVrsnInfo.FileVersion;
            return strProductVrsn;
        }
    }
}
