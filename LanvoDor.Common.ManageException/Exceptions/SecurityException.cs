/*
 * Defines a serializable exception type whose constructors all forward to BaseException and which
 * exposes Code and Message as data-contract members. Its getDefault overloads act as factories:
 * each builds a new SecurityException with a code hashed from the given method. The message is
 * either the fixed baseMessage or one the caller supplies.
 */
using LanvoDor.Common.Library.Public;
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace LanvoDor.Common.ManageException.Exceptions
{
    /// <summary>
    /// baseMessage and getDefault override the BaseException members, so calls through a
    /// BaseException or IBaseException reference, as in ManagerException, give a SecurityException.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SecurityException : BaseException
    {
        public SecurityException()
            : base()
        {
        }

        public SecurityException(string code, string message)
            : base(code, message)
        {
        }

        public SecurityException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// Serialization constructor; the code is passed to the base alongside the
        /// SerializationInfo and StreamingContext.
        /// </summary>
        protected SecurityException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        /// <summary>
        /// This reads and writes BaseException.Code, the one the constructors and ManagerException
        /// set.
        /// </summary>
        [DataMember]
        public string Code
        {
            get
            {
                return base.Code;
            }
            set
            {
                base.Code = value;
            }
        }

        [DataMember]
        public string DataMessage
        {
            get
            {
                // Read-only. It returns Exception.Message, so after the first two getDefault
                // overloads it holds baseMessage.
                return Message;
            }
        }

        public override string baseMessage
        {
            get
            {
                // The same fixed Spanish text is returned whatever the instance's state. Two
                // getDefault overloads use it as the Message.
                return "Error no controlado por favor intente de nuevo más tarde ó contacte a soporte técnico.";
            }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            // The code comes from hashing methodBase, never from this instance's own Code. This
            // instance serves only as a factory.
            return new SecurityException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new SecurityException(HashUtils.getHash(methodBase), baseMessage);
        }

        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            // The caller's message replaces baseMessage, and no inner exception is attached.
            return new SecurityException(HashUtils.getHash(methodBase), message);
        }
    }
}
