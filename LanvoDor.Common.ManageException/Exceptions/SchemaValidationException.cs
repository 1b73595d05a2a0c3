/*
 * Exception type for schema validation failures with its own baseMessage. Its getDefault overrides
 * build SchemaValidationException instances stamped with a Code from HashUtils.getHash on the
 * given method.
 */
using LanvoDor.Common.Library.Public;
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace LanvoDor.Common.ManageException.Exceptions
{
    public class SchemaValidationException : BaseException
    {
        public SchemaValidationException()
            : base()
        {
        }

        public SchemaValidationException(string code, string message)
            : base(code, message)
        {
        }

        public SchemaValidationException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// Hands code, info and context to BaseException, which sets Code from the code argument.
        /// </summary>
        protected SchemaValidationException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        public override string baseMessage
        {
            get
            {
                return "Error en la validación del schema";
            }
        }

        /// <summary>
        /// Wraps innerException under the fixed baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new SchemaValidationException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new SchemaValidationException(HashUtils.getHash(methodBase), baseMessage);
        }

        /// <summary>
        /// Uses the caller's message instead of baseMessage, with no inner exception attached.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new SchemaValidationException(HashUtils.getHash(methodBase), message);
        }
    }
}
