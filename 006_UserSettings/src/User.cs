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
			Password = password;
		}

		public string Name
		{
			get; private set;
		}

		public string Password
		{
			get; private set;
		}


		#region IXmlSerializible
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
