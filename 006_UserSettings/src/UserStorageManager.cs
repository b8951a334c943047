/*
 * Keeps each user as one XML file named after the user in a users folder under Constants.DataPath,
 * and raises events when users are created or deleted. Data turns user names into file paths and
 * rejects any path outside that folder, so the public methods that take a name can throw
 * ArgumentException. The static constructor saves the default user on first use of the class,
 * before any other call runs.
 */
using System;
using System.IO;
using System.Linq;
using Core;

namespace UserSettings
{
	public static class UserStorageManager
	{
		internal static class Data
		{
			private const     string _folderName    = "users";
			private static readonly string _dataDirectory;

			static Data()
			{
				// The folder is created once, when Data is first used.
				_dataDirectory = Path.Combine( Constants.DataPath, _folderName );
				if (!Directory.Exists( _dataDirectory ))
				{
					Directory.CreateDirectory( _dataDirectory );
				}
			}

			public static string[] GetAllFilePaths()
			{
				return Directory.GetFiles( _dataDirectory );
			}

			public static string GetFilePathForUsername( string userName )
			{
				var filePath = Path.Combine( _dataDirectory, userName + ".xml" );
				// GetFullPath resolves segments such as "..", so a name like "../x" points beside
				// the users folder and is rejected.
				if (!IsInsideDataDirectory( filePath ))
				{
					throw new ArgumentException( "User name does not map to a file in the users folder.", nameof( userName ) );
				}
				return filePath;
			}

			private static bool IsInsideDataDirectory( string filePath )
			{
				var basePath = Path.GetFullPath( _dataDirectory );
				// The trailing separator makes the prefix test match whole folder names, so a
				// sibling folder such as "usersX" does not count as inside "users".
				if (!basePath.EndsWith( Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal ))
				{
					basePath += Path.DirectorySeparatorChar;
				}
				var fullPath = Path.GetFullPath( filePath );
				return fullPath.StartsWith( basePath, StringComparison.OrdinalIgnoreCase );
			}
		}

		public enum UserSaveResult
		{
			Error,
			NameAlreadyExists,
			Success
		}

		private static readonly MyXmlSerialiser<User> _xmlSerialiser;

		static UserStorageManager()
		{
			_xmlSerialiser = new MyXmlSerialiser<User>();

			// Save default user
			Save(User.Factory.CreateDefault());
		}
		
		public static event Action<User> UserCreated;
		public static event Action<User> UserDeleted;


		public static UserSaveResult Save( User newUser )
		{
			// First check whether a user with that name exists already
			if (DoesUserExist( newUser.Name ))
			{
				return UserSaveResult.NameAlreadyExists;
			}

			// Save file
			var filePath = Data.GetFilePathForUsername( newUser.Name );
			try
			{
				_xmlSerialiser.Serialise( filePath, newUser );
			}
			catch (Exception)
			{
				// Any serialisation failure is reported as Error, and UserCreated is not raised.
				return UserSaveResult.Error;
			}

			// Inform of new user
			UserCreated?.Invoke( newUser );

			return UserSaveResult.Success;
		}

		public static bool DoesUserExist( string userName )
		{
			return File.Exists( Data.GetFilePathForUsername( userName ) );
		}

		public static bool TryGetUser( string userName, out User user )
		{
			if (!DoesUserExist( userName ))
			{
				user = null;
				return false;
			}

			user = GetUser( userName );
			// A null result from deserialisation also reports false.
			return user != null;
		}

		public static void DeleteUser( string userName )
		{
			// First check if file exists
			if (!DoesUserExist( userName ))
			{
				return;
			}

			// Deserialise user info
			var user = GetUser( userName );

			// Delete file
			File.Delete( Data.GetFilePathForUsername( userName ) );

			// Inform of deleted user
			UserDeleted?.Invoke( user );
		}

		public static string[] GetAllUserNames()
		{
			// Every file in the folder counts as a user, whatever its extension, and the extension
			// is stripped to give the name.
			return Data
				.GetAllFilePaths()
				.Select( p => Path.GetFileNameWithoutExtension( p ) )
				.ToArray();
		}

		private static User GetUser( string userName )
		{
			var filePath  = Data.GetFilePathForUsername( userName );
			return _xmlSerialiser.Deserialise( filePath );
		}


	}
}
