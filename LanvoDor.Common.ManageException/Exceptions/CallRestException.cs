/*
 * Exception for REST calls that can also hold the remote error as a ServiceException, along with
 * call arguments and a stack trace text. Its getDefault overloads build a CallRestException and
 * then try to read the inner exception's message, or the given message, as JSON for a
 * ServiceException. The exception is returned even when that parsing fails.
 */
using System;
using LanvoDor.Common.Library.Public;
using System.Runtime.Serialization;
using System.Reflection;
using LanvoDor.Common.ManageException;
using System.Collections.Concurrent;

namespace LanvoDor.Common.ManageException.Exceptions
{
    public class CallRestException : BaseException
    {
        public CallRestException()
            : base()
        {
        }

        public CallRestException(string code, string message)
            : base(code, message)
        {
        }

        public CallRestException(string code, string message, ConcurrentDictionary<string, string> arguments)
            : base(code, message)
        {
            Arguments = arguments;
        }

        public CallRestException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        protected CallRestException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        /// <summary>
        /// Set by the getDefault overloads below when the text parses as a ServiceException, and
        /// left null when parsing throws.
        /// </summary>
        public ServiceException ServiceExceptionDetail { get; set; }

        public ConcurrentDictionary<string, string> Arguments { get; set; }

        public string StackTraceFromService { get; set; }

        public override string baseMessage
        {
            get
            {
                return "Error en la llamada del servicio REST";
            }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            var callRestException = new CallRestException(HashUtils.getHash(methodBase), baseMessage, innerException);
            // Any exception thrown while deserializing is swallowed, including the one from
            // reading Message when innerException is null. The caller still gets
            // callRestException, with ServiceExceptionDetail left null.
            try
            {
                callRestException.ServiceExceptionDetail = JsonSerializer.DeserializeObject<ServiceException>(innerException.Message);
            }
            catch
            {
            }
            return callRestException;
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CallRestException(HashUtils.getHash(methodBase), baseMessage);
        }

        /// <summary>
        /// Here message is both the exception's Message and the text that is tried as JSON.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            var callRestException = new CallRestException(HashUtils.getHash(methodBase), message);
            try
            {
                callRestException.ServiceExceptionDetail = JsonSerializer.DeserializeObject<ServiceException>(message);
            }
            catch
            {
            }
            return callRestException;
        }
    }
}
