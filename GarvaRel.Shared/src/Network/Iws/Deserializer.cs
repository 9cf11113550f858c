/*
 * Turns XML text into an object of the requested type with XmlSerializer. It only reads: Serialize
 * always throws, and null or empty input returns the type's default instead of failing to parse.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using GarvaRel.Shared.Interface;
using System.IO;

namespace GarvaRel.Shared.Network.Iws
{
    class Deserializer : IRestSerializer
    {
        public string Serialize(object value)
        {
            throw new NotSupportedException("Serialization is not supported by this deserializer.");
        }
        public T Deserialize<T>(string value)
        {
            if (string.IsNullOrEmpty(value))
                return default(T);
            var xmlserializer = new XmlSerializer(typeof(T));
            // DTDs are ignored and no resolver is set, so the reader fetches no external entities
            // while parsing.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (var reader = XmlReader.Create(new StringReader(value), readerSettings))
                return (T)xmlserializer.Deserialize(reader);
        }

        public string MediaType { get { return ""; } }
    }
}
