/*
 * Reads the file version string from an assembly's version resource, by default the one for the
 * executing assembly's file.
 */
using System;
using System.Diagnostics;

namespace DorteRo.SystemTool
{
    class ProgramInformation
    {
        public static string GetVersion()
        {
            return GetVersion(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        public static string GetVersion(string filePath)
        {
            return FileVersionInfo.GetVersionInfo(filePath).FileVersion;
        }
    }
}
