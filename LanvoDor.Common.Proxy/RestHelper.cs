/*
 * Keeps an older REST calling surface that forwards every call to ServiceHelper, converting its
 * nested enums to RestMethod and Format by numeric value. CallRestService wraps its arguments in
 * CallServiceParams with a fresh transaction key, while the serialized variant passes a prebuilt
 * body straight through.
 */
using System;

namespace LanvoDor.Common.Proxy
{
    /// <summary>
    /// The true flag turns any reference to this class into a compile error rather than a warning.
    /// </summary>
    [System.Obsolete("Usa ServiceHelper", true)]
    public class RestHelper
    {
        public enum RestConstant
        {
            GET = 0,
            PUT = 1,
            POST = 2,
            DELETE = 3,
        }

        public enum RestType { JSON = 0, XML = 1 }

        [System.Obsolete("El método utilizado es obsoleto, utilizar la clase ServiceHelper")]
        public static string CallRestService(string authorizationHeader, Uri requestUri, RestType restType = RestType.JSON, RestConstant restConstant = RestConstant.POST, params object[] parameters)
        {
            // These casts hold only because GET, PUT, POST and DELETE are 0 to 3, and JSON and XML
            // are 0 and 1, in both enum sets.
            CallServiceParams serviceParams = new CallServiceParams(authorizationHeader, requestUri, Guid.NewGuid(), parameters)
            {
                Format = (Format)restType,
                RestMethod = (RestMethod)restConstant
            };
            return ServiceHelper.CallRestService(serviceParams);
        }

        [System.Obsolete(ServiceHelperConstants.obsoleteTextRestHelper)]
        public static string callRestService(RestType restType, RestConstant restConstant, string authorizationHeader, Uri requestUri, params object[] parameters)
        {
            return CallRestService(authorizationHeader, requestUri, restType, restConstant, parameters);
        }

        [System.Obsolete(ServiceHelperConstants.obsoleteTextRestHelper)]
        public static string callRestServiceSerializedInputParams(RestType restType, RestConstant restConstant, string authorizationHeader, Uri requestUri, string serializedParameters)
        {
            return ServiceHelper.callRestServiceSerializedInputParams((Format)restType, (RestMethod)restConstant, authorizationHeader, requestUri, serializedParameters);
        }
    }
}
