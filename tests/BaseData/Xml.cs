using System.IO;
using System.Xml.Serialization;

namespace Tests.BaseData
{
    /// <summary>Saves a value as XML and loads it back, as the program's files do.</summary>
    static class Xml
    {
        public static T RoundTrip<T>(T value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, value);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }
    }
}
