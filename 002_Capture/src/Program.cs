/*
 * Runs the main form while holding a machine-wide named mutex, so that only one copy of the
 * program runs at a time.
 */
using System;
using System.Windows.Forms;
using CaptureUserSettings;

using System.Threading;

namespace Capture
    {
    static class Program
        {
        /// <summary>
        /// Main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
            {
            using (Mutex mu = new Mutex(false,"Global\\{81B187E5-BE3B-446B-823A-9921D6EBA683}"))
                {
                try
                    {
                    try
                        {
                        // Waits up to three seconds for the mutex. If another process still holds
                        // it, the program tells the user and exits.
                        if (!mu.WaitOne(TimeSpan.FromSeconds(3), false))
                            {
                            System.Console.WriteLine("Another instance of this program is running");
                            MessageBox.Show("Another instance of Gallafen is already running.  Only one instance of Gallafen is able to execute at any time.", "Cannot open Gallafen",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                            System.Environment.Exit(0);
                            }
                        }
                    catch (AbandonedMutexException)
                        {
                        }
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MainForm());
                    }
                finally
                    {
                    // Runs once the main form has closed, so the next instance can start.
                    mu.ReleaseMutex();
                    }
                }
            }
        }
    }
