using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace LanvoDor.Common.Library.Public
{
    /// <summary>
    /// Serialización JSON. SerializeObject y DeserializeObject usan el DataContractJsonSerializer
    /// del framework (respetan DataContract/DataMember); las variantes Newtonsoft usan Newtonsoft.Json.
    /// </summary>
    public static class JsonSerializer
    {
        /// <summary>
        /// Serializa con el tipo real del valor, no con T.
        /// </summary>
        public static string SerializeObject<T>(T value)
        {
            var serializer = new DataContractJsonSerializer(value.GetType());
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public static T DeserializeObject<T>(string json)
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)serializer.ReadObject(stream);
            }
        }

        public static string SerializeObjectNewtonsoft<T>(T value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        public static T DeserializeObjectNewtonsoft<T>(string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
        }
    }
}
