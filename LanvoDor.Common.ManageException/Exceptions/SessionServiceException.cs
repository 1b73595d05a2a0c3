/*
 * Exception type for the session decorator with its own baseMessage. The getDefault overrides
 * return SessionServiceException instances whose Code comes from HashUtils.getHash on the method.
 */
using LanvoDor.Common.Library.Public;
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace LanvoDor.Common.ManageException.Exceptions
{
    public class SessionServiceException : BaseException
    {
        public SessionServiceException()
            : base()
        {
        }

        public SessionServiceException(string code, string message)
            : base(code, message)
        {
        }

        public SessionServiceException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// Forwards code and the serialization data to the BaseException constructor, which sets
        /// Code from the argument.
        /// </summary>
        protected SessionServiceException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        public override string baseMessage
        {
            get
            {
                return "Error en el decorador de authorization del servicio.";
            }
        }

        /// <summary>
        /// Keeps innerException under the fixed baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new SessionServiceException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new SessionServiceException(HashUtils.getHash(methodBase), baseMessage);
        }

        /// <summary>
        /// The caller's message replaces baseMessage, with no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new SessionServiceException(HashUtils.getHash(methodBase), message);
        }
    }
}
