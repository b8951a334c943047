/*
 * Keeps a most-recent-first list of user names and serialises it as a single comma-separated XML
 * element named "_lastUserNames". The list stays null until a name is added or read from XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace UserSettings
{
    public class MetaSettings : IXmlSerializable
    {
        private List<string> _lastUserNames = null;
        /// <summary>
        /// Distinct keeps the first, most recent occurrence, so [bob, alice, bob] becomes [bob,
        /// alice]. Returns null while nothing has been added.
        /// </summary>
        public string[] LastUserNames => _lastUserNames?.Distinct().ToArray();

        [OnlyUsedByXmlSerialiser]
        public MetaSettings()
        {
        }

        public void AddMostRecentUser(string userName)
        {
            if (_lastUserNames == null)
                _lastUserNames = new List<string>();

            // Inserting at the front pushes older entries for the same name behind this one, so
            // LastUserNames drops those older entries.
            _lastUserNames.Insert(0, userName);
        }

        public void RemoveUser(string userName)
        {
            // Removes every exact, case-sensitive match, and does nothing while the list is null.
            _lastUserNames?.RemoveAll(s => s.Equals(userName));
        }

        [OnlyUsedByXmlSerialiser]
        public XmlSchema GetSchema() => null;

        [OnlyUsedByXmlSerialiser]
        public void ReadXml(XmlReader reader)
        {
            while (reader.Read())
            {
                if (!reader.IsStartElement()) continue;

                var elementName = reader.Name;
                // Moves from the start tag to its content, whose Value is the text that is split
                // below.
                reader.Read();

                switch (elementName)
                {
                    case nameof(_lastUserNames):
                        {
                            // For example, "bob, alice,,bob" becomes [bob, alice]: entries are
                            // trimmed, blanks dropped and duplicates removed.
                            _lastUserNames = reader.Value.Split(',')
                                .Select(s => s.Trim())
                                .Where(s => !string.IsNullOrWhiteSpace(s))
                                .Distinct()
                                .ToList();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        [OnlyUsedByXmlSerialiser]
        public void WriteXml(XmlWriter writer)
        {
            var lastUsers = LastUserNames;
            // A null list and an empty list both write an empty element.
            var lastUsersString = lastUsers == null || lastUsers.Length == 0
                ? ""
                : string.Join(",", lastUsers);

            writer.WriteElementString(nameof(_lastUserNames), lastUsersString);
        }
    }
}
