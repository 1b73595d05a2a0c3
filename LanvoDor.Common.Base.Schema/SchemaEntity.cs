using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LanvoDor.Common.Base.Schema
{
  /// <summary>
  /// Representa el schema del que deriva toda entidad.
  /// </summary>
  [Serializable]
  [DataContract(Name = "SchemaEntity")]
  public class SchemaEntity {
    /// <summary>
    /// Obtiene o establece el schema y ruta del XML del schema.
    /// </summary>
    [NotMapped]
    [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
    public string schemaLocation {
      // The value is computed from the type's XmlRoot namespace, for example "ns ns", which is the
      // pair format xsi:schemaLocation uses. Derived types inherit the root attribute lookup, so
      // the most derived XmlRoot is the one used.
      get {
        var rootAttributes = GetType().GetCustomAttributes(typeof(XmlRootAttribute), true);
        if (rootAttributes != null && rootAttributes.Length > 0) {
          var rootAttribute = rootAttributes[0] as XmlRootAttribute;
          if (rootAttribute != null) {
            var ns = rootAttribute.Namespace;
            return $"{ns} {ns}";
          }
        }
        // A type without XmlRoot yields an empty string rather than null.
        return string.Empty;
      }
      // The setter discards incoming values so that XML deserialization can assign the attribute
      // without error.
      set { }
    }
  }
}
