/*
 * Serializable exception base that carries a string Code and an int ErrorCode next to the message.
 * It also builds fresh instances through its virtual getDefault overloads. Subclasses override
 * baseMessage and the three IBaseException overloads of getDefault. ManagerException calls those
 * overloads on a throwaway instance, so it gets back an exception of the subclass type whose Code
 * comes from HashUtils.getHash on the calling method.
 */
using LanvoDor.Common.Library.Public;
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace LanvoDor.Common.ManageException
{
    [Serializable]
    [DataContract]
    public class BaseException : Exception, IBaseException
    {
        private string _code;

        private int errorCode;

        public BaseException()
            : base()
        {
        }

        public BaseException(string code, string message)
            : base(message)
        {
            Code = code;
        }

        public BaseException(string code, string message, Exception innerException)
            : base(message, innerException)
        {
            Code = code;
        }

        public BaseException(string code, string message, int errorCode)
            : base(message)
        {
            Code = code;
            this.ErrorCode = errorCode;
        }

        public BaseException(int errorCode, string code, string message, Exception innerException)
            : base(message, innerException)
        {
            Code = code;
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// Passes info and context to the Exception serialization constructor, then sets Code from
        /// the separate argument rather than from info.
        /// </summary>
        protected BaseException(string code, SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Code = code;
        }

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
        public int ErrorCode
        {
            get
            {
                return errorCode;
            }
            set
            {
                errorCode = value;
            }
        }

        /// <summary>
        /// Read-only data member that exposes Message, so the text is serialized together with Code
        /// and ErrorCode.
        /// </summary>
        [DataMember]
        public string DataMessage
        {
            get
            {
                return Message;
            }
        }

        /// <summary>
        /// Has no DataMember attribute, so it is not part of the data contract.
        /// </summary>
        public string TransactionID { get; set; }

        public virtual string baseMessage
        {
            get
            {
                return "Error no controlado por favor intente de nuevo más tarde ó contacte a soporte técnico.";
            }
        }

        /// <summary>
        /// Returns a new plain BaseException with baseMessage and the given inner exception and
        /// leaves the instance it is called on unchanged.
        /// </summary>
        public virtual BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new BaseException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public virtual BaseException getDefault(MethodBase methodBase)
        {
            return new BaseException(HashUtils.getHash(methodBase), baseMessage);
        }

        /// <summary>
        /// The errorCode overloads here and below are not in IBaseException, and none of the shown
        /// subclasses override them. On a subclass instance they still return a plain
        /// BaseException, though the baseMessage they use is the subclass's override.
        /// </summary>
        public virtual BaseException getDefault(MethodBase methodBase, int errorCode)
        {
            return new BaseException(HashUtils.getHash(methodBase), baseMessage, errorCode);
        }

        /// <summary>
        /// The caller's message takes the place of baseMessage here.
        /// </summary>
        public virtual BaseException getDefault(MethodBase methodBase, string message)
        {
            return new BaseException(HashUtils.getHash(methodBase), message);
        }

        public virtual BaseException getDefault(MethodBase methodBase, string message, int errorCode)
        {
            return new BaseException(HashUtils.getHash(methodBase), message, errorCode);
        }

        public virtual BaseException getDefault(int errorCode, MethodBase methodBase, Exception innerException)
        {
            return new BaseException(errorCode, HashUtils.getHash(methodBase), baseMessage, innerException);
        }
    }
}
