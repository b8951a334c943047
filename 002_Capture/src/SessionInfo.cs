/*
 * Holds one session's person, speciality, sub-speciality, number and date, all as plain strings
 * with no checks.
 */
namespace Capture
    {
    public class SessionInfo
        {

        public string FirstName { get; set; }
        public string SecondName { get; set; }
        public string Speciality { get; set; }
        public string SubSpeciality { get; set; }
        public string SessionNumber { get; set; }
        public string Date { get; set; }

        public SessionInfo()
            {
 
            }

        }
    }
