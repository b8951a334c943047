/*
 * Writes a per-day text audit of user log-ins and log-outs into the given directory, one line per
 * event, in a file named after the current date. The constructor creates the directory and writes
 * a start marker, and the finalizer writes an end marker. Events for the user whose name matches
 * the default user from User.Factory are skipped. Each event line has the form "[HH:mm:ss] name:
 * message", which ReadLastUserNamesFromAudit parses back into logged-in names.
 */
using System;
using System.IO;
using System.Linq;

namespace UserSettings
{
    internal class Auditer
    {
        private readonly string _fileDirectory;

        private const string _logInMessage = "logged in";
        private const string _logOutMessage = "logged out";

        /// <summary>
        /// Only its Name is used, to keep the default user out of the audit.
        /// </summary>
        private readonly User _defaultUser = User.Factory.CreateDefault();

        public Auditer(string fileDirectory)
        {
            _fileDirectory = fileDirectory;
            // CreateDirectory does nothing when the directory exists, and it must run before the
            // first append because AppendAllText does not create directories.
            Directory.CreateDirectory(_fileDirectory);
            AppendMessageToFile("-- Program started --");
        }

        /// <summary>
        /// Runs whenever the garbage collector finalizes this instance, so the end marker's timing
        /// is not fixed by the program.
        /// </summary>
        ~Auditer()
        {
            AppendMessageToFile("-- Program ended --");
        }

        public void RecordLogIn(User user)
        {
            if (user.Name == _defaultUser.Name)
                return;

            var message = GetMessage(user.Name, _logInMessage);
            AppendMessageToFile(message);
        }

        public void RecordLogOut(User user)
        {
            if (user.Name == _defaultUser.Name)
                return;

            var message = GetMessage(user.Name, _logOutMessage);
            AppendMessageToFile(message);
        }

        /// <summary>
        /// Returns null when the day's file is missing or empty; otherwise returns the names from
        /// "logged in" lines, newest first, with duplicates kept. For example, alice in at 09:00,
        /// bob in at 10:00 and alice out at 11:00 give ["bob", "alice"].
        /// </summary>
        private string[] ReadLastUserNamesFromAudit(DateTime day)
        {
            if (!DoesAuditExist(day))
                return null;

            var allLines = File.ReadAllLines(GetFilePath(day));
            if (allLines.Length == 0)
                return null;

            return allLines.Where(l => l.StartsWith("[")).Select(l =>
            {
                // A line "[12:30:05] bob: logged in" splits on "[", "] " and ": " into time, name
                // and message; the colons inside the time have no space after them. The start and
                // end marker lines have no time and are skipped.
                var splitL = l.Split(new[] { "[", "] ", ": " }, StringSplitOptions.RemoveEmptyEntries);

                // Parsing a time-only string yields that time on today's date, so entries from one
                // file still sort correctly by time.
                var timeStamp = DateTime.Parse(splitL[0]);
                var username = splitL[1];
                var message = splitL[2];

                return new { timeStamp, username, message };
            }).Where(a => a.message == _logInMessage).OrderByDescending(a => a.timeStamp).Select(a => a.username).ToArray();
        }

        private static string GetMessage(string username, string message)
           => $"[{GetCurrentTimeStamp()}] {username}: {message}";

        private static string GetCurrentTimeStamp()
            => string.Format("{0:HH:mm:ss}", DateTime.Now);

        private void AppendMessageToFile(string message)
        {
            // The file is picked from the current time on each write, so events after midnight go
            // into the next day's file.
            File.AppendAllText(GetFilePath(DateTime.Now), message + Environment.NewLine);
        }

        private bool DoesAuditExist(DateTime day) => File.Exists(GetFilePath(day));

        private string GetFilePath(DateTime day) 
            => Path.Combine(_fileDirectory, $"audit_{day:yyyy-MM-dd}.txt");
    }
}
