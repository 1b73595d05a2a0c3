using System;
using System.Reflection;
using System.Runtime.Serialization;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;

namespace LanvoDor.Common.Library.Private.Exceptions
{
    /// <summary>
    /// Clase que implements la clase base de excepciones
    /// </summary>
    public class CacheException : BaseException
    {
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public CacheException()
            : base()
        {
        }

        /// <summary>
        /// Constructor que inicializa con los parámetros de la excepción
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public CacheException(string code, string message)
            : base(code, message)
        {
        }

        /// <summary>
        /// Constructor que inicializa con los parámetros de la excepción
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public CacheException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// GetObjectData
        /// </summary>
        /// <param name="code"></param>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected CacheException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        #region Mensajes
        /// <summary>
        /// Mensaje base de la capa
        /// </summary>
        public override string baseMessage
        {
            // This is a fixed literal, not built from any state. Two CacheException instances
            // always report the same base message.
            get
            {
                // Every CacheException built by the getDefault overloads that take no message
                // carries this text. The overload that takes a message replaces it.
                return "Error en la gestión de la caché";
            }
        }
        #endregion

        #region Métodos Get
        /// <summary>
        /// Método para obtener la excepción por defecto
        /// </summary>
        /// <param name="methodBase"></param>
        /// <param name="innerException"></param>
        /// <returns></returns>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            // This returns a new exception and leaves the receiver untouched. The receiver's own
            // code and message are not carried over. The code comes from HashUtils.getHash of the
            // method passed in, so it depends on which MethodBase the caller supplies. The inner
            // exception is kept as the cause.
            return new CacheException(HashUtils.getHash(methodBase), this.baseMessage, innerException);
        }

        /// <summary>
        /// Método para obtener la excepción por defecto
        /// </summary>
        /// <param name="methodBase"></param>
        /// <returns></returns>
        public override BaseException getDefault(MethodBase methodBase)
        {
            // This is the same as the overload above but with no inner exception. Use it when the
            // failure did not come from another exception.
            return new CacheException(HashUtils.getHash(methodBase), this.baseMessage);
        }

        /// <summary>
        /// Método para obtener la excepción por defecto
        /// </summary>
        /// <param name="methodBase"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            // The caller's message is used instead of baseMessage. The code is still derived from
            // the method passed in.
            return new CacheException(HashUtils.getHash(methodBase), message);
        }
        #endregion
    }
}
