/*
 * Searches a chain of ServiceException objects, linked through InnerServiceException, for an entry
 * matching an error code, a type name or a message. ValidateException tells whether such an entry
 * exists, and GetException returns it. Both test the outermost object first and recurse inward
 * until a match is found or a null InnerServiceException ends the walk. Overloads taking a Type
 * compare against its FullName, and string overloads use the text as given.
 */
using LanvoDor.Common.ManageException.Exceptions;
using System;

namespace LanvoDor.Common.ManageException
{
    public class ExceptionValidator
    {
        /// <summary>
        /// Equals implies Contains, so a match means an equal ErrorCode and an ExceptionType
        /// containing FullName. For example, an entry with ErrorCode 5 and ExceptionType
        /// LanvoDor.Common.ManageException.Exceptions.CatalogException matches
        /// typeof(CatalogException) with errorCode 5 but not with 4. Once ErrorCode is equal, a
        /// null ExceptionType throws NullReferenceException.
        /// </summary>
        public static bool ValidateException(ServiceException ex, Type exceptionType, int errorCode)
        {
            var exType = exceptionType.FullName;
            if ((ex.ErrorCode == errorCode && ex.ExceptionType.Equals(exType)) || (ex.ErrorCode == errorCode && ex.ExceptionType.Contains(exType)))
            {
                return true;
            }
            else
            {
                if (ex.InnerServiceException == null)
                {
                    return false;
                }

                // Each recursion level checks only its own entry, so the depth grows with the
                // length of the chain.
                return ValidateException(ex.InnerServiceException, exceptionType, errorCode);
            }
        }

        /// <summary>
        /// Here exceptionType is matched by substring as given, so a short name such as
        /// CatalogException also matches. Once ErrorCode is equal, a null exceptionType fails
        /// Equals and then throws ArgumentNullException from Contains.
        /// </summary>
        public static bool ValidateException(ServiceException ex, string exceptionType, int errorCode)
        {
            if ((ex.ErrorCode == errorCode && ex.ExceptionType.Equals(exceptionType)) || (ex.ErrorCode == errorCode && ex.ExceptionType.Contains(exceptionType)))
            {
                return true;
            }
            else
            {
                if (ex.InnerServiceException == null)
                {
                    return false;
                }

                return ValidateException(ex.InnerServiceException, exceptionType, errorCode);
            }
        }

        /// <summary>
        /// Contains on both fields covers Equals on both, so the working rule is that
        /// ExceptionMessage contains message and ExceptionType contains FullName. An empty message
        /// matches any non-null ExceptionMessage.
        /// </summary>
        public static bool ValidateException(ServiceException ex, Type exceptionType, string message)
        {
            var exType = exceptionType.FullName;
            if ((ex.ExceptionMessage.Equals(message) && ex.ExceptionType.Equals(exType)) || (ex.ExceptionMessage.Contains(message) && ex.ExceptionType.Contains(exType)))
            {
                return true;
            }
            else
            {
                if (ex.InnerServiceException == null)
                {
                    return false;
                }

                return ValidateException(ex.InnerServiceException, exceptionType, message);
            }
        }

        public static bool ValidateException(ServiceException ex, string exceptionType, string message)
        {
            if ((ex.ExceptionMessage.Equals(message) && ex.ExceptionType.Equals(exceptionType)) || (ex.ExceptionMessage.Contains(message) && ex.ExceptionType.Contains(exceptionType)))
            {
                return true;
            }
            else
            {
                if (ex.InnerServiceException == null)
                {
                    return false;
                }

                return ValidateException(ex.InnerServiceException, exceptionType, message);
            }
        }

        /// <summary>
        /// Only the message is tested, by substring, so any entry containing it counts, whatever
        /// its type or code.
        /// </summary>
        public static bool ValidateException(ServiceException ex, string message)
        {
            if (ex.ExceptionMessage.Equals(message) || ex.ExceptionMessage.Contains(message))
            {
                return true;
            }
            else
            {
                if (ex.InnerServiceException == null)
                {
                    return false;
                }

                return ValidateException(ex.InnerServiceException, message);
            }
        }

        /// <summary>
        /// Same rule as the matching ValidateException overload, but it returns the first matching
        /// entry, outermost first, or null when none matches.
        /// </summary>
        public static ServiceException GetException(ServiceException ex, Type exceptionType, int errorCode)
        {
            var exType = exceptionType.FullName;
            if ((ex.ErrorCode == errorCode && ex.ExceptionType.Equals(exType)) || (ex.ErrorCode == errorCode && ex.ExceptionType.Contains(exType)))
            {
                return ex;
            }
            else
            {
                if (ex.InnerServiceException == null)
                {
                    return null;
                }

                return GetException(ex.InnerServiceException, exceptionType, errorCode);
            }
        }

        /// <summary>
        /// String form of the lookup above, with exceptionType matched as given.
        /// </summary>
        public static ServiceException GetException(ServiceException ex, string exceptionType, int errorCode)
        {
            if ((ex.ErrorCode == errorCode && ex.ExceptionType.Equals(exceptionType)) || (ex.ErrorCode == errorCode && ex.ExceptionType.Contains(exceptionType)))
            {
                return ex;
            }
            else
            {
                if (ex.InnerServiceException == null)
                {
                    return null;
                }

                return GetException(ex.InnerServiceException, exceptionType, errorCode);
            }
        }

        /// <summary>
        /// Returns the first entry whose message and type both contain the search text.
        /// </summary>
        public static ServiceException GetException(ServiceException ex, Type exceptionType, string message)
        {
            var exType = exceptionType.FullName;
            if ((ex.ExceptionMessage.Equals(message) && ex.ExceptionType.Equals(exType)) || (ex.ExceptionMessage.Contains(message) && ex.ExceptionType.Contains(exType)))
            {
                return ex;
            }
            else
            {
                if (ex.InnerServiceException == null)
                {
                    return null;
                }

                return GetException(ex.InnerServiceException, exceptionType, message);
            }
        }

        public static ServiceException GetException(ServiceException ex, string exceptionType, string message)
        {
            if ((ex.ExceptionMessage.Equals(message) && ex.ExceptionType.Equals(exceptionType)) || (ex.ExceptionMessage.Contains(message) && ex.ExceptionType.Contains(exceptionType)))
            {
                return ex;
            }
            else
            {
                if (ex.InnerServiceException == null)
                {
                    return null;
                }

                return GetException(ex.InnerServiceException, exceptionType, message);
            }
        }

        /// <summary>
        /// Returns the first entry whose ExceptionMessage contains message, or null at the end of
        /// the chain.
        /// </summary>
        public static ServiceException GetException(ServiceException ex, string message)
        {
            if (ex.ExceptionMessage.Equals(message) || ex.ExceptionMessage.Contains(message))
            {
                return ex;
            }
            else
            {
                if (ex.InnerServiceException == null)
                {
                    return null;
                }

                return GetException(ex.InnerServiceException, message);
            }
        }
    }

}
