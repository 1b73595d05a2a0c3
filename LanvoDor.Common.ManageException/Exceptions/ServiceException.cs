/*
 * Data-contract object that describes an error by type name, message, code, numeric error code,
 * transaction key and source line. InnerServiceException links to a nested error, forming the
 * chain that ExceptionValidator walks. The constructors only fill fields.
 */
using System.Runtime.Serialization;

namespace LanvoDor.Common.ManageException.Exceptions
{
    [DataContract]
    public class ServiceException
    {
        public ServiceException()
        {
        }

        public ServiceException(string exceptionType, string exceptionMessage)
        {
            ExceptionType = exceptionType;
            ExceptionMessage = exceptionMessage;
        }

        public ServiceException(string exceptionType, string exceptionMessage, int errorCode)
        {
            ExceptionType = exceptionType;
            ExceptionMessage = exceptionMessage;
            ErrorCode = errorCode;
        }

        public ServiceException(string exceptionType, string exceptionMessage, string transactionKey, string code )
        {
            ExceptionType = exceptionType;
            ExceptionMessage = exceptionMessage;
            TransactionKey = transactionKey;
            Code = code;
        }

        public ServiceException(string exceptionType, string exceptionMessage, string transactionKey, string code, int errorCode)
        {
            ExceptionType = exceptionType;
            ExceptionMessage = exceptionMessage;
            TransactionKey = transactionKey;
            Code = code;
            ErrorCode = errorCode;
        }

        /// <summary>
        /// The setter is private, so outside code sets ExceptionType and ExceptionMessage only
        /// through the constructors, while both stay in the data contract.
        /// </summary>
        [DataMember]
        public string ExceptionType { get; private set; }

        [DataMember]
        public string ExceptionMessage { get; private set; }

        [DataMember]
        public string TransactionKey { get; set; }

        [DataMember]
        public ServiceException InnerServiceException { get; set; }

        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Stays 0 unless it is passed to a constructor or set. An ExceptionValidator lookup for
        /// error code 0 therefore also matches entries that never set one.
        /// </summary>
        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string ErrorLine { get; set; }
    }
}
