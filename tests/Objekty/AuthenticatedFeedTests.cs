using System;
using System.IO;
using System.Reflection;
using System.Text;
using wapro2sklep.tests.Eksport;
using Xunit;

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// A reader whose feed sits behind HTTP authentication (Karo), against a local server that
    /// asks for the login and password: the feed saved with the right ones, the refusal reported
    /// with wrong ones.
    /// </summary>
    public class AuthenticatedFeedTests : IDisposable
    {
        private const string Feed = "<?xml version=\"1.0\" encoding=\"utf-8\"?><produkty><produkt><kod>K-1</kod><cena>19.90</cena><stan>3</stan></produkt></produkty>";

        private readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(file);
        }

        private static LocalHttpServer.Answer Answer(LocalHttpServer.Request request)
        {
            string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("hurt:tajne"));
            if (request.Headers["Authorization"] == expected)
            {
                return new LocalHttpServer.Answer { Body = Feed };
            }
            var refusal = new LocalHttpServer.Answer { Status = 401, Body = "login" };
            refusal.Headers["WWW-Authenticate"] = "Basic realm=\"b2b\"";
            return refusal;
        }

        // The reader is made as the file list screen makes it; settings id 0 reads no settings, so
        // the test puts in the link and login that the screen's settings would hold.
        private static object Reader(string url, string login, string password)
        {
            Type type = typeof(ixraLio.objekty.zleZnaki).Assembly.GetType("ixraLio.objekty.online.Karo.online", true);
            object reader = Activator.CreateInstance(type, null, null, null, "0");
            type.GetField("url", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, url);
            type.GetField("login", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, login);
            type.GetField("haslo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, password);
            return reader;
        }

        private static bool GetProdukty(object reader, string file) =>
            (bool)reader.GetType().GetMethod("GetProdukty").Invoke(reader, new object[] { null, file });

        private static string ErrMsg(object reader) => (string)reader.GetType().GetProperty("ErrMsg").GetValue(reader);

        [Fact]
        public void FeedBehindLogin_IsSavedWithTheRightLogin_AndRefusedWithAWrongOne()
        {
            using (var server = new LocalHttpServer(Answer))
            {
                object reader = Reader(server.Url + "xml/karo.xml", "hurt", "tajne");
                Assert.True(GetProdukty(reader, file), ErrMsg(reader));
                Assert.Equal(Feed, File.ReadAllText(file, Encoding.UTF8));
                Assert.Equal("/xml/karo.xml", server.Requests[server.Requests.Count - 1].Path);

                File.WriteAllText(file, "old");
                object refused = Reader(server.Url + "xml/karo.xml", "hurt", "zle");
                Assert.False(GetProdukty(refused, file));
                Assert.Contains("401", ErrMsg(refused));
                Assert.Equal("old", File.ReadAllText(file));
            }
        }
    }
}
