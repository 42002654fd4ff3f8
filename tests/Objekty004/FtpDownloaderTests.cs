using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ixraLio.objekty.online.Downloaders.Ftp;
using Xunit;

namespace wapro2sklep.tests.Objekty004
{
    /// <summary>
    /// The base of the readers served over FTP, against a local FTP server: the feed file it
    /// fetches and what a refused login or a missing file leaves in ErrMsg.
    /// </summary>
    public class FtpDownloaderTests : IDisposable
    {
        // Settings names are null, so nothing is read from the program's database; the test sets
        // the connection as a reader's constructor would.
        private class FtpReader : AbstractFtpDownloadWrapper
        {
            private readonly int port;

            public FtpReader(int port, string login, string password) : base(null, null, "0", null, null, null, null)
            {
                this.port = port;
                this.host = "127.0.0.1";
                this.login = login;
                this.password = password;
                this.passive = true;
            }

            public bool Get(string remote, string file) => DownloadFile(file, new SimpleFtpDownloader(remote));
            public bool GetNewest(string folder, string file) => DownloadFile(file, new LatestFileFtpDownloader(folder));

            protected override ixraLio.objekty.ftpconnect CreateConnection()
            {
                var ftp = base.CreateConnection();
                ftp.Port = port;
                return ftp;
            }
        }

        private readonly string file = Path.GetTempFileName();
        private readonly LocalFtpServer server = new LocalFtpServer("hurt", "tajne", new Dictionary<string, byte[]>
        {
            { "/oferta/produkty.xml", Encoding.UTF8.GetBytes("<produkty><produkt><kod>K1</kod><stan>4</stan></produkt></produkty>") },
            { "/dzienne/stany_2024_03_01.csv", Encoding.UTF8.GetBytes("K1;4") },
            { "/dzienne/stany_2024_03_07.csv", Encoding.UTF8.GetBytes("K1;9") },
            { "/dzienne/stany_2024_02_28.csv", Encoding.UTF8.GetBytes("K1;1") },
        });

        public FtpDownloaderTests()
        {
            server.Dates["/dzienne/stany_2024_03_01.csv"] = new DateTime(2024, 3, 1);
            server.Dates["/dzienne/stany_2024_03_07.csv"] = new DateTime(2024, 3, 7);
            server.Dates["/dzienne/stany_2024_02_28.csv"] = new DateTime(2024, 2, 28);
        }

        public void Dispose()
        {
            server.Dispose();
            File.Delete(file);
        }

        private FtpReader Reader(string login, string password) => new FtpReader(server.Port, login, password);

        [Fact]
        public void FeedFile_IsFetchedByItsPath()
        {
            var reader = Reader("hurt", "tajne");
            Assert.True(reader.Get("/oferta/produkty.xml", file), reader.ErrMsg);
            Assert.Equal("<produkty><produkt><kod>K1</kod><stan>4</stan></produkt></produkty>", File.ReadAllText(file));
            Assert.Contains("USER hurt", server.Commands);
        }

        [Fact]
        public void NewestFileOfAFolder_IsFetched()
        {
            var reader = Reader("hurt", "tajne");
            Assert.True(reader.GetNewest("/dzienne/", file), reader.ErrMsg);
            Assert.Equal("K1;9", File.ReadAllText(file));
        }

        [Fact]
        public void RefusedLoginOrMissingFile_EndsFalseWithTheReason()
        {
            var refused = Reader("hurt", "zle");
            Assert.False(refused.Get("/oferta/produkty.xml", file));
            Assert.False(string.IsNullOrEmpty(refused.ErrMsg));

            var missing = Reader("hurt", "tajne");
            Assert.False(missing.Get("/oferta/brak.xml", file));
            Assert.Contains("550", missing.ErrMsg);

            var blank = Reader("hurt", "tajne");
            Assert.False(blank.Get("", file));
            Assert.False(string.IsNullOrEmpty(blank.ErrMsg));
        }
    }
}
