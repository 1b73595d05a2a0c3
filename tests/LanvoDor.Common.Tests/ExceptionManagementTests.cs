/*
 * Checks how ManagerException builds and throws the typed exceptions. The Code of each is the hex
 * SHA-256 hash of the throwing method, from HashUtils. The DefaultException setting decides
 * whether the cause is kept as InnerException. An existing BaseException is returned or rethrown
 * rather than wrapped again. Tests that change DefaultException reset the settings afterwards,
 * because the setting is global.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Library.Public.Exceptions;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.ManageException.Exceptions;
using System;
using System.Reflection;
using Xunit;

namespace LanvoDor.Common.Tests
{
    public class ExceptionManagementTests
    {
        [Fact]
        public void Throw_gives_the_typed_exception_with_the_method_hash_as_code()
        {
            var method = MethodBase.GetCurrentMethod();

            // Without an error code, the message is the type's base text and the given text
            // becomes the inner exception's message.
            var plain = Assert.Throws<RecordException>(() => ManagerException.Throw<RecordException>(method, "falta ID"));
            Assert.Equal("Error en el registro", plain.Message);
            Assert.Equal("falta ID", plain.InnerException.Message);
            Assert.Equal(HashUtils.getHash(method), plain.Code);

            // With an error code, the given text becomes the message itself and the number is
            // stored as ErrorCode.
            var coded = Assert.Throws<CatalogException>(() => ManagerException.Throw<CatalogException>(method, "duplicado", 740001));
            Assert.Equal("duplicado", coded.Message);
            Assert.Equal(740001, coded.ErrorCode);
            Assert.Equal(HashUtils.getHash(method), coded.Code);
        }

        [Fact]
        public void GetHash_is_stable_per_method_differs_between_methods_and_refuses_null()
        {
            var thisMethod = MethodBase.GetCurrentMethod();
            var other = typeof(ManagerException).GetMethod(nameof(ManagerException.ThrowInternalException));

            // The hash comes from the declaring type's name and the method signature, so the same
            // method always gives the same value.
            Assert.Equal(HashUtils.getHash(thisMethod), HashUtils.getHash(MethodBase.GetCurrentMethod()));
            // Convert.ToHexString writes uppercase digits, 64 of them for the 32-byte SHA-256
            // digest.
            Assert.Matches("^[0-9A-F]+$", HashUtils.getHash(thisMethod));
            Assert.NotEqual(HashUtils.getHash(thisMethod), HashUtils.getHash(other));
            // A null method is refused with HashException rather than hashed.
            Assert.Throws<HashException>(() => HashUtils.getHash(null));
        }

        [Fact]
        public void GetException_follows_the_DefaultException_setting()
        {
            var method = MethodBase.GetCurrentMethod();
            try
            {
                Settings.Use("DefaultException", "true");
                // With DefaultException true the cause is dropped: there is no inner exception,
                // and the message is the type's base text.
                var bare = ManagerException.GetException<Exception, RecordException>(method, new Exception("origen"), null, false);
                Assert.Null(bare.InnerException);
                Assert.Equal("Error en el registro", bare.Message);
                var bareCoded = ManagerException.GetException<Exception, RecordException>(method, new Exception("origen"), null, false, 9);
                Assert.Null(bareCoded.InnerException);
                // The error code and the method hash are kept even when the cause is dropped.
                Assert.Equal(9, bareCoded.ErrorCode);
                Assert.Equal(HashUtils.getHash(method), bareCoded.Code);

                Settings.Use("DefaultException", "false");
                // With DefaultException false, the original exception is kept as the inner
                // exception, with or without a code.
                var wrapped = ManagerException.GetException<Exception, RecordException>(method, new Exception("origen"), null, false);
                Assert.Equal("origen", wrapped.InnerException.Message);
                var wrappedCoded = ManagerException.GetException<Exception, RecordException>(method, new Exception("origen"), null, false, 9);
                Assert.Equal("origen", wrappedCoded.InnerException.Message);
                Assert.Equal(9, wrappedCoded.ErrorCode);

                // Una excepción interna se envuelve y la externa se descarta.
                var inner = ManagerException.GetException<Exception, RecordException>(method, new Exception("externa", new Exception("interna")), null, false);
                Assert.Equal("interna", inner.InnerException.Message);
            }
            finally
            {
                Settings.Use();
            }
        }

        [Fact]
        public void GetException_returns_an_existing_BaseException_unchanged()
        {
            var original = new RecordException("codigo", "mensaje");
            // When the source is already of the requested type, it comes back as the same object.
            Assert.Same(original, ManagerException.GetException<RecordException, RecordException>(MethodBase.GetCurrentMethod(), original, null, false));

            // Una BaseException de otro tipo se envuelve en el tipo pedido.
            Settings.Use("DefaultException", "false");
            var other = new CatalogException("codigo", "otra");
            // The other BaseException is kept, by reference, as the inner exception of the new
            // RecordException.
            Assert.Same(other, Assert.Throws<RecordException>(() => ManagerException.Throw<CatalogException, RecordException>(MethodBase.GetCurrentMethod(), other)).InnerException);
            Settings.Use();
        }

        [Fact]
        public void ThrowInternalException_rethrows_the_first_BaseException_in_the_chain()
        {
            var method = MethodBase.GetCurrentMethod();
            var deep = new CatalogException("c", "profunda");
            // The CatalogException sits two levels down, under an AggregateException, so the
            // search has to go through nested inner exceptions.
            var chain = new InvalidOperationException("a", new AggregateException("b", deep));

            var thrown = Assert.Throws<CatalogException>(() => ManagerException.ThrowInternalException<RecordException>(method, chain));
            // It is rethrown as the same object, not wrapped in the RecordException that was
            // requested.
            Assert.Same(deep, thrown);

            Settings.Use("DefaultException", "false");
            // With no BaseException in the chain, the exception is wrapped in the requested type
            // like any other cause.
            var wrapped = Assert.Throws<RecordException>(() => ManagerException.ThrowInternalException<RecordException>(method, new InvalidOperationException("sin base")));
            Assert.Equal("sin base", wrapped.InnerException.Message);
            Settings.Use();
        }

        [Fact]
        public void A_SecurityException_comes_back_as_itself_with_its_code()
        {
            var method = MethodBase.GetCurrentMethod();
            Assert.Equal("codigo", new SecurityException("codigo", "mensaje").Code);

            Settings.Use("DefaultException", "false");
            var coded = ManagerException.GetException<Exception, SecurityException>(method, new Exception("origen"), null, false, 7);
            // The Code is the method hash, not the number 7 passed as the error code.
            Assert.Equal(HashUtils.getHash(method), coded.Code);
            Assert.Equal("origen", coded.InnerException.Message);
            Assert.Throws<SecurityException>(() => ManagerException.Throw<Exception, SecurityException>(method, new Exception("origen")));
            Settings.Use();
        }

        [Theory]
        [InlineData(typeof(SecurityException))]
        [InlineData(typeof(RecordException))]
        [InlineData(typeof(CatalogException))]
        [InlineData(typeof(CallRestException))]
        [InlineData(typeof(ManageException.Exceptions.SchemaValidationException))]
        [InlineData(typeof(ExtendedServiceException))]
        [InlineData(typeof(LicensingServiceException))]
        [InlineData(typeof(SessionServiceException))]
        [InlineData(typeof(SuscriberServiceException))]
        [InlineData(typeof(AuthorizationServiceException))]
        [InlineData(typeof(Library.Private.Exceptions.CacheException))]
        public void Each_typed_exception_keeps_its_type_and_the_method_hash(Type type)
        {
            var method = MethodBase.GetCurrentMethod();
            // Activator needs a parameterless constructor. The instance only serves to call
            // getDefault, which the test expects to return exceptions of the prototype's own type.
            var prototype = (BaseException)Activator.CreateInstance(type);

            var withMessage = prototype.getDefault(method, "mensaje");
            var withInner = prototype.getDefault(method, new Exception("causa"));
            var bare = prototype.getDefault(method);

            Assert.IsType(type, withMessage);
            Assert.IsType(type, withInner);
            Assert.IsType(type, bare);
            Assert.Equal("mensaje", withMessage.Message);
            // With no message given, the result carries the type's baseMessage and has the method
            // hash as its Code.
            Assert.Equal(prototype.baseMessage, bare.Message);
            Assert.Equal("causa", withInner.InnerException.Message);
            Assert.Equal(HashUtils.getHash(method), bare.Code);
        }
    }
}
