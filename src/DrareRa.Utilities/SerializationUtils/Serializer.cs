/*
 * Saves objects as XML files and loads them back with XmlSerializer. Loading can first test that
 * the root element fits the type and can turn any failure into null.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace DrareRa.Utilities.SerializationUtils
{
    public static class Serializer
    {
        public static void SerializeXml(object serializationObject, string path)
        {
            // FileMode.Create replaces any existing file at the path.
            using (var stream = new FileStream(path, FileMode.Create))
            {
                new XmlSerializer(serializationObject.GetType()).Serialize(stream, serializationObject);
            }
        }

        public static object DeserializeXml(Type serializationClass, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            // Exceptions are caught by the filter below only when catchExceptions is true;
            // otherwise they reach the caller.
            try
            {
                var serializer = new XmlSerializer(serializationClass);
                using (var stream = File.OpenRead(path))
                using (var reader = XmlReader.Create(stream))
                {
                    // A root element that does not match gives null without deserializing.
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                        return null;
                    return serializer.Deserialize(reader);
                }
            }
            catch when (catchExceptions)
            {
                return null;
            }
        }
    }
}
