/*
 * Tracks which user and mode the shared Current settings come from: SetUser loads that user's
 * stored settings into Current, and Save writes Current back to the same user and mode. On
 * construction it subscribes to user creation and deletion, so each new user gets a copy of the
 * default settings and a deleted user's folder is removed. It then loads a meta settings file of
 * recent user names and fills Current from the default user's first set. Stored settings go
 * through StorerModule, log-in and log-out records through Auditer, and each SetUser also rewrites
 * the meta file.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Core;

namespace UserSettings
{
    public abstract partial class Settings<TSettings> where TSettings : class, ISettings<TSettings>, new()
    {
        /// <summary>
        /// Loaded by 'Settings.Manager'
        /// </summary>
        public class ManagerModule
        {
            private readonly StorerModule _storer;
            /// <summary>
            /// Reads and writes the meta settings file, which holds the recent user names.
            /// </summary>
            private readonly MyXmlSerialiser<MetaSettings> _xmlMetaSettingSerialiser = new MyXmlSerialiser<MetaSettings>();
            /// <summary>
            /// The UserAndMode constructor calls SetDefaults, so this starts as the default user
            /// with DefaultSet1Name and CurrentUserName can be read before any SetUser.
            /// </summary>
            private readonly UserAndMode _currentUserData = new UserAndMode();
            private string _metaSettingsPath;
            private MetaSettings _metaSettings;
            private readonly Auditer _auditer;

            /// <summary>
            /// The name of the current user according to 'Manager'
            /// </summary>
            public string CurrentUserName { get { return _currentUserData.User.Name; } }
            /// <summary>
            /// The name of the mode of the current user according to 'Manager'
            /// </summary>
            public string CurrentUserMode { get { return _currentUserData.Mode; } }

            /// <summary>
            /// Raised by Save before the storer writes, so subscribers can still change Current and
            /// have those changes stored.
            /// </summary>
            internal event Action BeforeSave;

            internal ManagerModule()
            {
                // These are static events, so these handlers keep the per-user settings folders in
                // step with users created or deleted anywhere.
                UserStorageManager.UserCreated += UserStorageManager_UserCreated;
                UserStorageManager.UserDeleted += UserStorageManager_UserDeleted;

                // The StorerModule constructor makes sure the default user has Set1 and Set2
                // files, which ApplyDefaults below needs when it loads the default user's Set1.
                _storer = new StorerModule();
                _metaSettingsPath = Path.Combine(Constants.DataPath, "meta_settings.xml");
                // Needs _metaSettingsPath set on the line above.
                LoadMetaSettings();

                _auditer = new Auditer(Path.Combine(Constants.DataPath, "audit"));

                // Fills Current from the default user's Set1, so Current holds stored values
                // before any user is set.
                ApplyDefaults();
            }

            public void SetUser(User user, string mode = StorerModule.DefaultSet1Name)
            {
                // Passing false logs out the previous user without loading defaults, because the
                // new user's settings replace Current on the next lines.
                UnsetCurrentUser(false);
                _currentUserData.Set(user, mode);
                // For a non-default user with no file for this mode, Load first saves a copy of
                // the default Set1 under the mode, so this does not fail on a first log-in.
                PopulateCurrent(_storer.Load(_currentUserData.User, _currentUserData.Mode));

                _auditer.RecordLogIn(_currentUserData.User);

                // The recent-user list changes on every log-in, so the meta file is rewritten each
                // time.
                _metaSettings.AddMostRecentUser(_currentUserData.User.Name);
                SaveMetaSettings();
            }

            public void UnsetCurrentUser(bool setDefaultUser = true)
            {
                if (_currentUserData.User != null)
                {
                    _auditer.RecordLogOut(_currentUserData.User);
                }

                if (setDefaultUser)
                {
                    ApplyDefaults();
                }
            }

            /// <summary>
            /// Changes only the mode name held in memory. Nothing is loaded or moved on disk, so
            /// the next Save writes Current to the file for the new name and the old file stays.
            /// Always returns true.
            /// </summary>
            public bool SetModeName(string NewModeName)
            {
                _currentUserData.Set(_currentUserData.User, NewModeName);
                return true;
            }

            /// <summary>
            /// Copies one stored mode file to another name. The checks run in this order: an
            /// existing target gives AlreadyExists and nothing is overwritten, then a missing
            /// source gives Error. Example: a user with only Set1 gets Success from ("Set3",
            /// "Set1"), and AlreadyExists if the same call is repeated.
            /// </summary>
            public ModeCreationResult CreateModeCopy(User user, string newMode, string sourceMode)
            {
                if (_storer.DoSettingsExistFor(user, newMode)) return ModeCreationResult.AlreadyExists;
                if (!_storer.DoSettingsExistFor(user, sourceMode)) return ModeCreationResult.Error;
                var settings = _storer.Load(user, sourceMode);
                _storer.Save(user, settings, newMode);

                return ModeCreationResult.Success;
            }

            public string[] GetRecentUsernames()
            {
                return _metaSettings.LastUserNames;
            }

            public string[] GetModesForUserName(string username)
            {
                return _storer.GetModesForUser(username);
            }

            public string[] GetModesForCurrentUser()
            {
                return GetModesForUserName(CurrentUserName);
            }

            internal void Save()
            {
                // BeforeSave runs first so that its handlers' changes to Current are included in
                // what gets written.
                BeforeSave?.Invoke();

                // Overwrites the file for the current user and mode with the present contents of
                // Current.
                _storer.Save(_currentUserData.User, Current, _currentUserData.Mode);
            }

            private void UserStorageManager_UserCreated(User newUser)
            {
                // A new user starts with a copy of the default user's Set1, stored under Set1.
                _storer.SaveDefaultSettingsFor(newUser, StorerModule.DefaultSet1Name);
            }

            private void UserStorageManager_UserDeleted(User user)
            {
                // Removes the user's whole folder, so every mode of that user is deleted.
                _storer.DeleteUser(user);
            }

            private void ApplyDefaults()
            {
                // Goes back to the default user and Set1. For the default user, Load reads the
                // file without creating it, so it relies on the StorerModule constructor having
                // written Set1.
                _currentUserData.SetDefaults();
                PopulateCurrent(_storer.Load(_currentUserData.User, _currentUserData.Mode));
            }
            
            private void LoadMetaSettings()
            {
                // With no file, a new empty MetaSettings is created and written at once.
                if (!File.Exists(_metaSettingsPath))
                {
                    CreateNewMetaSettings();
                    return;
                }

                try
                {
                    _metaSettings = _xmlMetaSettingSerialiser.Deserialise(_metaSettingsPath);
                }
                catch (Exception)
                {
                    // An unreadable file is replaced by a new MetaSettings that is saved over it,
                    // and the clean-up below still runs.
                    CreateNewMetaSettings();
                }

                CleanUpMetaSettings();
            }

            private void CreateNewMetaSettings()
            {
                _metaSettings = new MetaSettings();
                SaveMetaSettings();
            }

            private void CleanUpMetaSettings()
            {
                bool settingsWereChanged = false;

                // The null fallback lets an empty recent list pass. Names of users that
                // UserStorageManager no longer knows are dropped, and the file is rewritten only
                // if one was removed.
                foreach (var userName in _metaSettings.LastUserNames ?? new string[0])
                {
                    if (!UserStorageManager.DoesUserExist(userName))
                    {
                        _metaSettings.RemoveUser(userName);
                        settingsWereChanged = true;
                    }
                }

                if (settingsWereChanged)
                {
                    SaveMetaSettings();
                }
            }

            private void SaveMetaSettings()
            {
                _xmlMetaSettingSerialiser.Serialise(_metaSettingsPath, _metaSettings);
            }

            public enum ModeCreationResult
            {
                Success,
                AlreadyExists,
                Error
            }

            /// <summary>
            /// Keeps the user and mode together; Set and SetDefaults always replace both at once.
            /// </summary>
            private class UserAndMode
            {
                public User User { get; private set; }
                public string Mode { get; private set; }

                public UserAndMode()
                {
                    SetDefaults();
                }

                public void Set(User user, string mode)
                {
                    User = user;
                    Mode = mode;
                }

                public void SetDefaults()
                {
                    User = User.Factory.CreateDefault();
                    Mode = StorerModule.DefaultSet1Name;
                }
            }
        }
    }
}
