/*
 * Turns an exception's InnerException chain into a matching chain of ServiceException objects hung
 * beneath a given root, so the nested error detail can be passed on as data.
 */
using LanvoDor.Common.ManageException.Exceptions;
using System;
using System.Diagnostics;

namespace LanvoDor.Common.Proxy
{
    public class ServiceUtil
    {
        /// <summary>
        /// Copies only the inner exceptions, not the outer one; each level inherits the root's
        /// TransactionKey, and the root is mutated and returned. A null exception argument throws
        /// on the first line.
        /// </summary>
        public static ServiceException getRecursiveException(ServiceException _serviceException, Exception exception)
        {
            System.Exception ie = exception.InnerException;
            ServiceException se = _serviceException;
            while (ie != null)
            {
                int line = 0;
                // Frame 0 is where the exception was thrown; the line stays 0 when there is no
                // frame or no file information.
                StackTrace st = new StackTrace(ie, true);
                StackFrame frame = st.GetFrame(0);
                if (frame != null)
                {
                    line = frame.GetFileLineNumber();
                }

                string code = ie.GetType().FullName;
                string message = ie.Message;
                ServiceException innerExceptionDetail = new ServiceException(code, message);
                // Library exceptions keep their own ErrorCode and Code in place of the type name;
                // others take Code from Source.
                if (ie is LanvoDor.Common.ManageException.BaseException)
                {
                    LanvoDor.Common.ManageException.BaseException be = ie as LanvoDor.Common.ManageException.BaseException;
                    innerExceptionDetail.ErrorCode = be.ErrorCode;
                    innerExceptionDetail.Code = be.Code;
                }
                else 
                {
                    innerExceptionDetail.Code = ie.Source;
                }
                innerExceptionDetail.ErrorLine = line.ToString();
                innerExceptionDetail.TransactionKey = _serviceException.TransactionKey;
                // se trails one level behind ie, so each detail is attached under the previous one
                // in chain order, replacing any inner detail the root already had.
                se.InnerServiceException = innerExceptionDetail;
                ie = ie.InnerException;
                se = se.InnerServiceException;
            }

            return _serviceException;
        }
    }
}
