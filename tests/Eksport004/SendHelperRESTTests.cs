using System.Net;
using System.Net.Sockets;
using ixraLio.Eksport;
using Xunit;

namespace wapro2sklep.tests.Eksport004
{
    /// <summary>
    /// The connectors' shared REST client against a local server: what it sends and what it keeps
    /// of the answer.
    /// </summary>
    [Collection("SendHelperREST")]
    public class SendHelperRESTTests
    {
        [Fact]
        public void Get_SendsHeadersAndLogin_AndKeepsTheAnswer()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = "{\"ok\":true}",
                Headers = { { "X-Shop-Api-Limit", "10" } },
            }))
            {
                SendHelperREST.Login = "user";
                SendHelperREST.Password = "pass";
                SendHelperREST.SetHeader("X-Api-Key", "k1");
                SendHelperREST.SetHeader("X-Api-Key", "k2");
                string body = SendHelperREST.GET(server.Url + "products?page=2");
                SendHelperREST.Login = SendHelperREST.Password = string.Empty;

                Assert.Equal("{\"ok\":true}", body);
                Assert.Equal(200, SendHelperREST.LastStatusCode);
                Assert.Equal(body, SendHelperREST.LastResponseBody);
                Assert.Equal(server.Url + "products?page=2", SendHelperREST.LastUrl);
                Assert.Contains("X-Shop-Api-Limit: 10", SendHelperREST.LastResponseHeader);
                var req = server.Requests[0];
                Assert.Equal("GET", req.Method);
                Assert.Equal("/products", req.Path);
                Assert.Equal("k2", req.Headers["X-Api-Key"]);
                Assert.Equal("Basic dXNlcjpwYXNz", req.Headers["Authorization"]);
            }
        }

        [Fact]
        public void Post_SendsTheBody_CallersContentTypeWins_AndAnErrorAnswerIsStillReturned()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = 422, Body = "{\"errors\":[\"bad\"]}" }))
            {
                string plain = SendHelperREST.POST(server.Url + "a", SendHelperREST.Type.JSON, "{\"x\":\"zł\"}");
                SendHelperREST.SetHeader("Content-Type", "application/vnd.allegro.public.v1+json");
                string put = SendHelperREST.PUT(server.Url + "b", SendHelperREST.Type.JSON, "{}", "utf-8", true, false);
                SendHelperREST.ClearHeaders();

                Assert.Equal("{\"errors\":[\"bad\"]}", plain);
                Assert.Equal(plain, SendHelperREST.OrginalBody);
                Assert.Equal(422, SendHelperREST.LastStatusCode);
                Assert.Equal("POST", server.Requests[0].Method);
                Assert.Equal("{\"x\":\"zł\"}", server.Requests[0].Body);
                Assert.StartsWith("application/json", server.Requests[0].ContentType);
                Assert.Equal("PUT", server.Requests[1].Method);
                Assert.StartsWith("application/vnd.allegro.public.v1+json", server.Requests[1].ContentType);
                Assert.Equal(put, plain);
            }
        }

        [Fact]
        public void Headers_StayForTheNextCallOnlyWhenKept()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "x" }))
            {
                SendHelperREST.SetHeader("Authorization", "Bearer t");
                SendHelperREST.GET(server.Url, true, true);
                SendHelperREST.DELETE(server.Url);
                SendHelperREST.GET(server.Url);

                Assert.Equal("Bearer t", server.Requests[0].Headers["Authorization"]);
                Assert.Equal("no-cache", server.Requests[0].Headers["Cache-Control"]);
                Assert.Equal("DELETE", server.Requests[1].Method);
                Assert.Equal("Bearer t", server.Requests[1].Headers["Authorization"]);
                Assert.Null(server.Requests[2].Headers["Authorization"]);
            }
        }

        [Fact]
        public void NoAnswer_GivesAnEmptyBodyAndStatusZero()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string body = SendHelperREST.GET("http://127.0.0.1:" + port + "/orders");

            Assert.Equal(string.Empty, body);
            Assert.Equal(0, SendHelperREST.LastStatusCode);
            Assert.False(string.IsNullOrEmpty(SendHelperREST.LastResponseBody));
        }
    }
}
