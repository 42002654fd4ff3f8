/*
 * Keeps a local JSON cache of configuration records in the common application data folder, filled
 * from the BSW_Configs table, and uses it to check whether a given setting id exists. A timer
 * handler logs how many ports in the dynamic range are not held by active TCP connections. The two
 * queue helpers look up the licence for "Wapro2Sklep", load the configuration for a setting id
 * with the same connection string, and pass its API value to the licence module to set or confirm
 * a document's state. They return false when no configuration is found.
 */
using bralaVik.Helpers;
using ixraLio.objekty;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the cache first and falls back to the database. If config.json exists and holds a
        /// non-empty list, Ustawienie is matched against its SettingId, and a miss is rechecked in
        /// the table. If the file is missing, or parses to null or an empty list, the whole table
        /// is written to the file. The result then depends only on whether the table has any rows,
        /// not on Ustawienie.
        /// </summary>
        public static bool CheckFileBWS(int Ustawienie)
        {
            // existsName gets the full config.json path later, once the context is open.
            string folderPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"_BWS_config"),
                 existsName = string.Empty;

            try
            {
                // The folder must exist before the WriteAllText calls below, or writing the cache
                // would throw and the method would return false.
                if (!System.IO.Directory.Exists(folderPath))
                {
                    System.IO.Directory.CreateDirectory(folderPath);
                }

                // The context is opened before the file check because every branch may query the
                // table. The using block disposes it on each return path.
                using (var db = new model.emow2s(GetConnStr("EMOW2S-_BWS_config;", 10)))
                {
                    existsName = string.Format(@"{0}\config.json", folderPath);
                    if (System.IO.File.Exists(existsName))
                    {
                        List<ixraLio.formatki.firma_licencja.BWSConfig> configs = JsonConvert.DeserializeObject<List<ixraLio.formatki.firma_licencja.BWSConfig>>(System.IO.File.ReadAllText(existsName));

                        if (configs != null && configs.Count > 0)
                        {
                            // SettingId is a string in the cache but an int in the table, so
                            // Ustawienie is converted first: 5 matches "5".
                            var result = configs.Where(x => x.SettingId == Ustawienie.ToString()).FirstOrDefault();
                            if (result != null)
                                return true;
                            else
                            {
                                // A cache miss is answered from the table, but the file is not
                                // rewritten here. A setting added to the table later is therefore
                                // found by querying the database on each call.
                                var temp = db.BSW_Configs.Where(x => x.SettingId == Ustawienie).FirstOrDefault();
                                if (temp != null)
                                    return true;
                                else
                                    return false;
                            }
                        }
                        else
                        {
                            // Nullable flags (CmdIsAuth, Debug, UpdateOrders) become false when
                            // the column is null. This mapping is repeated for the missing-file
                            // case and must be kept in step with it.
                            List<ixraLio.formatki.firma_licencja.BWSConfig> temp = db.BSW_Configs.Select(x => new ixraLio.formatki.firma_licencja.BWSConfig()
                            {
                                API = x.API,
                                ApplicationSource = x.ApplicationSource,
                                SettingId = x.SettingId.ToString(),
                                ApplicationPath = x.ApplicationPath,
                                ClientId = x.ClientId,
                                ClientSecret = x.ClientSecret,
                                CmdAppPwd = x.CmdAppPwd,
                                CmdAppUser = x.CmdAppUser,
                                CmdDatabase = x.CmdDatabase,
                                CmdIsAuth = x.CmdIsAuth ?? false,
                                CmdPwd = x.CmdPwd,
                                CmdServer = x.CmdServer,
                                CmdUser = x.CmdUser,
                                Debug = x.Debug ?? false,
                                Key = x.Key,
                                TaxID = x.TaxID,
                                UpdateOrders = x.UpdateOrders ?? false
                            }).ToList();
                            if (temp.Count() > 0)
                            {
                                // Overwrites the null or empty file with the full table contents.
                                System.IO.File.WriteAllText(existsName, JsonConvert.SerializeObject(temp));
                                return true;
                            }
                            else
                                return false;
                        }
                    }
                    else
                    {
                        List<ixraLio.formatki.firma_licencja.BWSConfig> configs = db.BSW_Configs.Select(x => new ixraLio.formatki.firma_licencja.BWSConfig()
                        {
                            API = x.API,
                            ApplicationSource = x.ApplicationSource,
                            SettingId = x.SettingId.ToString(),
                            ApplicationPath = x.ApplicationPath,
                            ClientId = x.ClientId,
                            ClientSecret = x.ClientSecret,
                            CmdAppPwd = x.CmdAppPwd,
                            CmdAppUser = x.CmdAppUser,
                            CmdDatabase = x.CmdDatabase,
                            CmdIsAuth = x.CmdIsAuth ?? false,
                            CmdPwd = x.CmdPwd,
                            CmdServer = x.CmdServer,
                            CmdUser = x.CmdUser,
                            Debug = x.Debug ?? false,
                            Key = x.Key,
                            TaxID = x.TaxID,
                            UpdateOrders = x.UpdateOrders ?? false
                        }).ToList();
                        if (configs.Count > 0)
                        {
                            System.IO.File.WriteAllText(existsName, JsonConvert.SerializeObject(configs));
                            return true;
                        }
                        else
                            return false;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure counts as "not found": folder creation, file I/O, JSON parsing or
                // the database query.
                return false;
            }
        }

        private void ATimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A new log helper is obtained from evLog() on every timer tick.
            CheckTCPIP(evLog());
        }

        public static void CheckTCPIP(bralaVik.Helpers.New.EventLogHelper evLog)
        {
            TcpConnectionInformation[] tcpConnections = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections();

            // HashSet do przechowywania zajętych portów
            HashSet<int> usedPorts = new HashSet<int>();

            foreach (TcpConnectionInformation conn in tcpConnections)
            {
                // The set keeps each local port once, so several connections sharing one port
                // count as one used port.
                usedPorts.Add(conn.LocalEndPoint.Port); // Dodajemy port lokalny
            }

            // Sprawdź ile portów nie jest używanych (49152 do 65535 - standardowy zakres dynamiczny)
            int freePortsCount = 0;
            // The range holds 16384 ports. With 200 distinct local ports in use inside it,
            // freePortsCount is 16184. Used ports outside the range do not change this count.
            for (int port = 49152; port <= 65535; port++) // Dynamic/Private Port Range
            {
                if (!usedPorts.Contains(port))
                {
                    freePortsCount++;
                }
            }
            // The first figure is the number of active connections, which may differ from the
            // number of distinct used ports.
            evLog.WriteEntry($"ileOtwartychPortów: {tcpConnections.Length},ileWolnychPortów: {freePortsCount}", bralaVik.Helpers.New.EventType.Info);
        }

        public static bool SetQueue(string path, string documentId, int ustawienieId, string state)
        {
            bool result = false;
            var licencja = uLicencjaModule("Wapro2Sklep");
            var config = ixraLio.formatki.firma_licencja.GetConfig(licencja.User, ustawienieId, GetConnStr("EMOW2S-_BWS_config;", 10));
            if (config != null)
            {
                string validStructure = string.Empty;
                // The configuration's API value selects the target. validStructure is filled by
                // reference but not used afterwards.
                result = ixraLio.objekty.licencje.SetDocumentsBWS(path, config.API, documentId, state, ref validStructure);
            }
            return result;
        }

        public static bool ConfirmQueue(string documentId, int typeDoc, int ustawienieId)
        {
            bool result = false;
            var licencja = uLicencjaModule("Wapro2Sklep");
            var config = ixraLio.formatki.firma_licencja.GetConfig(licencja.User, ustawienieId, GetConnStr("EMOW2S-_BWS_config;", 10));
            if (config != null)
            {
                string validStructure = string.Empty;
                // Works like SetQueue, but sends the document type instead of a path and state.
                result = ixraLio.objekty.licencje.ConfirmBWS(config.API, documentId, typeDoc, ref validStructure);
            }
            return result;
        }
    }
}
