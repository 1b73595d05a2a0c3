/*
 * Turns an exception into text: the body of a web error response, or a serialized form of any
 * other exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace LanvoDor.Common.Library.Public.Exceptions
{
    public class WebExceptionUtil
    {
        public static string GetWebExceptionMessage(Exception ex)
        {
            StringBuilder error = new StringBuilder();

            if(ex is WebException)
            {
                WebException myEx = ex as WebException;
                // A WebException without a response, such as a connection failure, yields an empty
                // string.
                if (myEx.Response != null)
                {
                    // The response is disposed after its body is read, so the caller cannot read
                    // it again.
                    using (HttpWebResponse response = (HttpWebResponse)myEx.Response)
                    {
                        using (StreamReader data = new StreamReader(response.GetResponseStream()))
                        {
                            error.Append(data.ReadToEnd());
                        }
                    }
                }
            }
            else
            {
                error.Append(JsonSerializer.SerializeObjectNewtonsoft<Exception>(ex));
            }
            
            return error.ToString();
        }
    }
}
