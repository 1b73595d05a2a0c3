/*
 * Verb and body format for ServiceHelper; numbers mirror RestHelper's nested enums.
 */
namespace LanvoDor.Common.Proxy
{
    public enum RestMethod
    {
        GET = 0,
        PUT = 1,
        POST = 2,
        DELETE = 3,
    }
    public enum Format
    {
        JSON = 0,
        XML = 1
    }
}
