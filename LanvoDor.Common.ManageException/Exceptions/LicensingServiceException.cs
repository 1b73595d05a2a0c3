/*
 * Exception type for the licensing decorator with its own baseMessage. The getDefault overrides
 * return LicensingServiceException instances carrying a Code from HashUtils.getHash on the method,
 * so callers typed to BaseException still receive this subtype.
 */
using LanvoDor.Common.Library.Public;
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace LanvoDor.Common.ManageException.Exceptions
{
    public class LicensingServiceException : BaseException
    {
        public LicensingServiceException()
            : base()
        {
        }

        public LicensingServiceException(string code, string message)
            : base(code, message)
        {
        }

        public LicensingServiceException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// Passes code and the serialization data to BaseException, which sets Code from the
        /// argument.
        /// </summary>
        protected LicensingServiceException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        public override string baseMessage
        {
            get
            {
                return "Error en el decorador de licenciamiento.";
            }
        }

        /// <summary>
        /// Keeps innerException and the fixed baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new LicensingServiceException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new LicensingServiceException(HashUtils.getHash(methodBase), baseMessage);
        }

        /// <summary>
        /// The given message replaces baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new LicensingServiceException(HashUtils.getHash(methodBase), message);
        }
    }
}
