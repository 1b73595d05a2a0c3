using LanvoDor.Common.Library.Public;
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace LanvoDor.Common.ManageException.Exceptions
{
    [Serializable]
    [DataContract]
    public class SecurityException : BaseException
    {
        /// <summary>
        /// Code, DataMessage, baseMessage and getDefault here hide the BaseException members
        /// instead of overriding them. Calls through a BaseException or IBaseException reference,
        /// as in ManagerException, reach the base versions.
        /// </summary>
        private string _code;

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

        protected SecurityException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        /// <summary>
        /// This reads its own field, separate from BaseException.Code. The constructors set only
        /// the base Code, so this reads null unless assigned through a SecurityException reference.
        /// </summary>
        [DataMember]
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }

        [DataMember]
        public string DataMessage
        {
            get
            {
                return Message;
            }
        }

        public virtual string baseMessage
        {
            get
            {
                return "Error no controlado por favor intente de nuevo más tarde ó contacte a soporte técnico.";
            }
        }

        /// <summary>
        /// These return a plain BaseException, not a SecurityException.
        /// </summary>
        public virtual BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new BaseException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public virtual BaseException getDefault(MethodBase methodBase)
        {
            return new BaseException(HashUtils.getHash(methodBase), baseMessage);
        }

        public virtual BaseException getDefault(MethodBase methodBase, string message)
        {
            return new BaseException(HashUtils.getHash(methodBase), message);
        }
    }
}
