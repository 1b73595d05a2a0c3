/*
 * Wraps the public SchemaValidation so any exception it throws during validation surfaces as a
 * SchemaValidationException. The new exception carries e.ToString(), the original type, message
 * and stack trace as text, rather than the exception object.
 */
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public.Exceptions;
using LanvoDor.Common.Library.Public.Validation;
using System;

namespace LanvoDor.Common.Library.Private.Validation
{
    public class SchemaValidation
    {
        public void validateSchema<T>(T entity)
        {
            try
            {
                LanvoDor.Common.Library.Public.Validation.SchemaValidation schemaValidation = new LanvoDor.Common.Library.Public.Validation.SchemaValidation();

                schemaValidation.validateSchema<T>(entity);
            }
            catch (Exception e)
            {
                throw new SchemaValidationException(e.ToString());
            }

        }
    }
}
