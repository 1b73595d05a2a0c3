/*
 * Carries the settings for one REST call into ServiceHelper.CallRestService: verb, body format,
 * authorization header, target URI, transaction key and the objects serialized as the body. Both
 * constructors default to JSON and POST.
 */
using System;

namespace LanvoDor.Common.Proxy
{
    public class CallServiceParams
    {
        public RestMethod RestMethod { get; set; }
        public Format Format { get; set; }
        public string AuthorizationHeader { get; set; }
        public Uri RequestUri { get; set; }
        public Guid TransactionKey { get; set; }
        public object[] Parameters { get; set; }
        public CallServiceParams()
        {
            this.Format = Format.JSON;
            this.RestMethod = RestMethod.POST;
        }
        /// <summary>
        /// A Guid.Empty transaction key reaches the service as an empty TransactionKey header, not
        /// as Guid text.
        /// </summary>
        public CallServiceParams(string authorizationHeader, Uri requestUri, Guid transactionKey, params object[] parameters)
        {
            this.Format = Format.JSON;
            this.RestMethod = RestMethod.POST;
            this.AuthorizationHeader = authorizationHeader;
            this.RequestUri = requestUri;
            this.TransactionKey = transactionKey;
            this.Parameters = parameters;
        }
    }
}
