/*
 * Writes a T to a file and reads it back through one XmlSerializer shared by each closed type T.
 */
using System.IO;
using System.Xml.Serialization;

namespace UserSettings
{
    public class MyXmlSerialiser<T>
    {
        private static readonly XmlSerializer _xmlSerialiser = new XmlSerializer(typeof(T));

        public void Serialise(string path, T obj)
        {
            // OpenWrite does not truncate, so the file is emptied first; otherwise shorter output
            // would leave old bytes at its end.
            if (File.Exists(path))
                File.WriteAllText(path, "");

            using (var file = File.OpenWrite(path))
            {
                _xmlSerialiser.Serialize(file, obj);
            }
         }

        public T Deserialise(string path)
        {
            using (var file = File.OpenRead(path))
            {
                return (T)_xmlSerialiser.Deserialize(file);
            }
        }
    }
}
