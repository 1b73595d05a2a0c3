/*
 * Drives ServiceHelper's REST calls against a LoopbackServer and checks what reaches the wire.
 * This covers the HTTP method, the Authorization, Content-Type and TransactionKey headers, and the
 * body built from the parameters. The error tests make the server answer 500 and check how a JSON
 * reply, or plain text, is unpacked into a CallRestException. The last test writes the local day
 * log through the singleton factory, through a direct logger and from 100 parallel calls, then
 * counts what landed.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException.Exceptions;
using LanvoDor.Common.Proxy;
using LanvoDor.Platform.Core.Common.Core;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Xunit;

namespace LanvoDor.Common.Tests
{
    /// <summary>
    /// A CoreBase request with a single DataMember; the body check looks for its Product value.
    /// </summary>
    [DataContract]
    public class OrderRequest : CoreBase
    {
        [DataMember]
        public string Product { get; set; }
    }

    public class ProxyTests
    {
        [Fact]
        public void CallRestService_posts_the_serialized_parameters_with_the_headers_and_returns_the_reply()
        {
            using var server = new LoopbackServer();
            var key = Guid.NewGuid();
            var request = new OrderRequest { Product = "mesa", AuthorizationHeader = "token" };

            // The expected body shows each parameter serialized on its own and joined with commas,
            // giving the request's JSON followed by ",7", and the null argument leaves nothing in
            // the body.
            var reply = ServiceHelper.CallRestService(new CallServiceParams("Bearer x", server.Uri, key, request, null, 7));

            Assert.Equal("respuesta", reply);
            Assert.Equal("POST", server.Method);
            Assert.Equal("Bearer x", server.Headers["Authorization"]);
            Assert.StartsWith("application/json", server.Headers["Content-Type"]);
            Assert.Equal(key.ToString(), server.Headers["TransactionKey"]);
            Assert.Equal(JsonSerializer.SerializeObject(request) + ",7", server.Body);
            Assert.Contains("\"Product\":\"mesa\"", server.Body);
        }

        [Fact]
        public void Transaction_key_format_content_type_and_methods_without_body()
        {
            using var server = new LoopbackServer();

            // With Guid.Empty as the key, this constructor is expected to send no TransactionKey
            // header at all. Format.XML switches the content type, and a lone parameter is sent
            // without a comma.
            ServiceHelper.CallRestService(new CallServiceParams("a", server.Uri, Guid.Empty, 1) { Format = Format.XML, RestMethod = RestMethod.PUT });
            Assert.Equal("", server.Headers["TransactionKey"] ?? "");
            Assert.StartsWith("application/xml", server.Headers["Content-Type"]);
            Assert.Equal("PUT", server.Method);
            Assert.Equal("1", server.Body);

            // Unlike the constructor above, CallRestServiceTransactions sends the empty Guid as
            // text in TransactionKey.
            ServiceHelper.CallRestServiceTransactions(Format.JSON, RestMethod.GET, "a", server.Uri, Guid.Empty, 1);
            Assert.Equal(Guid.Empty.ToString(), server.Headers["TransactionKey"]);
            Assert.Equal("GET", server.Method);
            // GET and DELETE send no body even though a parameter is given.
            Assert.Equal("", server.Body);

            ServiceHelper.CallRestService(Format.JSON, RestMethod.DELETE, "a", server.Uri, 1);
            Assert.Equal("DELETE", server.Method);
            Assert.Equal("", server.Body);

            // This variant takes an already-serialized string and is expected to send it
            // unchanged.
            ServiceHelper.callRestServiceSerializedInputParams(Format.JSON, RestMethod.POST, "a", server.Uri, "{\"tal\":\"cual\"}");
            Assert.Equal("{\"tal\":\"cual\"}", server.Body);
        }

        [Fact]
        public void Error_replies_and_refused_connections_give_CallRestException()
        {
            // Status 500 makes the call fail. The reply is a ContentHelper whose ServiceException
            // field is itself a JSON string, so the detail is serialized twice.
            using var server = new LoopbackServer { Status = 500 };
            var detail = new ServiceException("Svc.Error", "fallo interno", 740002);
            server.Reply = JsonSerializer.SerializeObject(new ContentHelper { Message = "fallo", TransactionID = "tx-9", StackTrace = "pila", ServiceException = JsonSerializer.SerializeObject(detail) });

            var fromService = Assert.Throws<CallRestException>(() => ServiceHelper.CallRestService(Format.JSON, RestMethod.POST, "a", server.Uri, 1));
            // The exception carries the reply's TransactionID and StackTrace, and the nested JSON
            // string is decoded into ServiceExceptionDetail.
            Assert.Equal("tx-9", fromService.TransactionID);
            Assert.Equal("pila", fromService.StackTraceFromService);
            Assert.Equal("fallo interno", fromService.ServiceExceptionDetail.ExceptionMessage);
            Assert.Equal(740002, fromService.ServiceExceptionDetail.ErrorCode);

            // A reply that is not JSON becomes the exception message as it is.
            server.Reply = "texto que no es JSON";
            Assert.Equal("texto que no es JSON", Assert.Throws<CallRestException>(() => ServiceHelper.CallRestService(Format.JSON, RestMethod.POST, "a", server.Uri, 1)).Message);

            // Nothing listens on a freshly freed port, so the connection is refused, and that also
            // surfaces as CallRestException.
            var closed = new Uri("http://127.0.0.1:" + LoopbackServer.FreePort() + "/");
            Assert.Throws<CallRestException>(() => ServiceHelper.CallRestService(Format.JSON, RestMethod.GET, "a", closed));
        }

        [Fact]
        public void The_local_log_appends_to_the_day_file_under_bin_Log_with_one_header()
        {
            // The day file is named from the local date in dd-MM-yyyy form and sits under bin/Log
            // in the test binaries' folder.
            var file = Path.Combine(AppContext.BaseDirectory, "bin", "Log", "LogLanvoDor" + DateTime.Now.ToString("dd-MM-yyyy") + ".txt");
            var mark = Guid.NewGuid().ToString();

            new LazySingletonFileLoggerFactory().Create().WriteLineToFile("uno " + mark + "\n");
            new BaseFileLogger().WriteLineToFile("dos " + mark + "\n");
            var logger = new LazySingletonFileLoggerFactory().Create();
            // A hundred concurrent writes through one logger must all land, so each marked line is
            // counted once.
            System.Threading.Tasks.Parallel.For(0, 100, i => logger.WriteLineToFile("paralelo " + mark + "\n"));

            var text = File.ReadAllText(file);
            // The header text is expected once in the file even though three loggers write to it.
            Assert.Single(Regex.Matches(text, "Bitacora local"));
            Assert.Contains("uno " + mark + "\ndos " + mark, text);
            Assert.Equal(100, Regex.Matches(text, "paralelo " + mark).Count);
        }
    }
}
