using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using ixraLio.Model;
using ixraLio.objekty;
using SG9KiyIbtdgGDf12qr;

namespace ixraLio.Helpers
{
    /// <summary>
    /// Installs the program's web API apps as Windows services for the settings screen: names an
    /// app (ServiceAppName), fetches its package from the licence service, unpacks it under
    /// GetPathEmo(), registers the service (sc.exe create) and its firewall rule, and keeps the
    /// WebAPI record of the instance in the store. A step that fails ends the install with
    /// IsError and its message.
    /// </summary>
    public static class WebAPIInstaller
    {
        /// <summary>Folder under which every app has its own folder: the program's own.</summary>
        public static string GetPathEmo()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// The app by its number in the screen's list. Its name is one of the maker's hidden
        /// strings, asked for by the app's number; the licence service knows the app by the same
        /// number.
        /// </summary>
        public static ServiceAppName GetAppName(int app)
        {
            string name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(app);
            return new ServiceAppName
            {
                App = app,
                Name = name,
                Folder = name,
                EmoID = app,
                MultiInstance = true,
                WithOutWebId = false,
                HasVersionEndpoint = true
            };
        }

        /// <summary>
        /// The app as it serves one ERP: erpName gives the ERP's name, which the service and
        /// folder carry after the app's, and erpModel the software id of the ERP's module, whose
        /// version the licence service gives. Where either can't be read from erp, the app's own
        /// name stands.
        /// </summary>
        public static ServiceAppName GetAppNameForErp(int app, string erp, Func<string, string> erpName, Func<string, int> erpModel)
        {
            ServiceAppName name = GetAppName(app);
            if (string.IsNullOrEmpty(erp))
                return name;

            string suffix;
            int model;
            try
            {
                suffix = erpName(erp);
                model = erpModel(erp);
            }
            catch (Exception)
            {
                return name;
            }

            if (!string.IsNullOrEmpty(suffix))
            {
                name.Name = string.Format("{0} {1}", name.Name, suffix);
                name.Folder = name.Name;
            }
            if (model > 0)
                name.EmoID = model;
            return name;
        }

