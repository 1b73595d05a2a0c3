/*
 * Exception carrying only a message, raised for cache argument, configuration and add failures.
 */
using System;

namespace LanvoDor.Common.Library.Public.Exceptions
{
    public class CacheException : Exception
    {
        public CacheException(String message)
            : base(message)
        {
        }

    }
}
