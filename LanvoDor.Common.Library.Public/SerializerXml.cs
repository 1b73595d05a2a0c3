using System.IO;
using System.Xml.Serialization;

namespace LanvoDor.Common.Library.Public
{
    /// <summary>
    /// Serialización XML con XmlSerializer sobre el tipo real del valor, de modo que la raíz lleva
    /// el namespace de su XmlRoot.
    /// </summary>
    public static class SerializerXml
    {
        public static string SerializeObject<T>(T value)
        {
            var serializer = new XmlSerializer(value.GetType());
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                return writer.ToString();
            }
        }
    }
}
