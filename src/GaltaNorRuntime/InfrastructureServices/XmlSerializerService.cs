/*
 * Turns objects into XML text and back with XmlSerializer, creating a new serializer on each call.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace GaltaNorRuntime.InfrastructureServices
{
    public class XmlSerializerService
    {
        public string Serialize(object value)
        {
            using (var writer = new StringWriter())
            {
                // The value's runtime type picks the serializer, so a derived object is written as
                // itself, and Deserialize needs that same type passed back.
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        public object Deserialize(string xml, Type type)
        {
            using (var reader = new StringReader(xml))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }
}
