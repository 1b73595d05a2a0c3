using LanvoDor.Common.ManageException;
using System;
using System.Linq;
using System.Reflection;

namespace LanvoDor.Common.Library.Private
{
    /// <summary>
    /// The message parameter comes before params, so callers must pass a message explicitly to
    /// supply any Guids.
    /// </summary>
    public static class Guids
    {
        public const string LIST_EMPTY_GUID = "Uno o varios de los campos de tipo GUID son nulos o vacíos.";
        public const string DUPLICATE_EMPTY_LIST_GUID = "Uno o varios de los campos de tipo GUID están repetidos, son nulos o vacíos.";        
        /// <summary>
        /// Verifica que los campos Guids no sean emptys
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="message"></param>
        /// <param name="guids"></param>
        public static void AreNotNullOrEmpty<T>(string message = LIST_EMPTY_GUID, params Guid[] guids) where T : BaseException, IBaseException, new()
        {
            // Stops at the first Guid.Empty. An empty array passes.
            foreach(var guid in guids)
            {
                guid.MustNotBeNullOrEmpty<T>(message);
            }
        }

        /// <summary>
        /// Verifica que los campos Guids sean unicos y diferentes a empty
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="message"></param>
        /// <param name="guids"></param>
        public static void AreUniqueAndNotEmpty<T>(string message = DUPLICATE_EMPTY_LIST_GUID, params Guid[] guids) where T : BaseException, IBaseException, new()
        {
            // Empty values are rejected first, so the uniqueness test only sees non-empty Guids.
            // Both failures report the same message.
            AreNotNullOrEmpty<T>(message, guids);
            // Example: (a, b, a) has 2 distinct values against 3 in total, so it throws.
            if (guids.Distinct().Count() != guids.Count())
                ManagerException.Throw<T>(MethodBase.GetCurrentMethod(), message);

        }        

        /// <summary>
        /// Verifica que los campos Guids no sean emptys
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="message"></param>
        /// <param name="guids"></param>
        public static void AreNotNullOrEmpty<T>(int errorCode, string message = LIST_EMPTY_GUID, params Guid[] guids) where T : BaseException, IBaseException, new()
        {
            foreach (var guid in guids)
            {
                guid.MustNotBeNullOrEmpty<T>(errorCode, message);
            }
        }

        /// <summary>
        /// Verifica que los campos Guids sean unicos y diferentes a empty
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="message"></param>
        /// <param name="guids"></param>
        public static void AreUniqueAndNotEmpty<T>(int errorCode = 0, string message = DUPLICATE_EMPTY_LIST_GUID, params Guid[] guids) where T : BaseException, IBaseException, new()
        {
            // The errorCode is passed on, so the emptiness failure reports the same code as the
            // duplicate failure.
            AreNotNullOrEmpty<T>(errorCode, message, guids);
            if (guids.Distinct().Count() != guids.Count())
                ManagerException.Throw<T>(MethodBase.GetCurrentMethod(), message, errorCode, null, false);

        }
    }
}
