/*
 * Spanish message texts carried by the library's exceptions, often with details appended by the
 * code that throws.
 */
namespace LanvoDor.Common.Library.Public.Exceptions
{
    public class ExceptionMessage
    {
        /// <summary>
        /// Followed by a space, the underlying exception message and the cache key when Add fails.
        /// </summary>
        public const string CACHE_ERROR_ADD = "Error al agregar objeto a memoria caché.";
        public const string CACHE_NOT_EXITS = "El objeto no existe en la memoria caché.";
        /// <summary>
        /// Joined with no separator to the inner exception's message, if any.
        /// </summary>
        public const string EXPIRATION_TIME = "Error al obtener el tiempo default de expiración.";
        public const string EMPTY_KEYS = "La lista de las claves de los objetos de caché no puede estar nula o vacía.";
        public const string EMPTY_KEY = "La clave del objeto de caché no puede estar nula o vacía";
        public const string EMPTY_VALUE = "El valor del objeto de caché no puede estar nulo o vacío";
        public const string EMPTY_EXPIRATION = "El valor de la expiración del objeto de caché no puede estar nulo o vacío";
        /// <summary>
        /// Used both when no schema text was gathered and as the prefix of every schema validation
        /// warning.
        /// </summary>
        public const string SCHEMA_NOT_FOUND = "Warning de validación: No se encontró el schema necesario para su validación.  No se pudo realizar la validación del schema. ";
        public const string SCHEMA_ERROR_VALIDATION = "Error de validación: ";
        public const string HASH_NULL_METHOD = "No se puede obtener el hash de un método nulo.";
    }
}
