/*
 * Exception derived directly from Exception that carries only a message.
 */
using System;

namespace LanvoDor.Common.Library.Public.Exceptions
{
    public class HashException : Exception
    {
        public HashException(String message)
            : base(message)
        {

        }
    }
}
