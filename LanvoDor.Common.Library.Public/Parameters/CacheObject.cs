using System;

namespace LanvoDor.Common.Library.Public.Parameters
{
    /// <summary>
    /// A key/value pair passed to and returned by ICache. MemoryCacheManager.Add rejects an empty
    /// Key and a null Value.
    /// </summary>
    public class CacheObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CacheObject()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="key">Llave del objeto en caché</param>
        /// <param name="value">Valor del objeto en caché </param>
        public CacheObject(string key, object value)
        {
            Key = key;
            Value = value;
        }
        /// <summary>
        /// Propiedad que asigna una clave al objeto.
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        /// <summary>
        /// Propiedad que asigna cualquier tipo de dato como valor.
        /// </summary>
        public Object Value
        {
            get;
            set;
        }
    }
}
