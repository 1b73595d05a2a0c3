/*
 * Thrown by SchemaValidation when no schema text could be gathered for a document.
 */
using System;

namespace LanvoDor.Common.Library.Public.Exceptions
{
    public class SchemaValidationException : Exception
    {
        public SchemaValidationException(String message)
            : base(message)
        {

        }
    }
}
