/*
 * Exception type for record errors with its own baseMessage. The getDefault overrides return
 * RecordException instances whose Code comes from HashUtils.getHash on the method that raised
 * them.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;
using LanvoDor.Common.Library.Public;

namespace LanvoDor.Common.ManageException.Exceptions
{
    public class RecordException : BaseException
    {
        public RecordException()
            : base()
        {
        }

        public RecordException(string code, string message)
            : base(code, message)
        {
        }

        public RecordException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// Forwards to the BaseException serialization constructor, which sets Code from the
        /// argument.
        /// </summary>
        protected RecordException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        public override string baseMessage
        {
            get
            {
                return "Error en el registro";
            }
        }

        /// <summary>
        /// Uses the fixed baseMessage and keeps innerException as the InnerException.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new RecordException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new RecordException(HashUtils.getHash(methodBase), baseMessage);
        }

        /// <summary>
        /// The caller's message replaces baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new RecordException(HashUtils.getHash(methodBase), message);
        }
    }
}
