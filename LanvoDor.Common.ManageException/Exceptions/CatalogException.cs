/*
 * Exception type for catalog registration errors that supplies its own baseMessage. Its getDefault
 * overrides return CatalogException instances whose Code comes from HashUtils.getHash on the given
 * method.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;
using LanvoDor.Common.Library.Public;

namespace LanvoDor.Common.ManageException.Exceptions
{
    public class CatalogException : BaseException
    {
        public CatalogException()
            : base()
        {
        }

        public CatalogException(string code, string message)
            : base(code, message)
        {
        }

        public CatalogException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// Hands code and the serialization data to the BaseException constructor, which sets Code
        /// from the argument.
        /// </summary>
        protected CatalogException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        public override string baseMessage
        {
            get
            {
                return "Error en el registro de catálogo";
            }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CatalogException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CatalogException(HashUtils.getHash(methodBase), baseMessage);
        }

        /// <summary>
        /// The caller's message replaces baseMessage, and no inner exception is kept.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CatalogException(HashUtils.getHash(methodBase), message);
        }
    }
}
