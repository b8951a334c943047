/*
 * Holds a user's name and password, hashes new passwords with PBKDF2, and checks candidate
 * passwords against the stored value. Factory creates users in code, while the parameterless
 * constructor and the IXmlSerializable members let XML deserialisation restore the stored strings
 * unchanged.
 */
using System;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace UserSettings
{
	public class User : IXmlSerializable
	{
		[OnlyUsedByXmlSerialiser]
		public User()
		{
		}

		private User( string userName, string password )
		{
			Name     = userName;
			// A null or empty password is kept as given rather than hashed, so the default user
			// has an empty Password.
			Password = string.IsNullOrEmpty( password ) ? password : Hash( password, null );
		}

		public string Name
		{
			get; private set;
		}

		/// <summary>
		/// Empty when the user has none; otherwise "PBKDF2:salt:hash" (Base64, SHA-256), or plain text
		/// in files written before passwords were hashed.
		/// </summary>
		public string Password
		{
			get; private set;
		}

		public bool IsPassword( string password )
		{
			var parts = Password.Split( ':' );
			// Only a value with three colon-separated parts that starts with PBKDF2 is rehashed
			// with its own salt and compared, since a fixed iteration count and key length
			// reproduce the same string. Any other value is compared as plain text.
			return parts.Length == 3 && parts[0] == "PBKDF2" ? Password == Hash( password, Convert.FromBase64String( parts[1] ) ) : Password == password;
		}

		private static string Hash( string password, byte[] salt )
		{
			// Passing 16 makes Rfc2898DeriveBytes generate a random 16-byte salt, while a given
			// salt is reused so IsPassword can repeat the hash.
			using (var kdf = salt == null ? new Rfc2898DeriveBytes( password, 16, 100000, HashAlgorithmName.SHA256 ) : new Rfc2898DeriveBytes( password, salt, 100000, HashAlgorithmName.SHA256 ))
			{
				// Sixteen salt bytes give 24 Base64 characters and 32 key bytes give 44.
				return "PBKDF2:" + Convert.ToBase64String( kdf.Salt ) + ":" + Convert.ToBase64String( kdf.GetBytes( 32 ) );
			}
		}


		#region IXmlSerializable
		[OnlyUsedByXmlSerialiser]
		public XmlSchema GetSchema()
		{
			return null;
		}

		[OnlyUsedByXmlSerialiser]
		public void ReadXml( XmlReader reader )
		{
			// Parse all the elements
			while (reader.Read())
			{
				if (reader.IsStartElement())
				{
					var elementName = reader.Name;
					// Moves onto the element's text node so reader.Value holds its content;
					// elements with other names are skipped.
					reader.Read(); // Element body
					switch (elementName)
					{
						case nameof( Name ):
							Name = reader.Value;
							break;
						case nameof( Password ):
							Password = reader.Value;
							break;
					}
				}
			}
		}

		[OnlyUsedByXmlSerialiser]
		public void WriteXml( XmlWriter writer )
		{
			writer.WriteElementString( nameof( Name ), Name );
			writer.WriteElementString( nameof( Password ), Password );
		}
		#endregion

		public override string ToString()
		{
			return Name;
		}

		public static class Factory
		{
			public static User Create( string name, string password )
			{
				return new User( name, password );
			}

			public static User CreateDefault()
			{
				return Create( "DefaultUser", "" );
			}
		}
	}
}
