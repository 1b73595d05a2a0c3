/*
 * Tests how chains of service exceptions are searched and built. ExceptionValidator walks nodes
 * linked by InnerServiceException and matches a single node by type name together with a code or a
 * message. getRecursiveException turns an exception's inner chain into linked ServiceExceptions,
 * and GetWebExceptionMessage turns an exception into text. Chain gives its two nodes distinct
 * types, codes and messages so each check can tell which node matched.
 */
using LanvoDor.Common.Library.Public.Exceptions;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.ManageException.Exceptions;
using LanvoDor.Common.Proxy;
using System;
using System.Net;
using Xunit;

namespace LanvoDor.Common.Tests
{
    public class ServiceErrorTests
    {
        static ServiceException Chain()
        {
            // The inner node's type is an assembly-qualified name, and the tests expect it to
            // match typeof(RecordException).
            return new ServiceException("Svc.OuterException", "fallo del servicio", 1)
            {
                InnerServiceException = new ServiceException("LanvoDor.Common.ManageException.Exceptions.RecordException, LanvoDor", "El ID del registro no puede estar vacio.", 740003)
            };
        }

        [Fact]
        public void ExceptionValidator_finds_a_node_deep_in_the_chain()
        {
            var chain = Chain();

            Assert.True(ExceptionValidator.ValidateException(chain, typeof(RecordException), 740003));
            Assert.Same(chain.InnerServiceException, ExceptionValidator.GetException(chain, typeof(RecordException), "ID del registro"));
            Assert.Same(chain, ExceptionValidator.GetException(chain, "fallo"));
        }

        [Fact]
        public void ExceptionValidator_needs_type_and_code_or_message_in_the_same_node()
        {
            var chain = Chain();

            // Type and code must match on one node: RecordException is the inner node and code 1
            // belongs to the outer one, so there is no match.
            Assert.False(ExceptionValidator.ValidateException(chain, typeof(RecordException), 1));
            Assert.False(ExceptionValidator.ValidateException(chain, "Svc.OuterException", "ID del registro"));
            Assert.Null(ExceptionValidator.GetException(chain, "Svc.OuterException", 740003));
            // A message that no node contains gives null.
            Assert.Null(ExceptionValidator.GetException(chain, "no existe"));
        }

        [Fact]
        public void GetRecursiveException_turns_the_inner_chain_into_service_exceptions()
        {
            var root = new ServiceException("Raiz", "raiz") { TransactionKey = "tx-1" };
            // The outer Exception itself is not expected in the result; conversion starts at its
            // InnerException.
            var error = new Exception("externa", new RecordException("hash", "interna", new ArgumentException("causa")));
            ((BaseException)error.InnerException).ErrorCode = 740002;

            var result = ServiceUtil.getRecursiveException(root, error);

            Assert.Same(root, result);
            // The first node takes the type's full name, Code and ErrorCode from the
            // RecordException, and the TransactionKey from root.
            var first = result.InnerServiceException;
            Assert.Equal(typeof(RecordException).FullName, first.ExceptionType);
            Assert.Equal("hash", first.Code);
            Assert.Equal(740002, first.ErrorCode);
            Assert.Equal("tx-1", first.TransactionKey);
            Assert.Equal("causa", first.InnerServiceException.ExceptionMessage);
            // The chain ends after the ArgumentException, the last inner exception.
            Assert.Null(first.InnerServiceException.InnerServiceException);
        }

        [Fact]
        public void GetWebExceptionMessage_serializes_other_exceptions_and_reads_nothing_without_response()
        {
            // A non-web exception is serialized, so its message appears in the text, while a
            // WebException with no response gives an empty string.
            Assert.Contains("mensaje de prueba", WebExceptionUtil.GetWebExceptionMessage(new InvalidOperationException("mensaje de prueba")));
            Assert.Equal("", WebExceptionUtil.GetWebExceptionMessage(new WebException("sin respuesta")));
        }
    }
}
