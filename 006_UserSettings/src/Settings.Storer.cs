/*
 * Stores one XML file per user and mode under a user_settings folder in the data path, at
 * <user>/<mode>_settings.xml, and the names of a user's modes are those file names without the
 * suffix. The static constructor creates the root folder. The instance constructor makes sure the
 * default user has Set1 and Set2, moving a file under the old DefaultMode name to Set1. Load
 * creates a missing file for a non-default user by copying the default user's Set1. The default
 * user's files are only read.
 */
using System.IO;
using System.Linq;
using Core;

namespace UserSettings
{
    public abstract partial class Settings<TSettings> where TSettings : class, ISettings<TSettings>, new()
    {
        internal class StorerModule
        {
            /// <summary>
            /// A default-user file under this name is moved to Set1 by the constructor.
            /// </summary>
            public const string OldDefaultModeName = "DefaultMode";
            public const string DefaultSet1Name = "Set1";
            public const string DefaultSet2Name = "Set2";

            /// <summary>
            /// Static, so one serialiser is shared by all instances for the same TSettings.
            /// </summary>
            private static MyXmlSerialiser<TSettings> _xmlSerialiser = new MyXmlSerialiser<TSettings>();
            private const string _folderName = "user_settings";
            private static string _dataDirectory;

            static StorerModule()
            {
                _dataDirectory = Path.Combine(Constants.DataPath, _folderName);
                Directory.CreateDirectory(_dataDirectory);
            }

            private readonly User _defaultUser = User.Factory.CreateDefault();

            public StorerModule()
            {
                var defaultUser = User.Factory.CreateDefault();

                // If the old file exists, its content is written to Set1, overwriting any Set1,
                // and the old file is deleted. Otherwise Set1 is created from new TSettings only
                // when it is missing. Set2 is checked separately after either path.
                if (DoSettingsExistFor(defaultUser, OldDefaultModeName))
                {
                    var tmpLoad = Load(defaultUser, OldDefaultModeName);
                    Save(defaultUser, tmpLoad, DefaultSet1Name);
                    DeleteMode(defaultUser, OldDefaultModeName);
                }
                else if (!DoSettingsExistFor(defaultUser, DefaultSet1Name))
                {
                    Save(defaultUser, new TSettings(), DefaultSet1Name);
                }

                if (!DoSettingsExistFor(defaultUser, DefaultSet2Name))
                {
                    Save(defaultUser, new TSettings(), DefaultSet2Name);
                }
            }

            public bool DoSettingsExistFor(User user, string mode)
            {
                return File.Exists(GetFilePath(user.Name, mode));
            }

            public TSettings Load(User user, string mode)
            {
                // Users are matched by name only. Default-user files are read as they are, and a
                // missing one is not created here.
                if (user.Name == _defaultUser.Name)
                {
                    return GetSettingsFor(_defaultUser, mode);
                }

                // Example: user "ann" loading "Set2" with no such file first gets the default Set1
                // saved as ann/Set2_settings.xml, which is then read back.
                if (!DoSettingsExistFor(user, mode))
                {
                    SaveDefaultSettingsFor(user, mode);
                }

                return GetSettingsFor(user, mode);
            }

            public void Save(User user, TSettings settings, string modename)
            {

                // Creates the user's folder before writing, because serialising needs the folder
                // to exist.
                Directory.CreateDirectory(GetFileDirectory(user.Name));

                var path = GetFilePath(user.Name, modename);
                _xmlSerialiser.Serialise(path, settings);
            }

            public void SaveDefaultSettingsFor(User user, string mode)
            {
                // Reads the default user's Set1 file each time, so a new user or mode gets its
                // current contents rather than new TSettings.
                var defaultSettings = Load(_defaultUser, DefaultSet1Name);
                Save(user, defaultSettings, mode);
            }

            public string[] GetModesForUser(string userName)
            {
                // Each file in the user's folder is one mode, and its name has the suffix removed;
                // for example "Set1_settings.xml" becomes "Set1".
                return Directory.GetFiles(GetFileDirectory(userName))
                    .Select(p => Path.GetFileName(p).Replace("_settings.xml", ""))
                    .ToArray();
            }

            public void DeleteUser(User user)
            {
                Directory.Delete(GetFileDirectory(user.Name), true);
            }

            public void DeleteMode(User user, string mode)
            {
                string path = GetFilePath(user.Name, mode);

                File.Delete(path);
            }

            private static TSettings GetSettingsFor(User user, string mode)
            {
                return GetSettingsAtPath(GetFilePath(user.Name, mode));
            }

            private static TSettings GetSettingsAtPath(string path)
            {
                try
                {
                    // Exceptions from deserialising pass on to the caller unchanged.
                    return _xmlSerialiser.Deserialise(path);
                }
                catch (System.Exception)
                {
                    throw;
                }
            }

            private static string GetFilePath(string userName, string mode)
            {
                // Example: user "ann" and mode "Set1" give
                // <data>/user_settings/ann/Set1_settings.xml.
                return Path.Combine(GetFileDirectory(userName), mode + "_settings.xml");
            }

            private static string GetFileDirectory(string userName)
            {
                return Path.Combine(_dataDirectory, userName);
            }
        }
    }
}
