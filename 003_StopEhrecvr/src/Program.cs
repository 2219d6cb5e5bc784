using System;
using System.Diagnostics;

namespace StopEhrecvr
{
    static class Program
    {
        /// <summary>
        /// Main
        /// </summary>
        [STAThread]
        static void Main()
        {
            // kill the process ehshell.exe 10 times - this process will be running
            // for approx. 10 seconds.  Note that in some situations, ehshell cannot be
            // killed at all even though it is still running, hence the limit of 10 may
            // have to be increased.
            for ( int i = 0; i < 10; i++ )
            {
                // if we kill ehshell, it is possible for Windows to restart it before
                // it goes through all of its necessary shutdown routines.  The function
                // below returns true if the process is still running.
                if ( !isMceRunning() )
                {
                    // Stop retrying as soon as no ehshell process is left.
                    break;
                }

                // Each attempt waits up to 1000 ms for taskkill, so the loop takes roughly ten
                // seconds at most.
                Execute ( "taskkill.exe", "/im ehshell.exe /f", 1000 );
            }

            // now stop the ehrecvr process forcibly.  Normally this process would be stopped when ehshell
            // is shut down, but for some reason that does not always happen.
            Execute ( "net", "stop ehrecvr", -1);

            // remember to start ehshell back up again otherwise the user will not see
            // any activity!
            string EhShell = Environment.GetEnvironmentVariable( "windir" );

            EhShell += "\\ehome";
            // -1 is passed so this program does not wait on the relaunched front end, which stays
            // up after this program exits. The entrypoint argument picks the start page.
            Execute ( EhShell + "\\ehshell.exe", "/entrypoint:{2177ccd3-0fdd-431c-941e-3066269c8f7d}\\{fd54360a-5e24-4f57-8314-8936b0092877}", -1 );
        }

        /// <summary>
        /// Returns true if the ehshell.exe process is running
        /// </summary>
        public  static bool isMceRunning()
        {
            bool    inuse = false;

            // The name is given without ".exe"; if no process matches, the result is false.
            foreach ( Process ps in Process.GetProcessesByName ( "ehshell" ))
            {
                string[]    procs = {"ehshell"};

                foreach ( string proc in procs )
                {
                    if ( ps.ProcessName.StartsWith ( proc ))
                    {
                        inuse = true;
                        break;
                    }
                }
            }

            return inuse;
        }

        /// <summary>
        /// Runs a command as if it were run from a DOS prompt.  A simple method to
        /// allow running an external process, possibly with arguments etc.
        /// </summary>
        public static string Execute ( string dosCommand, string dosArguments, int milliseconds )
        {
            // output written by the DOS command
            string      output = "";

            // A null or empty command starts nothing and returns an empty string.
            if ( dosCommand != null && dosCommand != "" )
            {
                Process     p = new Process ();
                ProcessStartInfo    ps = new ProcessStartInfo ();

                ps.FileName = dosCommand;
                ps.Arguments = dosArguments;
                // Redirecting standard output requires UseShellExecute to be false.
                ps.UseShellExecute = false;
                ps.RedirectStandardInput = false;
                ps.RedirectStandardOutput = true;
                ps.CreateNoWindow = true;
                p.StartInfo = ps;

                try
                {
                    if ( p.Start ())
                    {
                        // 0 means wait with no time limit.
                        if ( milliseconds == 0 )
                        {
                            p.WaitForExit ();
                        }
                        else if ( milliseconds == -1 )
                        {
                            // With -1 the method returns at once without waiting or reading
                            // output, but the finally block still runs and closes the handle; the
                            // started process keeps running.
                            return "";
                        }
                        else
                        {
                            p.WaitForExit ( milliseconds );
                        }

                        try
                        {
                            // Whatever is still running after a timed wait is ended here; if it
                            // has already exited, the exception is ignored.
                            p.Kill();
                        }
                        catch ( Exception )
                        {
                        }

                        char[]      cs = new char[4048];
                        int         j;

                        // A single read returns at most 4048 characters, and only those are
                        // returned.
                        j = p.StandardOutput.Read ( cs, 0, cs.Length );

                        if ( j > 0 )
                        {
                            output = new String ( cs, 0, j );
                        }
                    }
                }

                catch ( Exception )
                {
                }

                finally
                {
                    if ( p != null )
                    {
                        p.Close();
                    }
                }
            }

            return output;
        }
    }
}
