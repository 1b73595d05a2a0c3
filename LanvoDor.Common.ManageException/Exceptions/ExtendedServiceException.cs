/*
 * Exception type for service provisioning errors with its own baseMessage. Its three getDefault
 * overrides build ExtendedServiceException instances stamped with a Code from HashUtils.getHash on
 * the given method.
 */
using LanvoDor.Common.Library.Public;
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace LanvoDor.Common.ManageException.Exceptions
{
    public class ExtendedServiceException : BaseException
    {
        public ExtendedServiceException()
            : base()
        {
        }

        public ExtendedServiceException(string code, string message)
            : base(code, message)
        {
        }

        public ExtendedServiceException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// Forwards to the BaseException serialization constructor, which takes Code from the code
        /// argument.
        /// </summary>
        protected ExtendedServiceException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        public override string baseMessage
        {
            get
            {
                return "Error en el aprovisionamiento del servicio";
            }
        }

        /// <summary>
        /// Wraps innerException under the fixed baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new ExtendedServiceException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new ExtendedServiceException(HashUtils.getHash(methodBase), baseMessage);
        }

        /// <summary>
        /// Uses the caller's message instead of baseMessage, with no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new ExtendedServiceException(HashUtils.getHash(methodBase), message);
        }
    }
}
