/*
 * Runs the built tool under mono against stub shell and recorder programs in a fake windir, then
 * checks that both stubs exit, that a new ehshell runs, and that the log's last line holds the
 * expected entrypoint.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace StopEhrecvr.Tests
{
    public class StopEhrecvrTests
    {
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
        static readonly string Windir = Path.Combine(Root, "stubs", "windir");

        static Process Start(string file, string args = "")
        {
            var info = new ProcessStartInfo(file, args) { UseShellExecute = false };
            // Every child, including the tool, sees windir and PATH pointing at the stub folder
            // first.
            info.EnvironmentVariables["windir"] = Windir;
            info.EnvironmentVariables["PATH"] = Windir + ":" + Environment.GetEnvironmentVariable("PATH");
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        static bool Ends(Process p)
        {
            // Waits five seconds; false means the process is still running.
            return p.WaitForExit(5000);
        }

        [Fact]
        public void RestartsTheShellAndStopsTheRecorder()
        {
            string log = Path.Combine(Windir, "ehshell.exe.log");
            // Deleting the log first means the last line read later comes from this run.
            File.Delete(log);
            Process shell = Start(Path.Combine(Windir, "ehome", "ehshell.exe"));
            Process recorder = Start(Path.Combine(Windir, "ehome", "ehrecvr.exe"));
            try
            {
                Process tool = Start("mono", Path.Combine(Root, "bin", "StopEhrecvr.exe"));
                Assert.True(tool.WaitForExit(30000));

                Assert.True(Ends(shell));
                Assert.True(Ends(recorder));
                Process[] shells = Process.GetProcessesByName("ehshell");
                Assert.Contains(shells, p => p.Id != shell.Id);
                // Gives the restarted shell time to write its log line.
                Thread.Sleep(200);
                Assert.Contains("/entrypoint:{2177ccd3-0fdd-431c-941e-3066269c8f7d}", File.ReadAllLines(log).Last());
            }
            finally
            {
                // Looks up ehshell by name so the restarted shell, not started here, is killed
                // too.
                foreach (Process p in Process.GetProcessesByName("ehshell").Concat(new[] { recorder }))
                {
                    try { p.Kill(); } catch (Exception) { }
                }
            }
        }
    }
}
