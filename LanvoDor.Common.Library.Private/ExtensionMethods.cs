/*
 * Guard extension methods that check Guids, strings, lists and objects and, when a check fails,
 * raise an exception through ManagerException.Throw instead of returning a result. Each check
 * comes in two forms: one passes only the method and the message, the other also passes an
 * errorCode plus fixed null and false arguments. Where a generic parameter constrained to
 * BaseException exists it selects the exception type, while the list checks without one raise
 * BaseException itself. Every call passes MethodBase.GetCurrentMethod(), which is the guard method
 * itself, not its caller.
 */
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public.Exceptions;
using LanvoDor.Common.Library.Public;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LanvoDor.Common.Library.Private
{
    public static class ExtensionMethods
    {     
        public const string EMPTYOBJECT = "El objeto se encuentra nulo";
        public const string EMPTY_STRING_ERROR = "El valor del campo de tipo string es nulo o vacío";
        public const string EMPTY_GUID_ERROR = "El valor del campo de tipo GUID es nulo o vacío";
        public const string EMPTY_LIST_ERROR = "La lista no puede estar vacía.";
        public const string DUPLICATE_LIST_GUID = "La lista tiene identificadores de tipo Guid duplicados.";
        /// <summary>
        /// Holds the {0} placeholder that both IsEqualsIDs overloads fill with the JSON text of the
        /// missing ids.
        /// </summary>
        public const string LIST_NOT_EQUALS = "La lista contiene identificadores inexstentes: {0}";

        public static void MustNotBeNullOrEmpty<T>(this Guid guid, string message = EMPTY_GUID_ERROR) where T : BaseException, IBaseException, new()
        {
            if (IsNullOrEmpty(guid))            
                ManagerException.Throw<T>(MethodBase.GetCurrentMethod(), message);            
        }

        public static void MustNotBeNullOrEmpty<T>(this string strToValidate, string message = EMPTY_STRING_ERROR) where T : BaseException, IBaseException, new()
        {
            if (string.IsNullOrEmpty(strToValidate))
                ManagerException.Throw<T>(MethodBase.GetCurrentMethod(), message);
        }

        /// <summary>
        /// Guid is a value type and cannot be null, so only Guid.Empty counts as empty here; both
        /// Guid guards rely on this test.
        /// </summary>
        public static bool IsNullOrEmpty(this Guid guid)
        {
            return guid == Guid.Empty;
        }

        public static void IsNotANullOrEmptyList<T>(this IList<T> list, string message = EMPTY_LIST_ERROR)
        {
            if (list == null || list.Count == 0)            
                ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), message);
            
        }
        
        /// <summary>
        /// Throws when any element is null or ""; whitespace-only strings pass, and an empty list
        /// passes because Any finds nothing to match.
        /// </summary>
        public static void HasEmptyValues(this IList<string> list, string message = EMPTY_LIST_ERROR)
        {
            if (list.Any(p=> string.IsNullOrEmpty(p)))
                ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), message);   

        }

        /// <summary>
        /// Except yields, without duplicates, the ids of listToValidateID that are absent from
        /// listIDSource: for source [a, b] and [b, c, c] to validate, the result is [c], so the
        /// message names c once. Ids present only in the source are ignored.
        /// </summary>
        public static void IsEqualsIDs(this IList<Guid> listIDSource, List<Guid> listToValidateID, string message = LIST_NOT_EQUALS)
        {
            IEnumerable<Guid> notFoundElements = listToValidateID.Except(listIDSource);

            if (notFoundElements.Any())
            {
                var json = JsonSerializer.SerializeObject<List<Guid>>(notFoundElements.ToList());
                // The default message ends in the {0} placeholder, so the JSON text is appended; a
                // message without one is left unchanged.
                var messageFormatted = string.Format(message, json);
                ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), messageFormatted);
            }
        }

        /// <summary>
        /// OfType&lt;Guid&gt; keeps only the Guid elements; if none remain, the empty-list
        /// exception is raised before any duplicate check. Otherwise the full count is compared
        /// with the distinct count: [a, b, a] gives 3 against 2 and throws the duplicate message.
        /// </summary>
        public static void HasNoDuplicatedIds<T>(this IList<T> list, string message = DUPLICATE_LIST_GUID)
        {
            var guidList = list.OfType<Guid>().ToList();
            IsNotANullOrEmptyList(guidList, ExtensionMethods.EMPTY_LIST_ERROR);

            if (list.Count != guidList.Distinct().Count())
                ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), message);
        }

        /// <summary>
        /// Checks the object first, then each inner list in order, throwing the same message for a
        /// null object or for any null or empty inner list; the first failure stops the loop. T
        /// here needs only BaseException and new().
        /// </summary>
        public static void Validate<T>(this object objectToValidate, List<List<object>> lists, string exceptionMessage = "Objeto nulo o vacío") where T : BaseException, new()
        {
            if (objectToValidate == null)
                ManagerException.Throw<T>(System.Reflection.MethodBase.GetCurrentMethod(), exceptionMessage);

            foreach (var element in lists)
            {
                if ((element == null) || (element.Count == 0))
                {
                    ManagerException.Throw<T>(System.Reflection.MethodBase.GetCurrentMethod(), exceptionMessage);
                }
            }
        }
       
        /// <summary>
        /// Deals items round-robin into groups keyed by the running index modulo parts, with the
        /// int index promoted to decimal: 7 items with parts 3 get keys 0,1,2,0,1,2,0, giving [1st,
        /// 4th, 7th], [2nd, 5th], [3rd, 6th]. The query runs only when the result is enumerated,
        /// and parts 0 then raises DivideByZeroException. Fewer items than parts yield fewer
        /// groups.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Split<T>(this IEnumerable<T> list, decimal parts)
        {
            var i = 0;
            var splits = from item in list
                         group item by i++ % parts into part
                         select part.AsEnumerable();

            return splits;
        }

        public static void MustNotBeNull<T>(this object objectToValidate, string message = EMPTYOBJECT) where T : BaseException, IBaseException, new()
        {
            if (objectToValidate == null)
                ManagerException.Throw<T>(MethodBase.GetCurrentMethod(), message);
        }

        public static void MustNotBeNullOrEmpty<T>(this Guid guid, int errorCode, string message = EMPTY_GUID_ERROR) where T : BaseException, IBaseException, new()
        {
            if (IsNullOrEmpty(guid))
                ManagerException.Throw<T>(MethodBase.GetCurrentMethod(), message, errorCode, null, false);
        }

        public static void MustNotBeNullOrEmpty<T>(this string strToValidate, int errorCode, string message = EMPTY_STRING_ERROR) where T : BaseException, IBaseException, new()
        {
            if (string.IsNullOrEmpty(strToValidate))
                ManagerException.Throw<T>(MethodBase.GetCurrentMethod(), message, errorCode, null, false); 
        }

        public static void IsNotANullOrEmptyList<T>(this IList<T> list, int errorCode, string message = EMPTY_LIST_ERROR)
        {
            if (list == null || list.Count == 0)
                ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), message, errorCode, null, false);

        }
        
        /// <summary>
        /// T is the element type and U the exception raised, unlike the single-parameter overload,
        /// which raises BaseException.
        /// </summary>
        public static void IsNotANullOrEmptyList<T, U>(this IList<T> list, int errorCode, string message = EMPTY_LIST_ERROR) where U : BaseException, IBaseException, new()
        {
            if (list == null || list.Count == 0)
                ManagerException.Throw<U>(MethodBase.GetCurrentMethod(), message, errorCode, null, false);

        }
        public static void HasEmptyValues<T>(this IList<string> list,int errorCode, string message = EMPTY_LIST_ERROR) where T : BaseException, IBaseException, new()
        {
            if (list.Any(p => string.IsNullOrEmpty(p)))
                ManagerException.Throw<T>(MethodBase.GetCurrentMethod(), message, errorCode, null, false);
        }

    /// <summary>
    /// Same missing-id check as the BaseException overload above, but raises T and attaches
    /// errorCode.
    /// </summary>
    public static void IsEqualsIDs<T>(this IList<Guid> listIDSource, List<Guid> listToValidateID, int errorCode, string message = LIST_NOT_EQUALS) where T : BaseException, IBaseException, new()
    {
        IEnumerable<Guid> notFoundElements = listToValidateID.Except(listIDSource);

        if (notFoundElements.Any())
        {
            var json = JsonSerializer.SerializeObject<List<Guid>>(notFoundElements.ToList());
            var messageFormatted = string.Format(message, json);
            ManagerException.Throw<T>(MethodBase.GetCurrentMethod(), messageFormatted, errorCode, null, false);
        }
    }

    public static void HasNoDuplicatedIds<T>(this IList<T> list, int errorCode, string message = DUPLICATE_LIST_GUID)
    {
        var guidList = list.OfType<Guid>().ToList();
        // The empty case goes through the overload without errorCode, so errorCode is attached
        // only to the duplicate exception.
        IsNotANullOrEmptyList(guidList, ExtensionMethods.EMPTY_LIST_ERROR);

        if (list.Count != guidList.Distinct().Count())
            ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), message, errorCode, null, false);
    }

    public static void HasNoDuplicatedIds<T, U>(this IList<T> list, int errorCode, string message = DUPLICATE_LIST_GUID) where U : BaseException, IBaseException, new()
    {
        var guidList = list.OfType<Guid>().ToList();
        // As in the overload above, an empty Guid list raises BaseException without errorCode;
        // only the duplicate case uses U and errorCode.
        IsNotANullOrEmptyList(guidList, ExtensionMethods.EMPTY_LIST_ERROR);

        if (list.Count != guidList.Distinct().Count())
            ManagerException.Throw<U>(MethodBase.GetCurrentMethod(), message, errorCode, null, false);
    }

    public static void Validate<T>(this object objectToValidate, List<List<object>> lists, int errorCode, string exceptionMessage = "Objeto nulo o vacío") where T : BaseException, new()
    {
        if (objectToValidate == null)
            ManagerException.Throw<T>(System.Reflection.MethodBase.GetCurrentMethod(), exceptionMessage, errorCode, null, false);

        foreach (var element in lists)
        {
            if ((element == null) || (element.Count == 0))
            {
                ManagerException.Throw<T>(System.Reflection.MethodBase.GetCurrentMethod(), exceptionMessage, errorCode, null, false);
            }
        }
    }

    /// <summary>
    /// Tests only for null; unlike the string and Guid guards, any non-null value passes, whatever
    /// its contents.
    /// </summary>
    public static void MustNotBeNull<T>(this object objectToValidate, int errorCode, string message = EMPTYOBJECT) where T : BaseException, IBaseException, new()
    {
        if (objectToValidate == null)
            ManagerException.Throw<T>(MethodBase.GetCurrentMethod(), message, errorCode, null, false);
    }
    
    }
}
