/*
 * Turns an exception into a chosen BaseException subtype U and then throws or returns it. Most
 * paths create a throwaway U with new U() and call its virtual getDefault, so the result has U's
 * runtime type, a Code from HashUtils.getHash on methodBase, and U's baseMessage or a supplied
 * message. The DefaultException configuration value, read through ConfigManager.GetValue on each
 * call, decides whether the original exception is kept as InnerException.
 */
using System;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Config;
using System.Runtime.CompilerServices;
using LanvoDor.Common.ManageException.Exceptions;
using LanvoDor.Common.ManageException;

namespace LanvoDor.Common.ManageException
{
    public class ManagerException
    {
        private const string titleLoggerException = "Error de plataforma.";

        /// <summary>
        /// Calls the obsolete GetException overload, so no error code is assigned.
        /// </summary>
        [Obsolete("Este método sera sustituido por la sobrecarga con el código de error.")]
        public static void Throw <T, U>(MethodBase methodBase, T exception, string jsonExtendedObject = null, bool isPlatform = false )
            where T : Exception, new()
            where U : BaseException, IBaseException, new()
        {
            var defaultException = GetException<T, U>(methodBase, exception, jsonExtendedObject, isPlatform);
            throw defaultException;
        }

        public static void Throw<T, U>(MethodBase methodBase, T exception, int errorCode, string jsonExtendedObject = null, bool isPlatform = false)
            where T : Exception, new()
            where U : BaseException, IBaseException, new()
        {
            var defaultException = GetException<T, U>(methodBase, exception, jsonExtendedObject, isPlatform, errorCode);
            throw defaultException;
        }

        /// <summary>
        /// If exception is already a U, that same instance is reused and its Code and ErrorCode are
        /// overwritten. Any other exception, including a BaseException of another type, is replaced
        /// by a new U.
        /// </summary>
        public static U GetException<T, U>(MethodBase methodBase, T exception, string jsonExtendedObject, bool isPlatform, int errorCode)
            where T : Exception, new()
            where U : BaseException, IBaseException, new()
        {
            var baseException = new U();
            if (exception.GetType().IsSubclassOf(typeof(BaseException)) || exception.GetType() == typeof(BaseException))
            {
                baseException = exception as U;
                if (baseException == null)
                {
                    baseException = new U();
                }
            }
            bool defaultException = true;
            try
            {
                // The flag stays true only if GetValue throws. Otherwise bool.TryParse decides:
                // "true" keeps it true, while a null or unparsable value such as "yes" sets it
                // false.
                bool.TryParse(ConfigManager.GetValue("DefaultException"), out defaultException);
            }
            catch
            {
            }


            baseException.Code = HashUtils.getHash(methodBase);
            baseException.ErrorCode = errorCode;

            // When the flag is false, getDefault builds a new U with exception as its
            // InnerException, and ErrorCode is set again because that overload does not set it. If
            // U's getDefault returns another type, the as cast yields null.
            if (!defaultException)
            {
                var exRes = baseException.getDefault(methodBase, exception);
                exRes.ErrorCode = errorCode;
                baseException = exRes as U;
            }

            return baseException;
        }

        [Obsolete("Este método sera sustituido por la sobrecarga con código de error.")]
        public static U GetException <T, U>(MethodBase methodBase, T exception, string jsonExtendedObject, bool isPlatform, bool useTracking = true)
            where T : Exception, new()
            where U : BaseException, IBaseException, new()
        {
            // An existing U is returned unchanged, keeping its own Code. A BaseException of another
            // type is turned into a U like any other exception.
            if (exception is U)
            {
                return exception as U;
            }
            else
            {
                var responseException = new U();
                BaseException defaultException;
                // An exception that has an inner exception always skips the configuration check,
                // and only that inner exception is wrapped, so the outer exception itself is
                // dropped.
                if (exception.InnerException == null)
                {
                    bool useDefaultException = true;
                    try
                    {
                        bool.TryParse(ConfigManager.GetValue("DefaultException"), out useDefaultException);
                    }
                    catch
                    {
                    }
                    // Same parsing rule as above. True gives baseMessage with no inner exception,
                    // and false keeps exception as InnerException.
                    if (useDefaultException)
                    {
                        defaultException = responseException.getDefault(methodBase);
                    }
                    else
                    {
                        defaultException = responseException.getDefault(methodBase, exception);
                    }
                }
                else
                {
                    defaultException = responseException.getDefault(methodBase, exception.InnerException);
                }

                return defaultException as U;
            }
        }

        [Obsolete("Este método sera sustituido ya no recibiendo el BaseException")]
        public static void Throw<U>(MethodBase methodBase, string message, string jsonExtendedObject = null, bool isPlatform = false, BaseException innerException = null )
            where U : BaseException, IBaseException, new()
        {
            var responseException = new U();
            BaseException defaultException;

            if (innerException == null)
            {
                // The message becomes an inner Exception under U's baseMessage, and any given
                // innerException sits one level below that.
                defaultException = responseException.getDefault(methodBase, new Exception(message));
            }
            else
            {
                defaultException = responseException.getDefault(methodBase, new Exception(message, innerException));
            }

            throw defaultException;
        }

        public static void Throw<U>(MethodBase methodBase, string message, int errorCode, string jsonExtendedObject = null, bool isPlatform = false)
            where U : BaseException, IBaseException, new()
        {
            var responseException = new U();
            // The message becomes the thrown exception's own Message, and for CallRestException it
            // is also tried as JSON.
            BaseException defaultException = responseException.getDefault(methodBase, message);
            defaultException.ErrorCode = errorCode;
            throw defaultException;
        }

        public static void Throw<U>(BaseException defaultException, string jsonExtendObject = "")
            where U : BaseException, IBaseException, new()
        {
            // Throws the given instance as it is, so its stack trace restarts here.
            throw defaultException;
        }

        public static void ThrowInternalException<U>(MethodBase methodBase, Exception defaultException, string jsonExtendedObject = null, bool isPlatform = false)
            where U : BaseException, IBaseException, new()
        {
            Exception excep = defaultException;
            // Walks inward from the outer exception and rethrows the first BaseException found,
            // keeping its type and Code.
            while (excep != null)
            {
                if (excep is BaseException)
                {
                    throw excep;
                }

                excep = excep.InnerException;
            }

            // Reached only when the chain holds no BaseException. A null defaultException skips
            // the loop and then fails in GetException when its InnerException is read.
            var newBaseException = GetException<Exception, U>(methodBase, defaultException, jsonExtendedObject, isPlatform);
            throw newBaseException;
        }
    }
}
