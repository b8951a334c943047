/*
 * Holds the choices offered when setting up a session: specialities, each with its
 * sub-specialities, and the users allowed. The constructors create empty lists, so items can be
 * added straight away. User names start as null.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Capture
    {
    public class SessionOptions
        {
        public List<Speciality> SpecialitiesList;
        public List<User> ValidUsersList;

        public SessionOptions()
            {
            SpecialitiesList = new List<Speciality>();
            ValidUsersList = new List<User>();
            }
        }

    public class User
        {
        public string FirstName;
        public string SecondName;
        }

    public class Speciality
        {
        public string SpecialityName;
        public List<string> SubSpecialitiesList;

        public Speciality()
            {
            SubSpecialitiesList = new List<string>();
            }
        }

    }
