/*
 * Sends REST requests through RestSharp and returns the response body as a string, turning any
 * failure into a CallRestException. The public entry points serialize their parameter objects into
 * one comma-joined body, or take a prebuilt one, and all go through CallService, which sets the
 * Authorization, Content-Type and TransactionKey headers. A failed call's message is parsed as a
 * JSON ContentHelper so the service's transaction ID, message, detail and stack trace can be
 * rebuilt in the thrown exception.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException.Exceptions;
using RestSharp;
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Reflection;
using System.Text;
using System.Diagnostics;

namespace LanvoDor.Common.Proxy
{
    public class ServiceHelper
    {
        static ServiceHelper()
        {
            // Runs once, before the class is first used; the |= adds TLS 1.1 and 1.2 to the
            // protocols the process already allows instead of replacing them, and the setting is
            // process-wide.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 |
                                                    SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// GetRestClient turns this into whole milliseconds for both timeouts, so 10 minutes
        /// becomes 600000.
        /// </summary>
        private static TimeSpan _requestTimeout = TimeSpan.FromMinutes(10);
        /// <summary>
        /// Applied to the ServicePoint that ServicePointManager keeps for the URI's host, so it
        /// also governs other code using that same ServicePoint.
        /// </summary>
        private static int _defaultConnectionLimit = 1000;
        private static bool _useNagleAlgorithm = true;

        /// <summary>
        /// These shared static settings are read when each client is built, so a change affects
        /// only calls made afterwards.
        /// </summary>
        public static TimeSpan RequestTimeout { get => _requestTimeout; set => _requestTimeout = value; }
        public static int DefaultConnectionLimit { get => _defaultConnectionLimit; set => _defaultConnectionLimit = value; }
        public static bool UseNagleAlgorithm { get => _useNagleAlgorithm; set => _useNagleAlgorithm = value; }

        /// <summary>
        /// Sends an empty TransactionKey header, unlike the overloads that take a key.
        /// </summary>
        public static string CallRestService(Format restType, RestMethod restConstant, string authorizationHeader, Uri requestUri, params object[] parameters)
        {
            StringBuilder serializedParameters = GetParameters(parameters);
            return CallService(restType, restConstant, authorizationHeader, requestUri, serializedParameters.ToString(), "");
        }

        /// <summary>
        /// Null input throws ArgumentException before anything is sent.
        /// </summary>
        public static string CallRestService(CallServiceParams serviceParams)
        {
            if (serviceParams == null)
            {
                throw new ArgumentException("serviceparams");
            }
            StringBuilder serializedParameters = GetParameters(serviceParams.Parameters);
            // An unset key (Guid.Empty) is sent as an empty header value.
            string TransactionKey = serviceParams?.TransactionKey == Guid.Empty ? string.Empty : serviceParams.TransactionKey.ToString();
            return CallService(serviceParams.Format, serviceParams.RestMethod, serviceParams.AuthorizationHeader, serviceParams.RequestUri, serializedParameters.ToString(), TransactionKey);
        }

        /// <summary>
        /// Always sends the key's text, even when it is Guid.Empty.
        /// </summary>
        public static string CallRestServiceTransactions(Format restType, RestMethod restConstant, string authorizationHeader, Uri requestUri, Guid TransactionKey, params object[] parameters)
        {
            StringBuilder serializedParameters = GetParameters(parameters);
            return CallService(restType, restConstant, authorizationHeader, requestUri, serializedParameters.ToString(), TransactionKey.ToString());
        }

        /// <summary>
        /// The body is sent exactly as given, with no serialization, and the default argument
        /// leaves TransactionKey empty.
        /// </summary>
        public static string callRestServiceSerializedInputParams(Format restType, RestMethod restConstant, string authorizationHeader, Uri requestUri, string serializedParameters)
        {
            return CallService(restType, restConstant, authorizationHeader, requestUri, serializedParameters);
        }

        /// <summary>
        /// Builds one request, executes it synchronously and returns the body only when RestSharp
        /// reports success; every failure ends in a thrown CallRestException.
        /// </summary>
        private static string CallService(Format restType, RestMethod restConstant, string authorizationHeader, Uri requestUri, string serializedParameters, string TransactionKey = "")
        {
            //Se declara la variable utilizada para almacenar la respuesta del servicio
            string response = string.Empty;
            try
            {
                //Se crea un cliente de servicio en base a la ruta otorgada
                RestClient client = GetRestClient(requestUri);

                //Se crea un objeto de tipo rest request
                RestRequest request = new RestRequest(Method.POST);

                //Se le agregan los headers necesarios para la solicitud
                request.AddHeader(ServiceHelperConstants.authorizationHeaderTitle, authorizationHeader);
                // Gives "application/json" or "application/xml"; a Format value outside the switch
                // yields an empty header.
                request.AddHeader("Content-Type", resolveContentType(restType));
                // Sent on every call, empty when no key was supplied.
                request.AddHeader(ServiceHelperConstants.transactionHeaderTitle, TransactionKey);

                //Se indica cual sera el tipo de operacion que se realizara
                request.Method = (Method)Enum.Parse(typeof(Method), restConstant.ToString("g"));

                //En caso de que la operacion sea de creacion o actualizacion se adiciona el cuerpo del mensaje a enviar
                if (request.Method == Method.POST || request.Method == Method.PUT)
                {
                    // The verb was parsed from RestMethod by name (PUT gives "PUT", then
                    // Method.PUT), so enum names must match RestSharp's; only POST and PUT carry a
                    // body, so parameters given with GET or DELETE are not sent. RestSharp uses
                    // this body parameter's name as its content type, here with charset=utf-8.
                    request.AddParameter($"{resolveContentType(restType)}; charset=utf-8", serializedParameters, ParameterType.RequestBody);
                }
                
                //Se realiza la llamada al servicio
                IRestResponse restResponse = client.Execute(request);

                // Captured before the success check so a failing call's body can become the
                // WebException message parsed in the catch.
                response = restResponse.Content;

                // RestSharp reports failure both for transport errors and for non-2xx status
                // codes.
                if (!restResponse.IsSuccessful)
                {
                    // A transport failure rethrows RestSharp's own exception; otherwise the
                    // service's response body travels as the WebException message.
                    if (restResponse.ErrorException != null)
                    {
                        throw restResponse.ErrorException;
                    }
                    else
                    {
                        throw new WebException(response);
                    }
                }
                
                return response;
            }
            catch (Exception exception)
            {
                // The message is treated as the service's error body, e.g. a JSON object with
                // TransactionID, Message, ServiceException and StackTrace taken from the
                // WebException built above.
                string responseError = exception.Message;
                // This is CallService itself, recorded on the exception as the failing method.
                var mtd = System.Reflection.MethodBase.GetCurrentMethod();
                if (!string.IsNullOrEmpty(responseError))
                {
                    // If the message parses as a ContentHelper, manageWebException throws a
                    // CallRestException that is passed on; plain text such as a timeout message
                    // fails to parse and falls to the catch-all, which wraps the raw message in a
                    // default CallRestException.
                    try
                    {
                        var _contentHelper = JsonSerializer.DeserializeObject<ContentHelper>(responseError);
                        manageWebException(_contentHelper, mtd);
                    }
                    catch (CallRestException callException)
                    {
                        throw callException;
                    }
                    catch
                    {
                        throw new CallRestException().getDefault(mtd, responseError);
                    }
                }
                else
                {
                    // An empty message is replaced by the exception's full text, including its
                    // type and stack trace.
                    throw new CallRestException().getDefault(mtd, exception.ToString());
                }
                return response;
            }
        }

        /// <summary>
        /// Builds and throws a CallRestException from the parsed error body and never returns
        /// normally.
        /// </summary>
        private static void manageWebException(ContentHelper contentHelper, MethodBase mtd)
        {
            ConcurrentDictionary<string, string> arguments = new ConcurrentDictionary<string, string>();
            int i = 0;
            var genericArguments = mtd.GetGenericArguments();
            foreach (var item in genericArguments)
            {
                arguments.TryAdd(mtd.GetParameters()[i].Name.ToString(), JsonSerializer.SerializeObjectNewtonsoft(mtd.GetGenericArguments()[i]));
                i++;
            }
            // Null fields concatenate as empty text, e.g. "TransactionId:  \nMessage: Not found
            // \nDetail: ...".
            var exception = new CallRestException().getDefault(mtd, "TransactionId: " + contentHelper.TransactionID + " \nMessage: " + contentHelper.Message + " \nDetail: " + contentHelper.ServiceException);
            var _callRestException = exception as CallRestException;
            _callRestException.Arguments = arguments;
            _callRestException.StackTraceFromService = contentHelper.StackTrace;
            // The ServiceException field is itself JSON and is parsed a second time; if that parse
            // fails, the error reaches CallService's catch-all and becomes a default
            // CallRestException with the raw message.
            _callRestException.ServiceExceptionDetail = JsonSerializer.DeserializeObject<ServiceException>(contentHelper.ServiceException);
            _callRestException.TransactionID = contentHelper.TransactionID;
            throw _callRestException;
        }

        /// <summary>
        /// Serializes each non-null parameter to JSON and joins them with commas without brackets,
        /// so one object yields a plain JSON body while two yield e.g. {"a":1},{"b":2}; a null or
        /// empty array gives an empty body.
        /// </summary>
        private static StringBuilder GetParameters(object[] parameters)
        {
            StringBuilder serializedParameters = new StringBuilder();
            if (parameters != null && parameters.Length > 0)
            {
                for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i] != null)
                    {
                        serializedParameters.Append(JsonSerializer.SerializeObject(parameters[i]));
                        if (i < parameters.Length - 1)
                        {
                            serializedParameters.Append(",");
                        }
                    }
                }
            }
            return serializedParameters;
        }

        /// <summary>
        /// postFix is "application", so JSON maps to "application/json" and XML to
        /// "application/xml"; other values give an empty string.
        /// </summary>
        private static string resolveContentType(Format restType)
        {
            string contentType = string.Empty;
            switch (restType)
            {
                case Format.JSON:
                    contentType = string.Format("{0}/json", ServiceHelperConstants.postFix);
                    break;

                case Format.XML:
                    contentType = string.Format("{0}/xml", ServiceHelperConstants.postFix);
                    break;
            }

            return contentType;
        }

        private static string GetFormatTime(Stopwatch stopWatch)
        {
            TimeSpan ts = stopWatch.Elapsed;
            return String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
        }

        /// <summary>
        /// Creates a new RestClient on each call, and each call writes the current static settings
        /// onto the host's shared ServicePoint. The timeout must stay under int.MaxValue
        /// milliseconds, about 24.8 days, to fit the int cast.
        /// </summary>
        private static RestClient GetRestClient(Uri uri)
        {
            var client = new RestClient(uri);
            var sp = ServicePointManager.FindServicePoint(uri);
            sp.UseNagleAlgorithm = _useNagleAlgorithm;
            sp.ConnectionLimit = _defaultConnectionLimit;
            client.Timeout = (int)_requestTimeout.TotalMilliseconds;
            client.ReadWriteTimeout = (int)_requestTimeout.TotalMilliseconds;
            return client;
        }
    }
}
