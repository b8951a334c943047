using System;
using System.Collections.Generic;  // For file storage list
using System.IO;  // for file system objects
using System.Threading;
using System.Windows.Forms;


namespace Capture
    {

    /// <summary>
    /// Static, process-wide logger: LogMsg queues lines under a semaphore and one background thread
    /// drains the queue to a file in order.
    /// </summary>
    class EventLogger
        {

        public static string m_szLogPath = "C:\\";
        /// <summary>
        /// Binary semaphore guarding m_LogList; every WaitOne must be paired with exactly one
        /// Release or later callers block.
        /// </summary>
        static Semaphore m_Locker = new Semaphore(1, 1);
        static StreamWriter m_Writer = null;
        static Thread m_WriteThread = null;
        static volatile bool  m_bThreadStop = false;
        static bool m_bVerbose = false;
        /// <summary>
        /// Created only in StartLogger, so LogMsg and StopLogger rely on StartLogger having
        /// succeeded first.
        /// </summary>
        static List<string> m_LogList;

        #region-- PUBLIC METHODS --////////////////////////////////////////////////////////////////////////////////////////////////////////////////

        public static void LogVerbose(bool bLogVerbose)
            {
            m_bVerbose = bLogVerbose;
            }
        //=============================================================================================================================================


        // Start the Logger
        public static bool StartLogger()
            {
            // Check if Logger has already been started
            if (Running()) { return true; }

            string szLogFullPath = "";
            // Create the full path to the desired log location in the common application data folder.
            m_szLogPath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Allatec\\Logs");

            // check the last character, just to make sure
            if (!m_szLogPath.EndsWith("\\")) { m_szLogPath += "\\"; }

            // Try to get the specified folder contents and if needed:  create the new folder.
            try
                {
                // Any failure here shows a message box and leaves the logger stopped, so later
                // LogMsg calls are silently dropped.
                if (!Directory.Exists(m_szLogPath)) { Directory.CreateDirectory(m_szLogPath); }
                }
            catch
                {
                MessageBox.Show("Unable to create log file output folder. (" + m_szLogPath + ")");
                return false;
                }


            //----
            //Get the current year, month, and day. Should work for most computer settings.
            string szYear = DateTime.Now.Year.ToString();
            string szMonth;
            string szDay;
            int nMonth = DateTime.Now.Month;
            int nDay = DateTime.Now.Day;

            // Zero-pads month and day to two digits, e.g. 3 March gives "03" for the month.
            if (nMonth < 10)
                {
                szMonth = "0" + nMonth.ToString();
                }
            else
                {
                szMonth = nMonth.ToString();
                }
            if (nDay < 10)
                {
                szDay = "0" + nDay.ToString();
                }
            else
                {
                szDay = nDay.ToString();
                }
            // Day-month-year plus HHmmss, e.g. "05-03-2024-142530", so each start gets its own
            // file unless two starts fall in the same second.
            string sDate = szDay + "-" + szMonth + "-" + szYear + "-" + DateTime.Now.ToString("HHmmss");

            szLogFullPath = m_szLogPath + "GallafenEventLog_" + sDate + ".txt";


            try
                {
                // Opens in append mode, so a second start within the same second adds to the
                // existing file instead of replacing it.
                m_Writer = new StreamWriter(szLogFullPath, true);
                
                m_LogList = new List<string>();

                // Header goes straight to the writer before the thread exists, so it always
                // precedes queued messages.
                WriteLine("-----------------------------------");
                WriteLine("-----------------------------------");
                WriteLine("Opening Log");
                WriteLine("Date:" + sDate);
                WriteLine("Time:" + DateTime.Now.ToString());
                WriteLine("------");
                }
            catch
                {
                // Failed to start the log.
                MessageBox.Show("Unable to Start the Event Log in the specified path:" + szLogFullPath);
                return false;
                }

            // Try to start the thread
            try
                {
                // Cleared before starting the thread; a stop flag left set by an earlier
                // StopLogger would end the new loop at once.
                m_bThreadStop = false;
                m_WriteThread = new Thread(WriteLogBufsThread);
                m_WriteThread.Start();
                }
            catch
                {
                MessageBox.Show("Problem starting the diagnostics logger thread.");
                // The writer stays open when the thread fails to start.
                m_bThreadStop = true;  // just in case
                return false;
                }

            // Worked
            return true;
            }


        //=============================================================================================================================================

        public static bool Running()
            {
            if (m_WriteThread == null) { return false; }

            if (m_WriteThread.IsAlive) { return true; }

            return false;
            }

        //=============================================================================================================================================
        public static void StopLogger()
            {
            // The worker sees this flag only after its current sleep, which may be up to 256 ms.
            m_bThreadStop = true;  // Will stop the thread

            // poll every 100 ms for a logger thread close, then time out.
            int nTimeout = 0;
            while (Running())
                {
                Thread.Sleep(100);
                nTimeout++;
                // Gives up after about 10 seconds (100 polls of 100 ms) and goes on to flush even
                // if the thread is still alive.
                if (nTimeout > 100) { break; }
                }

            // flush the log
            if (m_Writer != null)
                {
                try
                    {  
                    // Drains whatever the worker left queued, so no accepted message is lost on a
                    // clean stop; this loop takes the semaphore, as a late LogMsg or a worker past
                    // the timeout may still touch the list.
                    m_Locker.WaitOne();
                    try
                        {
                        while (m_LogList.Count > 0)
                            {
                            WriteLine(m_LogList[0]);
                            m_LogList.RemoveAt(0);
                            m_Writer.Flush();
                            }
                        }
                    finally
                        {
                        m_Locker.Release();
                        }

                    WriteLine("Closing Log:" + DateTime.Now.ToString());
                    WriteLine("CLOSED LOG-----------------------------------");
                    }
                catch { }
                finally
                    {
                    // Runs even if draining throws, so the file handle is always released.
                    m_Writer.Dispose();
                    m_Writer.Close();
                    }
                }
            }
        //=============================================================================================================================================
        public static void LogMsg(string sMessage, EVENTTYPE nErrorType)
            {
            // Don't bother if no one is listening
            if (!Running()) { return; }

            // return if there is an IO error
            if (m_bThreadStop) { return; }

            // if "verbose" mode is off and the type is "verbose", just skip it.
            if (!m_bVerbose && (nErrorType == EVENTTYPE.VERBOSE)) { return; }

            m_Locker.WaitOne();  // lock the buffer to add an item
            try
                {
                // Timestamp uses the current culture's short date and long time formats, so the
                // text varies with machine settings.
                string szLine = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " ==> ";

                // What type of message is it?
                string szMsgType = "EVENT:";
                switch (nErrorType)
                    {
                    case EVENTTYPE.VERBOSE:
                        szMsgType = "DETAIL:";
                        break;
                    case EVENTTYPE.INFO:
                        szMsgType = "INFO:";
                        break;
                    case EVENTTYPE.WARN:
                        szMsgType = "WARNING:";
                        break;
                    case EVENTTYPE.ERROR:
                        szMsgType = "ERROR:";
                        break;
                    default:
                        szMsgType = "EVENT:";
                        break;
                    }

                m_LogList.Add(szLine + szMsgType + sMessage);
                }
            catch { }
            finally
                {
                m_Locker.Release();  // let go of the resources
                }
            }
        //=============================================================================================================================================

        #endregion

        #region-- PRIVATE METHODS --///////////////////////////////////////////////////////////////////////////////////////////////////////////////
        private static void WriteLine(string szLine)
            {
            // No null check; callers must only use this while m_Writer is open.
            m_Writer.WriteLine(szLine);
            }

        //=============================================================================================================================================
        private static void WriteLogBufsThread()
            {
            // Poll interval in ms: doubles while idle up to 256 and halves while busy down to 4,
            // e.g. 2, 4, 8 … 256 when quiet.
            int delay = 2;  // start pulling thread activity, until buffers are empty
            while (!m_bThreadStop)
                {
                try
                    {
                    Thread.Sleep(delay);  // small backoff to keep thread free

                    // lock buffer while adding
                    m_Locker.WaitOne();
                    if (m_LogList.Count == 0)
                        {
                        // Nothing to see here folks, move along, move along ...
                        m_Locker.Release();  // let go of the resources
                        delay = Math.Min(256, delay * 2);  // backoff the CPU pulls during low activity
                        continue;
                        }
                    else
                        {
                        WriteLine(m_LogList[0]);
                        m_LogList.RemoveAt(0);
                        m_Locker.Release();  // let go of the resources
                        // Flushes after releasing the lock so producers are not held up by disk
                        // I/O.
                        m_Writer.Flush();
                        delay = Math.Max(4, delay / 2);
                        }
                    }
                catch
                    {
                    // Any exception stops the thread for good; the logger then reports not running
                    // and new messages are discarded.
                    m_bThreadStop = true;
                    }

                }
            // Shutting down log thread ...
            try
                {
                // Releasing an unheld semaphore throws SemaphoreFullException, which is swallowed;
                // if an exception struck while the semaphore was held, this frees it for
                // StopLogger.
                m_Locker.Release();  // let go of the resources
                }
            catch { }
            }
        //=============================================================================================================================================
        #endregion

        public enum EVENTTYPE
            {
            INFO,   //log informational message
            WARN,   // log warning message
            ERROR,  // log error message
            VERBOSE  // log VERBOSE error
            }

        }

    }
