/*
 * Checks a shop login setting through the connector's internal login handler, reached by
 * reflection, against a local HTTP server. The test switches the server's answer between a refusal
 * and a granted token. Both calls share one input object, so the token the granted call writes
 * onto it is read straight from that input, and the server's recorded requests show what the
 * handler sent.
 */
using System;
using ixraLio.Eksport.Interface;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The Selly login check of a setting (client credentials for a token), against a local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class SellyLoginTests
    {
        /// <summary>
        /// Builds a fresh handler for each call, so only the input carries over between calls; true
        /// in CreateInstance allows a nonpublic constructor, and ErrMsg is read after Sprawdz has
        /// run.
        /// </summary>
        private static bool Sprawdz(input wejscie, out string errMsg)
        {
            Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Login.SellyAPI", true);
            object handler = Activator.CreateInstance(type, true);
            type.GetProperty("Wejscie").SetValue(handler, wejscie);
            bool ok = (bool)type.GetMethod("Sprawdz").Invoke(handler, null);
            errMsg = (string)type.GetProperty("ErrMsg").GetValue(handler);
            return ok;
        }

        [Fact]
        public void RefusedCredentialsFail_WithTheShopsReason_GrantedOnesHandTheTokenToTheSetting()
        {
            bool refuse = true;
            using (var server = new LocalHttpServer(r => refuse
                ? new LocalHttpServer.Answer { Status = 401, Body = "{\"error\":\"invalid_client\",\"error_description\":\"Client authentication failed\"}" }
                : new LocalHttpServer.Answer { Body = "{\"access_token\":\"tok-1\",\"token_type\":\"Bearer\",\"expires_in\":3600}" }))
            {
                var wejscie = new input { Url = server.Url + "subiekt/", Login = "client-7", Pwd = "secret-7" };

                Assert.False(Sprawdz(wejscie, out string refused));
                Assert.Equal("Client authentication failed", refused);

                refuse = false;
                Assert.True(Sprawdz(wejscie, out _));
                Assert.Equal("tok-1", wejscie.AccessToken);
                // expires_in is 3600 seconds, yet TokenDate is expected 50 to 56 minutes ahead, so
                // it is set short of the full hour the shop grants.
                Assert.InRange(wejscie.TokenDate.Value, DateTime.Now.AddMinutes(50), DateTime.Now.AddMinutes(56));

                // Requests[0] is the refused call, so these checks show the credentials were
                // already sent on the first attempt.
                var request = server.Requests[0];
                Assert.Equal("POST", request.Method);
                // The setting's URL carries an extra path, but the token request goes to
                // /api/auth/access_token at the host root, so that path part is not used for it.
                Assert.Equal("/api/auth/access_token", request.Path);
                Assert.Contains("\"client_id\":\"client-7\"", request.Body);
                Assert.Contains("\"client_secret\":\"secret-7\"", request.Body);
                Assert.Contains("\"grant_type\":\"client_credentials\"", request.Body);
            }
        }
    }
}
