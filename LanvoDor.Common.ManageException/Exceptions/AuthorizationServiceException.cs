/*
 * Exception type for the authorization decorator that supplies its own baseMessage. It overrides
 * the three IBaseException getDefault overloads so they return AuthorizationServiceException
 * instances with a Code taken from HashUtils.getHash on the method.
 */
using LanvoDor.Common.Library.Public;
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace LanvoDor.Common.ManageException.Exceptions
{
    public class AuthorizationServiceException : BaseException
    {
        public AuthorizationServiceException()
            : base()
        {
        }

        public AuthorizationServiceException(string code, string message)
            : base(code, message)
        {
        }

        public AuthorizationServiceException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// Forwards code, info and context to the BaseException serialization constructor, which
        /// sets Code from the argument.
        /// </summary>
        protected AuthorizationServiceException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        public override string baseMessage
        {
            get
            {
                return "Error en el decorador de autorización del servicio.";
            }
        }

        /// <summary>
        /// Keeps innerException as the InnerException and uses the fixed baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new AuthorizationServiceException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new AuthorizationServiceException(HashUtils.getHash(methodBase), baseMessage);
        }

        /// <summary>
        /// The given message replaces baseMessage, and no inner exception is attached.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new AuthorizationServiceException(HashUtils.getHash(methodBase), message);
        }
    }
}