        /// <summary>The version the running API answers at its address.</summary>
        public static string GetAPIVersion(string url)
        {
            return VersionClient.GetApiVersionAsync(url).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Installs (webId 0: a new instance, whose record the store creates; AssignedId gives its
        /// id) or reinstalls the app for database dbName on port. The service runs the exe that
        /// the package's config names under "ServiceExe" (getPostConfigValue), else the package's
        /// only exe; it runs as serviceUser where one is given. The RabbitMQ user and password
        /// are stored encrypted in the record.
        /// </summary>
        public static ErrorService InstallWebAPI(BackgroundWorker worker, DoWorkEventArgs e, IWebApiStore store,
            Func<string, string> tryDecrypt, Func<string, int> tryDecryptInt, Func<string, string, int, string> getPostConfigValue,
            int app, bool useSSL, string dbName, int port, int webId, Licencja licencja,
            EventLogHelper evLog, bool errorLogCmd, string connEmoStr,
            string rabbitMqUser = null, string rabbitMqPass = null, string serviceUser = null, string servicePass = null,
            string overridePath = null, string overrideFolder = null)
        {
            var rs = new ErrorService();
            ServiceAppName appName = GetAppNameForErp(app, dbName, tryDecrypt, tryDecryptInt);
            rs.App = appName.Name;

            WebAPI row = webId > 0 ? store.FindById(webId) : null;
            if (webId > 0 && row == null)
            {
                rs.IsError = true;
                rs.ErrMsg = "Nie znaleziono API w bazie";
                return rs;
            }
            if (port <= 0 && row != null && Uri.TryCreate(row.web_URL, UriKind.Absolute, out Uri u))
                port = u.Port;
            if (row == null && PortChecker.IsPortInUse(port))
            {
                rs.IsError = true;
                rs.ErrMsg = string.Format("Port {0} jest zajęty", port);
                return rs;
            }

            try
            {
                if (row == null)
                {
                    row = new WebAPI { web_App = app, web_DBName = dbName, web_UseSSL = useSSL };
                    row.web_URL = string.Format("{0}://localhost:{1}/", useSSL ? "https" : "http", port);
                    if (!string.IsNullOrEmpty(rabbitMqUser)) row.web_User = CryptoHelper.Encrypt(rabbitMqUser);
                    if (!string.IsNullOrEmpty(rabbitMqPass)) row.web_Pass = CryptoHelper.Encrypt(rabbitMqPass);
                    row.web_Id = store.Insert(row);
                }
                rs.AssignedId = row.web_Id;

                string serviceName = appName.MultiInstance ? string.Format("{0} - {1}", appName.Name, row.web_Id) : appName.Name;
                string folderName = overrideFolder ?? (appName.WithOutWebId ? appName.Folder : string.Format("{0} - {1}", appName.Folder, row.web_Id));
                string folder = Path.Combine(overridePath ?? GetPathEmo(), folderName);
                rs.App = serviceName;

                worker?.ReportProgress(10);
                var lic = new licencje(licencja);
                lic.Wersja = licencje.GetVersion(appName.EmoID, licencja);
                string package = Path.Combine(Path.GetTempPath(), string.Format("{0}.zip", Guid.NewGuid()));
                using (var web = new WebClient())
                    web.DownloadFile(lic.GetInstall(appName.EmoID), package);
                worker?.ReportProgress(40);

                Directory.CreateDirectory(folder);
                using (ZipArchive zip = ZipFile.OpenRead(package))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries.Where(x => !string.IsNullOrEmpty(x.Name)))
                    {
                        string target = Path.Combine(folder, entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        entry.ExtractToFile(target, true);
                    }
                }
                File.Delete(package);
                File.WriteAllText(Path.Combine(folder, "wapro2sklep.version"), lic.Wersja);
                worker?.ReportProgress(60);

                string exe = Directory.GetFiles(folder, "*.exe").FirstOrDefault();
                string configured = Directory.GetFiles(folder, "*.exe.config")
                    .Select(cfg => getPostConfigValue(cfg, "ServiceExe", row.web_Id))
                    .FirstOrDefault(x => !string.IsNullOrEmpty(x));
                if (!string.IsNullOrEmpty(configured))
                    exe = Path.Combine(folder, configured);
                if (exe == null)
                    throw new FileNotFoundException("Pakiet nie zawiera programu usługi", folder);

                if (!WindowsServiceInstaller.ServiceExists(serviceName))
                {
                    string args = string.Format("create \"{0}\" binPath= \"\\\"{1}\\\" {2} {3}\" start= auto", serviceName, exe, row.web_Id, port);
                    if (!string.IsNullOrEmpty(serviceUser))
                        args += string.Format(" obj= \"{0}\" password= \"{1}\"", serviceUser, servicePass);
                    var psi = new ProcessStartInfo("sc.exe", args) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true };
                    using (Process p = Process.Start(psi))
                    {
                        string output = p.StandardOutput.ReadToEnd();
                        p.WaitForExit();
                        if (p.ExitCode != 0)
                            throw new InvalidOperationException(output.Trim());
                    }
                }
                worker?.ReportProgress(80);

                FirewallHelper.AddInboundPortRule(folderName, port, serviceName);
                row.web_Version = lic.Wersja;
                store.Update(row);
                worker?.ReportProgress(100);
                rs.Msg = string.Format("Usługa {0} zainstalowana", serviceName);
                if (errorLogCmd)
                    evLog?.WriteEntry(rs.Msg, EventType.Information);
            }
            catch (Exception ex)
            {
                rs.IsError = true;
                rs.ErrMsg = string.Format("Instalacja usługi {0} nie powiodła się: {1}", rs.App, ex.Message);
                evLog?.WriteEntry("[InstallWebAPI] " + ex.Message, EventType.Error);
            }
            return rs;
        }
    }
}
