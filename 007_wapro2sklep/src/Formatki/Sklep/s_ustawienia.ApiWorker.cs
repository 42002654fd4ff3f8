/*
 * Runs install, reinstall, start, stop, restart, removal and status checks of web API Windows
 * services from the settings form. The UI handlers put the chosen action, the web API row id and
 * form inputs into form fields, then start the bwAPI BackgroundWorker. Its DoWork handler reads
 * those fields on the worker thread. It opens an emow2s context on ConnEmoStr, finds the WebAPI
 * row by webID, and gets service and folder names from WebAPIInstaller. It then drives
 * WindowsServiceInstaller. The result is left in the shared serviceCheck field and the refreshed
 * row list in lAPIs.
 */
using System;
using System.Windows.Forms;
using bralaVik.Helpers;
using System.ComponentModel;
using ixraLio.Helpers;
using System.IO;
using ixraLio.Model;
using ixraLio.objekty;
using System.Linq;
using System.Web;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using wapro2sklep.Helpers;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : Telerik.WinControls.UI.RadForm
    {
        private void bwAPI_DoWork(object sender, DoWorkEventArgs e)
        {
            // serviceCheck is replaced first so a result from an earlier run is not carried over;
            // Install and ReInstall replace it again with the object InstallWebAPI returns.
            serviceCheck = new ErrorService();
            try
            {
                WebAPI eCmd = null;
                // Only Install uses this port; ReInstall takes its port from the stored URL
                // instead.
                int port = (int)nUDPortAPI.Value;
                ixraLio.Helpers.ServiceAppName ServiceApp = new ixraLio.Helpers.ServiceAppName();
                string ServiceAppName = string.Empty;
                string FolderAppName = string.Empty;
                // The decryption and config-lookup functions are handed to the WebAPIInstaller
                // calls below as delegates instead of being called here.
                Func<string, string> tryDecrypt = CryptoHelper.Decrypt;
                Func<string, int> tryDecryptInt = CryptoHelper.DecryptInt;
                Func<string, string, int, string> getPostConfigValues = PostBuildConfig.GetConfigValue;

                // One context serves the whole switch and is also wrapped by Emow2sWebApiStore, so
                // the installer, the Install lookup by the assigned id and the final list query
                // all go through the same context.
                using (var w2s = new model.emow2s(ConnEmoStr))
                {
                    switch (action)
                    {
                        // Stops the existing service, reinstalls it from the row's stored
                        // settings, starts it again and reports the running version.
                        case ServiceAction.ReInstall:
                            eCmd = w2s.WebAPI.FirstOrDefault(x => x.web_Id == webID);
                            // The break leaves the switch with IsError set, and lAPIs is still
                            // refreshed after the switch.
                            if (eCmd == null) { serviceCheck.IsError = true; serviceCheck.ErrMsg = "Nie znaleziono API w bazie"; break; }

                            ServiceApp = WebAPIInstaller.GetAppNameForErp(eCmd.web_App, eCmd.web_DBName, tryDecrypt, tryDecryptInt);

                            // Multi-instance apps get the web id appended to the service name,
                            // e.g. name "X" and id 7 give "X - 7"; single-instance apps use the
                            // bare name. Every action below builds the service name this way.
                            WindowsServiceInstaller.Stop(ServiceApp.MultiInstance ? string.Format("{0} - {1}", ServiceApp.Name, webID) : ServiceApp.Name, TimeSpan.FromSeconds(30));

                            int serverPort = 0;
                            if (!string.IsNullOrEmpty(eCmd.web_URL) && Uri.TryCreate(eCmd.web_URL, UriKind.Absolute, out var u))
                            {
                                serverPort = u.Port;
                            }
                            // Stored user and password are decrypted only when non-empty,
                            // otherwise null is passed on as the RabbitMQ credentials.
                            string rabbitUrlDecrypted = null;
                            if (!string.IsNullOrEmpty(eCmd.web_User)) rabbitUrlDecrypted = CryptoHelper.Decrypt(eCmd.web_User);
                            string rabbitPassDecrypted = null;
                            if (!string.IsNullOrEmpty(eCmd.web_Pass)) rabbitPassDecrypted = CryptoHelper.Decrypt(eCmd.web_Pass);

                            // PRZEKAZANIE LOGERA DO ASYNC BUILDU
                            serviceCheck = WebAPIInstaller.InstallWebAPI(
                                (BackgroundWorker)sender, e,
                                new wapro2sklep.Helpers.Emow2sWebApiStore(w2s),
                                tryDecrypt, tryDecryptInt, getPostConfigValues,
                                eCmd.web_App, eCmd.web_UseSSL, eCmd.web_DBName, serverPort, webID, uLicencja,
                                evLog, uProdukty.ErrorLogCmd, ConnEmoStr,
                                overridePath: null,
                                overrideFolder: null,
                                rabbitMqUser: rabbitUrlDecrypted,
                                rabbitMqPass: rabbitPassDecrypted);

                            // Whatever Msg InstallWebAPI set is overwritten below from the start
                            // result, while its IsError and ErrMsg are kept.
                            var startRs = WindowsServiceInstaller.Start(ServiceApp.MultiInstance ? string.Format("{0} - {1}", ServiceApp.Name, webID) : ServiceApp.Name, TimeSpan.FromSeconds(30));

                            if (startRs.Success)
                            {
                                // Apps with a version endpoint are asked over HTTP at the stored
                                // URL; the others have their version read from a file in the
                                // install folder.
                                if (ServiceApp.HasVersionEndpoint)
                                {
                                    serviceCheck.Msg = string.Format("Usługa {0} wykryta: {1}", ServiceApp.Name, WebAPIInstaller.GetAPIVersion(eCmd.web_URL));
                                }
                                else
                                {
                                    // The folder gets the web id suffix unless WithOutWebId is
                                    // set, e.g. Folder "F" and id 7 give "F - 7" under
                                    // GetPathEmo(); this rule uses WithOutWebId, not MultiInstance
                                    // as the service name does.
                                    string verFile = System.IO.Path.Combine(WebAPIInstaller.GetPathEmo(), (ServiceApp.WithOutWebId ? ServiceApp.Folder : string.Format("{0} - {1}", ServiceApp.Folder, webID)), "wapro2sklep.version");
                                    string verRaw = System.IO.File.Exists(verFile) ? System.IO.File.ReadAllText(verFile).Trim() : "";
                                    // A missing or empty version file gives a message without a
                                    // version.
                                    serviceCheck.Msg = string.IsNullOrEmpty(verRaw) ? string.Format("Usługa {0} wykryta", ServiceApp.Name) : string.Format("Usługa {0} wykryta: {1}", ServiceApp.Name, verRaw);
                                }
                            }
                            else
                            {
                                serviceCheck.Msg = string.Format("Usługa {0} uruchomiona z ostrzeżeniem: {1}", ServiceApp.Name, startRs.Message);
                            }
                            break;

                        // Install takes app, SSL flag, database name and port from the form and
                        // passes 0 as the id; the installer returns the id it assigned.
                        case ServiceAction.Install:
                            serviceCheck = WebAPIInstaller.InstallWebAPI(
                                (BackgroundWorker)sender, e,
                                new wapro2sklep.Helpers.Emow2sWebApiStore(w2s),
                                tryDecrypt, tryDecryptInt, getPostConfigValues,
                                AppAPI, chkUseSSLAPI.Checked, txtDbNameAPI.Text, port, 0, uLicencja, evLog, uProdukty.ErrorLogCmd, ConnEmoStr,
                                RabbitUser, RabbitPass, ServiceUser, ServicePass);

                            // webID now points at the new row so the lookup and the service and
                            // folder names below use it.
                            webID = serviceCheck.AssignedId;
                            // Resolved from AppAPI alone with GetAppName, not from a stored row as
                            // in the other actions.
                            ServiceApp = WebAPIInstaller.GetAppName(AppAPI);

                            // The service name here is built from serviceCheck.App rather than
                            // ServiceApp.Name.
                            var start = WindowsServiceInstaller.Start(ServiceApp.MultiInstance ? string.Format("{0} - {1}", serviceCheck.App, webID) : serviceCheck.App, TimeSpan.FromSeconds(30));
                            // eCmd can be null here; the version query then gets an empty URL.
                            eCmd = w2s.WebAPI.FirstOrDefault(x => x.web_Id == webID);

                            if (start.Success)
                            {
                                if (ServiceApp.HasVersionEndpoint)
                                {
                                    serviceCheck.Msg = string.Format("Usługa {0} wykryta: {1}", serviceCheck.App, WebAPIInstaller.GetAPIVersion(eCmd != null ? eCmd.web_URL : ""));
                                }
                                else
                                {
                                    string verFile = System.IO.Path.Combine(WebAPIInstaller.GetPathEmo(), (ServiceApp.WithOutWebId ? ServiceApp.Folder : string.Format("{0} - {1}", ServiceApp.Folder, webID)), "wapro2sklep.version");
                                    string verRaw = System.IO.File.Exists(verFile) ? System.IO.File.ReadAllText(verFile).Trim() : "";
                                    serviceCheck.Msg = string.IsNullOrEmpty(verRaw) ? string.Format("Usługa {0} wykryta", serviceCheck.App) : string.Format("Usługa {0} wykryta: {1}", serviceCheck.App, verRaw);
                                }
                            }
                            else
                            {
                                serviceCheck.Msg = string.Format("Usługa {0} uruchomiona z ostrzeżeniem: {1}", serviceCheck.App, start.Message);
                            }
                            break;

                        // Order is: uninstall the Windows service, run the app's own cleanup,
                        // delete its folder, then delete the database row; later steps run even
                        // when earlier ones report failure.
                        case ServiceAction.Remove:
                            eCmd = w2s.WebAPI.FirstOrDefault(x => x.web_Id == webID);
                            ServiceApp = WebAPIInstaller.GetAppNameForErp(eCmd.web_App, eCmd.web_DBName, tryDecrypt, tryDecryptInt);

                            ServiceAppName = ServiceApp.MultiInstance ? string.Format("{0} - {1}", ServiceApp.Name, webID) : ServiceApp.Name;
                            // Here the folder suffix follows MultiInstance, while the version-file
                            // paths in the other cases follow WithOutWebId.
                            FolderAppName = ServiceApp.MultiInstance ? string.Format("{0} - {1}", ServiceApp.Folder, webID) : ServiceApp.Folder;

                            // --- KROK 2: stop+uninstall (uninstall bez HTTP guard w ogóle) ---
                            var uninstallRs = WindowsServiceInstaller.Uninstall(ServiceAppName, TimeSpan.FromSeconds(30));
                            // --- KONIEC KROKU 2 ---

                            string fullPathWA = System.IO.Path.Combine(WebAPIInstaller.GetPathEmo(), FolderAppName);
                            // When the folder does not exist, the app cleanup and deletion are
                            // skipped altogether.
                            if (Directory.Exists(fullPathWA))
                            {
                                try
                                {
                                    // --- KROK 3: uninstall do Agenta / Kolejki zadań ---
                                    ServiceApp.Uninstall(evLog, uProdukty.ErrorLogCmd, fullPathWA);
                                    // --- KONIEC KROKU 3 ---
                                    Directory.Delete(fullPathWA, true);
                                }
                                catch (Exception x)
                                {
                                    // A cleanup or delete failure is only logged; the row is still
                                    // deleted and the result depends solely on the uninstall
                                    // outcome.
                                    evLog?.WriteEntry($"Nie usunięto usługi {fullPathWA}\r\n" + x.Message, bralaVik.Helpers.New.EventType.FailureAudit);
                                }
                            }

                            if (eCmd != null) w2s.SingleDelete(eCmd);

                            // IsError is set explicitly both ways, so the result reflects only the
                            // Windows service uninstall.
                            if (uninstallRs.Success)
                            {
                                serviceCheck.Msg = string.Format("Usługa {0} została odinstalowana", ServiceApp.Name);
                                serviceCheck.IsError = false;
                            }
                            else
                            {
                                serviceCheck.Msg = string.Format("Usługa {0} została odinstalowana z ostrzeżeniem: {1}", ServiceApp.Name, uninstallRs.Message);
                                serviceCheck.IsError = true;
                            }
                            break;

                        case ServiceAction.Start:
                            eCmd = w2s.WebAPI.FirstOrDefault(x => x.web_Id == webID);
                            ServiceApp = WebAPIInstaller.GetAppNameForErp(eCmd.web_App, eCmd.web_DBName, tryDecrypt, tryDecryptInt);

                            // Plain start with a 30-second timeout and no guard, unlike Stop and
                            // Restart.
                            var startSvc = WindowsServiceInstaller.Start(ServiceApp.MultiInstance ? string.Format("{0} - {1}", ServiceApp.Name, webID) : ServiceApp.Name, TimeSpan.FromSeconds(30));

                            if (startSvc.Success)
                            {
                                serviceCheck.Msg = string.Format("Usługa {0} uruchomiona", ServiceApp.Name);
                                serviceCheck.IsError = false;
                            }
                            else
                            {
                                serviceCheck.Msg = string.Format("Usługa {0} uruchomiona z ostrzeżeniem: {1}", ServiceApp.Name, startSvc.Message);
                                serviceCheck.IsError = true;
                            }
                            break;

                        // Stop goes through StopWithGuard, which is also given the service URL,
                        // connection string and log, with a 120-second timeout.
                        case ServiceAction.Stop:
                            eCmd = w2s.WebAPI.FirstOrDefault(x => x.web_Id == webID);
                            ServiceApp = WebAPIInstaller.GetAppNameForErp(eCmd.web_App, eCmd.web_DBName, tryDecrypt, tryDecryptInt);

                            // --- KROK 5 REFACTOR: jeden wspólny guard ---
                            var stopRs = WindowsServiceInstaller.StopWithGuard(
                                ServiceApp.MultiInstance ? string.Format("{0} - {1}", ServiceApp.Name, webID) : ServiceApp.Name,
                                eCmd.web_URL,
                                ConnEmoStr,
                                TimeSpan.FromSeconds(120),
                                evLog);
                            // --- KONIEC KROKU 5 ---

                            if (stopRs.Success)
                            {
                                serviceCheck.Msg = string.Format("Usługa {0} zatrzymana z sukcesem", ServiceApp.Name);
                                serviceCheck.IsError = false;
                            }
                            else
                            {
                                serviceCheck.Msg = string.Format("Usługa {0} zatrzymana z ostrzeżeniem: {1}", ServiceApp.Name, stopRs.Message);
                                serviceCheck.IsError = true;
                            }
                            break;

                        // Restart uses RestartWithGuard with a 180-second timeout, longer than
                        // Stop's, and the same URL, connection string and log.
                        case ServiceAction.Restart:
                            eCmd = w2s.WebAPI.FirstOrDefault(x => x.web_Id == webID);
                            ServiceApp = WebAPIInstaller.GetAppNameForErp(eCmd.web_App, eCmd.web_DBName, tryDecrypt, tryDecryptInt);

                            // --- KROK 6 REFACTOR: restart z guard (stop->start) ---
                            var restartRs = WindowsServiceInstaller.RestartWithGuard(
                                ServiceApp.MultiInstance ? string.Format("{0} - {1}", ServiceApp.Name, webID) : ServiceApp.Name,
                                eCmd.web_URL,
                                ConnEmoStr,
                                TimeSpan.FromSeconds(180),
                                evLog);
                            // --- KONIEC KROKU 6 ---

                            if (restartRs.Success)
                            {
                                serviceCheck.Msg = string.Format("Usługa {0} zrestartowana z sukcesem", ServiceApp.Name);
                                serviceCheck.IsError = false;
                            }
                            else
                            {
                                serviceCheck.Msg = string.Format("Usługa {0} zrestartowana z ostrzeżeniem: {1}", ServiceApp.Name, restartRs.Message);
                                serviceCheck.IsError = true;
                            }
                            break;

                        // Reports availability and versions without changing the service; a
                        // missing row is the only case set as an error before the branches.
                        case ServiceAction.Check:
                            eCmd = w2s.WebAPI.FirstOrDefault(x => x.web_Id == webID);
                            if (eCmd != null)
                            {
                                ServiceApp = WebAPIInstaller.GetAppNameForErp(eCmd.web_App, eCmd.web_DBName, tryDecrypt, tryDecryptInt);

                                if (ServiceApp.HasVersionEndpoint)
                                {
                                    // An exception from either the HTTP version query or the DLL
                                    // version lookup turns the whole check into an error whose
                                    // message carries a link markup to the URL.
                                    try
                                    {
                                        var apiVer = WebAPIInstaller.GetAPIVersion(eCmd.web_URL);
                                        var dllVer = licencje.GetVersion(ServiceApp.EmoID, uLicencja);
                                        serviceCheck.Msg = string.Format("<a href=\"{0}\">Dostępna</a> wersja api: {1} dll: {2}", eCmd.web_URL, apiVer, dllVer);
                                        serviceCheck.IsError = false;
                                    }
                                    catch (Exception ex)
                                    {
                                        serviceCheck.IsError = true;
                                        serviceCheck.ErrMsg = string.Format("<a href=\"{0}\">Nie dostępna</a> {1}", eCmd.web_URL, ex.Message);
                                    }
                                }
                                else
                                {
                                    // Without a version endpoint, the check only tests whether the
                                    // service is registered and reads the version file, falling
                                    // back to "nieznana".
                                    bool isServiceActive = WindowsServiceInstaller.ServiceExists(ServiceApp.MultiInstance ? string.Format("{0} - {1}", ServiceApp.Name, webID) : ServiceApp.Name);
                                    string verFile = System.IO.Path.Combine(WebAPIInstaller.GetPathEmo(), (ServiceApp.WithOutWebId ? ServiceApp.Folder : string.Format("{0} - {1}", ServiceApp.Folder, webID)), "wapro2sklep.version");
                                    string serviceVersion = File.Exists(verFile) ? File.ReadAllText(verFile).Trim() : "nieznana";
                                    string dllVer = licencje.GetVersion(ServiceApp.EmoID, uLicencja);
                                    string prefix = isServiceActive ? "Wykryta usługa" : "NIE wykryto";
                                    serviceCheck.Msg = $"{ServiceApp.Name} - {prefix}: {serviceVersion}; DLL: {dllVer}";
                                    // IsError stays false even when the service is not found; only
                                    // the prefix in Msg tells the two apart.
                                    serviceCheck.IsError = false;
                                }
                            }
                            else
                            {
                                serviceCheck.IsError = true;
                                serviceCheck.ErrMsg = "Nie wykryto usługi";
                            }
                            break;
                    }

                    // The list is refreshed after every action that finishes without an exception,
                    // including those that set IsError inside the switch.
                    lAPIs = w2s.WebAPI.OrderBy(x => x.web_Id).ToList();
                }
            }
            catch (Exception ex)
            {
                // On an exception lAPIs is not refreshed, so it keeps the list from the previous
                // run; the message is also logged with the worker's name as prefix.
                evLog?.WriteEntry("[bwAPI_DoWork] " + ex.Message, bralaVik.Helpers.New.EventType.SuccessAudit);
                serviceCheck.ErrMsg = "Błąd operacji usługi: " + ex.Message;
                serviceCheck.IsError = true;
            }
        }
        private void bwAPI_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Installs a web API service of the app chosen in cbAppAPI for the database and port on
        /// the tab; the install runs in bwAPI.
        /// </summary>
        private void butAddWebAPI_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws when the worker is already running, so clicks during an
            // operation are ignored.
            if (bwAPI.IsBusy)
                return;
            // DoWork passes these fields to the installer rather than reading the text boxes, so
            // they are copied before the worker starts.
            RabbitUser = txtRabbitUser.Text;
            RabbitPass = txtRabbitPass.Text;
            ServiceUser = txtServiceUser.Text;
            ServicePass = txtServicePass.Text;
            action = ServiceAction.Install;
            bwAPI.RunWorkerAsync();
        }

        /// <summary>
        /// Lists the databases of the ERP's server; the one clicked becomes the web API's database.
        /// </summary>
        private void butAddDBAPI_Click_API(object sender, EventArgs e)
        {
            try
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                // database_id > 4 leaves out the four system databases (master, tempdb, model,
                // msdb); Conn is used as is and has to be open already, as it is not opened here.
                using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT name FROM sys.databases WHERE database_id > 4 ORDER BY name", Conn))
                using (var rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        string name = rd.GetString(0);
                        // name is declared inside the loop, so each menu item's handler writes its
                        // own database name into the text box.
                        menu.Items.Add(name, null, (s, ev) => txtDbNameAPI.Text = name);
                    }
                }
                // The menu opens just below the button.
                menu.Show(butAddDBAPI, new System.Drawing.Point(0, butAddDBAPI.Height));
            }
            catch (Exception ex)
            {
                // A query or connection error is shown in a message box and no menu appears.
                MessageBox.Show(this, ex.Message, "Web API", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbAppAPI_SelectedValueChanged(object sender, EventArgs e)
        {
            // The pattern match leaves AppAPI unchanged when the selected value is not an int,
            // e.g. null with no selection.
            if (cbAppAPI.SelectedValue is int app)
                AppAPI = app;
        }

        /// <summary>
        /// The actions of ServiceAction on the web API of the current row; each runs in bwAPI.
        /// </summary>
        private void rGVWebAPI_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // No custom menu is built for rows not bound to a WebAPI object.
            if (rGVWebAPI.CurrentRow == null || !(rGVWebAPI.CurrentRow.DataBoundItem is WebAPI api))
                return;

            // The grid's default items are cleared so the menu holds only the six service actions.
            e.ContextMenu.Items.Clear();
            var actions = new[]
            {
                Tuple.Create("Sprawdź", ServiceAction.Check),
                Tuple.Create("Uruchom", ServiceAction.Start),
                Tuple.Create("Zatrzymaj", ServiceAction.Stop),
                Tuple.Create("Restartuj", ServiceAction.Restart),
                Tuple.Create("Reinstaluj", ServiceAction.ReInstall),
                Tuple.Create("Odinstaluj", ServiceAction.Remove)
            };
            foreach (var a in actions)
            {
                var item = new RadMenuItem(a.Item1);
                // Each item's handler keeps the action of its own tuple.
                ServiceAction act = a.Item2;
                item.Click += (s, ev) =>
                {
                    // A click while the worker runs is ignored, since RunWorkerAsync would throw.
                    if (bwAPI.IsBusy)
                        return;
                    // Only Remove asks for confirmation; every other action starts at once.
                    if (act == ServiceAction.Remove && MessageBox.Show(this, "Czy odinstalować usługę?", "Web API", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                    // webID and action are set just before the start because DoWork reads these
                    // fields to pick the row and the switch branch.
                    webID = api.web_Id;
                    action = act;
                    bwAPI.RunWorkerAsync();
                };
                e.ContextMenu.Items.Add(item);
            }
        }

    }
}
