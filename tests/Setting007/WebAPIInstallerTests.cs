using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ixraLio.Helpers;
using ixraLio.Model;
using Xunit;

namespace wapro2sklep.tests.Setting007
{
    /// <summary>
    /// The settings screen's web API tab: the install's refusals (unknown record, busy port), the
    /// service name that install and removal must agree on, and the values they read (encrypted
    /// numbers, the package's config).
    /// </summary>
    public class WebAPIInstallerTests
    {
        private class Store : IWebApiStore
        {
            public readonly List<WebAPI> Rows = new List<WebAPI>();
            public int Insert(WebAPI row) { Rows.Add(row); return row.web_Id = Rows.Count; }
            public void Update(WebAPI row) { }
            public WebAPI FindById(int id) => Rows.Find(r => r.web_Id == id);
            public WebAPI FindByApp(int app) => Rows.Find(r => r.web_App == app);
        }

        private static ErrorService Install(Store store, int port, int webId) =>
            WebAPIInstaller.InstallWebAPI(null, null, store, CryptoHelper.Decrypt, CryptoHelper.DecryptInt, PostBuildConfig.GetConfigValue,
                1, false, "Baza", port, webId, null, null, false, "");

        [Fact]
        public void Install_RefusesUnknownRecordAndBusyPort_WithoutAddingARecord()
        {
            var store = new Store();
            ErrorService missing = Install(store, 5000, 7);
            Assert.True(missing.IsError);
            Assert.Equal("Nie znaleziono API w bazie", missing.ErrMsg);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                ErrorService busy = Install(store, port, 0);
                Assert.True(busy.IsError);
                Assert.Contains(port.ToString(), busy.ErrMsg);
            }
            finally
            {
                listener.Stop();
            }
            Assert.Empty(store.Rows);
        }

        [Fact]
        public void AppNameForErp_PlainDatabaseNameKeepsTheAppsName_ErpNameAndModuleExtendIt()
        {
            ServiceAppName plain = WebAPIInstaller.GetAppNameForErp(3, "Baza", CryptoHelper.Decrypt, CryptoHelper.DecryptInt);
            Assert.Equal(WebAPIInstaller.GetAppName(3).Name, plain.Name);

            ServiceAppName erp = WebAPIInstaller.GetAppNameForErp(3, "WAPRO", e => "Mag", e => 21);
            Assert.Equal(plain.Name + " Mag", erp.Name);
            Assert.Equal(erp.Name, erp.Folder);
            Assert.Equal(21, erp.EmoID);
        }

        [Fact]
        public void StoredValues_UnreadableNumberIsZeroAndInstanceConfigWins()
        {
            Assert.Equal(0, CryptoHelper.DecryptInt("nie-szyfr"));
            Assert.Equal(0, CryptoHelper.DecryptInt(null));

            string cfg = Path.GetTempFileName();
            try
            {
                File.WriteAllText(cfg, "<configuration><appSettings><add key=\"ServiceExe\" value=\"a.exe\"/><add key=\"ServiceExe.7\" value=\"b.exe\"/></appSettings></configuration>");
                Assert.Equal("b.exe", PostBuildConfig.GetConfigValue(cfg, "ServiceExe", 7));
                Assert.Equal("a.exe", PostBuildConfig.GetConfigValue(cfg, "ServiceExe", 8));
                Assert.Null(PostBuildConfig.GetConfigValue(cfg, "Brak", 7));
            }
            finally
            {
                File.Delete(cfg);
            }
        }
    }
}
