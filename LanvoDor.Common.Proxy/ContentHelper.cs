/*
 * Holds the fields of a service's JSON error body, which ServiceHelper parses from a failed call's
 * message.
 */
namespace LanvoDor.Common.Proxy
{
    public class ContentHelper
    {
        public string Message { get; set; }
        public int ErrorCode { get; set; }
        public string TransactionID { get; set; }
        public string ServiceException { get; set; }
        public string StackTrace { get; set; }
    }
}
