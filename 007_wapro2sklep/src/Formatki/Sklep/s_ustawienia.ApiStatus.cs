/*
 * When the background WebAPI worker finishes, the form reports the check result and rebinds the
 * WebAPI grid. Once per form, it adds an LED-style Status column and a Memory column whose cells
 * are painted from two dictionaries keyed by the integer parsed from each row's InstanceName cell.
 * RefreshServiceStatusCacheAPI rebuilds both dictionaries: service state is read synchronously for
 * rows whose AppId is in ManagedAppIds, while rows whose Hostname looks local are probed for
 * memory on thread-pool tasks. Probe results return to the UI thread through BeginInvoke and are
 * kept only if no newer probe run has started, tracked through the shared _memProbeSequence
 * counter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Linq;
using ixraLio.Helpers;
using System.ServiceProcess;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Threading;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Runs on the UI thread after the worker ends; the modal message box is shown first, so
        /// the grid is rebound and the waiting indicator on rWBMain stopped only after the user
        /// closes it.
        /// </summary>
        private void bwAPI_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (serviceCheck.IsError)
                MessageBox.Show(serviceCheck.ErrMsg, stringRes.komunikat, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show(serviceCheck.Msg, stringRes.potwierdzenie, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Rebinding comes before EnsureStatusUiAPI and the cache refresh because both read the
            // grid's columns and rows.
            rGVWebAPI.DataSource = lAPIs;
            // Backfill kolumn statusu, (jeśli nie istnieją) + odświeżenie cache statusów
            EnsureStatusUiAPI();
            RefreshServiceStatusCacheAPI();

            rWBMain.StopWaiting();
        }
        // Ustawia kolumny statusu WebAPI (Status + Pamięć) + wymusza 100% wysokości tabeli.
        // Dzięki temu status i pamięć są widoczne bez przewijania poziomego.
        private void EnsureStatusUiAPI()
        {
            // The flag makes the body run once per form instance; without it the CellFormatting
            // handler would be attached again after every completed run and fire several times per
            // cell.
            if (_statusUiInitialized) return;

            // 1. Kolumna "Status" (jeśli jeszcze nie istnieje, dodaj ją)
            if (!rGVWebAPI.Columns.Contains("WebStatus"))
            {
                var statusCol = new GridViewTextBoxColumn();
                statusCol.Name = "WebStatus";
                statusCol.HeaderText = "Status";
                statusCol.Width = 60;
                statusCol.AllowFiltering = false;
                statusCol.AllowSort = false;
                statusCol.AllowResize = true;
                statusCol.ReadOnly = true;
                statusCol.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                // Wstawiaj na pozycję 0 - będzie widoczna zawsze, niezależnie od szerokości okna
                rGVWebAPI.Columns.Insert(0, statusCol);
            }

            // 2. Kolumna "Pamięć [MB]" - zaraz za kolumną statusu
            if (!rGVWebAPI.Columns.Contains("Memory"))
            {
                var memCol = new GridViewTextBoxColumn();
                memCol.Name = "Memory";
                memCol.HeaderText = "Pamięć [MB]";
                memCol.Width = 110;
                memCol.AllowFiltering = false;
                memCol.AllowSort = false;
                memCol.AllowResize = true;
                memCol.ReadOnly = true;
                memCol.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                // IndexOf gives -1 when WebStatus is absent, in which case Memory goes to position
                // 0; normally WebStatus was just inserted at 0, so Memory lands at 1.
                int statusIdx = rGVWebAPI.Columns.IndexOf(rGVWebAPI.Columns["WebStatus"]);
                rGVWebAPI.Columns.Insert(statusIdx >= 0 ? statusIdx + 1 : 0, memCol);
            }

            // 3. Wymuszenie 100% wysokości tabeli - jawnie ustawiamy PERCENT 100
            //    na wierszu z tabelą (row 8) przez kolekcję RowStyles.
            try
            {
                // Requiring at least nine row styles keeps index 8 in range; with fewer, the
                // assignment is skipped and only Dock Fill applies, and the empty catch lets
                // layout exceptions pass without stopping the handler wiring below.
                if (tlpWebAPI != null && tlpWebAPI.RowStyles.Count >= 9)
                {
                    tlpWebAPI.RowStyles[8] = new RowStyle(SizeType.Percent, 100f);
                }
                // Dock Fill jeszcze dopinający na wypadek, gdyby TLP nie zdążyło
                rGVWebAPI.Dock = DockStyle.Fill;
                rGVWebAPI.Margin = new Padding(3);
            }
            catch { }

            // Attached after the columns exist; the handler returns at once for every column other
            // than WebStatus and Memory.
            rGVWebAPI.CellFormatting += rGVWebAPI_CellFormattingAPI;
            _statusUiInitialized = true;
        }

        /// <summary>
        /// Paints only the two added columns from the caches; a non-data row or an InstanceName
        /// that is not an integer leaves the cell text empty.
        /// </summary>
        private void rGVWebAPI_CellFormattingAPI(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement == null || e.CellElement.ColumnInfo == null)
                return;

            string colName = e.CellElement.ColumnInfo.Name;
            if (colName != "WebStatus" && colName != "Memory")
                return;

            GridViewDataRowInfo row = e.Row as GridViewDataRowInfo;
            if (row == null)
            {
                e.CellElement.Text = string.Empty;
                return;
            }

            // InstanceName nie jest indeksem wiersza - odwołaj się do komórki "InstanceName"
            object idValue = row.Cells["InstanceName"].Value;
            // The key must parse as an int, e.g. InstanceName "12" gives key 12, while null or
            // "abc" leaves both added cells blank.
            int idERP;
            if (idValue == null || !int.TryParse(idValue.ToString(), out idERP))
            {
                e.CellElement.Text = string.Empty;
                return;
            }

            if (colName == "Memory")
            {
                decimal mb;
                if (_serviceMemoryCache.TryGetValue(idERP, out mb))
                {
                    // One decimal place using the current culture's separator, e.g. a cached
                    // 123.456 shows as 123.5.
                    e.CellElement.Text = string.Format("{0:0.0}", mb);
                    e.CellElement.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    e.CellElement.Text = string.Empty;
                    // No entry means no probe result has arrived for this instance yet; the
                    // transparent color hides any leftover text.
                    e.CellElement.ForeColor = System.Drawing.Color.Transparent;
                }

                return;
            }

            string status;
            // No status entry means the row is not a managed app, its service does not exist, or
            // GetStatus returned no value, so the cell stays blank instead of showing red.
            if (!_serviceStatusCache.TryGetValue(idERP, out status))
            {
                e.CellElement.Text = string.Empty;
                e.CellElement.ForeColor = System.Drawing.Color.Transparent;
                return;
            }

            e.CellElement.Text = "\u25CF"; // ● big dot, mimics LED
            // Only Running is green; the refresh stores every other state as Stopped, so those
            // show red.
            e.CellElement.ForeColor = (status == "Running") ? System.Drawing.Color.Green : System.Drawing.Color.Red;
            e.CellElement.Font = new System.Drawing.Font(rGVWebAPI.Font.FontFamily, 14f, System.Drawing.FontStyle.Bold);
        }

        // Odświeża cache statusów usług z aktualnych wierszy tabeli, a dla instancji lokalnych
        // uruchamia w tle odczyt pamięci (zamiast blokować okno przy odświeżaniu).
        private void RefreshServiceStatusCacheAPI()
        {
            try
            {
                // Both caches are emptied before rebuilding, so rows that vanished lose their
                // entries and memory cells stay blank until new probe results arrive.
                _serviceStatusCache.Clear();
                _serviceMemoryCache.Clear();

                var localApisToProbe = new List<Tuple<int, string>>();

                foreach (GridViewRowInfo row in rGVWebAPI.Rows)
                {
                    object idValue = row.Cells["InstanceName"].Value;
                    object appValue = row.Cells["AppId"].Value;

                    int idERP;
                    int appId;
                    if (idValue == null || appValue == null) continue;
                    if (!int.TryParse(idValue.ToString(), out idERP)) continue;
                    if (!int.TryParse(appValue.ToString(), out appId)) continue;

                    if (ManagedAppIds.Contains(appId))
                    {
                        string erpType = row.Cells["ERPTypeName"].Value != null
                            ? row.Cells["ERPTypeName"].Value.ToString() : string.Empty;

                        // The service name is derived from the app and ERP type; for
                        // multi-instance apps the key is appended, e.g. name Svc with key 12
                        // becomes Svc_12.
                        ServiceAppName appName = WebAPIInstaller.GetAppNameForErp(appId, erpType,
                            ErpType => Settings.GetERPUserXName(ErpType),
                            ErpType => Settings.GetERPModelID(ErpType));

                        if (appName != null && !string.IsNullOrEmpty(appName.Name))
                        {
                            string serviceName = appName.MultiInstance
                                ? string.Format("{0}_{1}", appName.Name, idERP)
                                : appName.Name;

                            if (WindowsServiceInstaller.ServiceExists(serviceName))
                            {
                                ServiceControllerStatus? st = WindowsServiceInstaller.GetStatus(serviceName);
                                // Any state other than Running, such as Paused or StopPending, is
                                // stored as Stopped; a null status leaves no entry.
                                if (st.HasValue)
                                    _serviceStatusCache[idERP] = (st.Value == ServiceControllerStatus.Running)
                                        ? "Running" : "Stopped";
                            }
                        }
                    }

                    // Local detection does not depend on the service check, so unmanaged rows with
                    // a local Hostname are still probed; rows skipped earlier for unparsable ids
                    // are not.
                    string url = row.Cells["Hostname"].Value != null ? row.Cells["Hostname"].Value.ToString() : null;
                    if (IsLocalUrlAPI(url))
                        localApisToProbe.Add(Tuple.Create(idERP, url));
                }

                // Repainting here shows the status LEDs at once, before any memory result is back.
                rGVWebAPI.MasterTemplate.Refresh();

                // Ładuj/odświeżaj pamięć dla tych instancji (background - nie blokuje UI)
                if (localApisToProbe.Count > 0)
                    StartMemoryProbeBackgroundAPI(localApisToProbe);
            }
            catch { }
        }

        /// <summary>
        /// Accepts only absolute http or https URLs, then treats as local: localhost names,
        /// private-looking suffixes, IP literals in loopback or private ranges, and the local
        /// machine name.
        /// </summary>
        private static bool IsLocalUrlAPI(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            Uri u;
            if (!Uri.TryCreate(url, UriKind.Absolute, out u)) return false;
            if (u.Scheme != Uri.UriSchemeHttp && u.Scheme != Uri.UriSchemeHttps) return false;
            string host = u.Host.ToLowerInvariant();
            if (string.IsNullOrEmpty(host)) return false;
            if (host == "localhost" || host == "127.0.0.1") return true;
            if (host.EndsWith(".local") || host.EndsWith(".lan") || host.EndsWith(".intranet") || host.EndsWith(".internal"))
                return true;

            IPAddress addr;
            if (IPAddress.TryParse(host, out addr))
            {
                if (IPAddress.IsLoopback(addr)) return true;
                if (addr.AddressFamily == AddressFamily.InterNetwork)
                {
                    byte[] b = addr.GetAddressBytes();
                    // 10.0.0.0/8
                    if (b[0] == 10) return true;
                    // 192.168.0.0/16
                    if (b[0] == 192 && b[1] == 168) return true;
                    // 172.16.0.0/12
                    if (b[0] == 172 && b[1] >= 16 && b[1] <= 31) return true;
                }
                else if (addr.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    if (addr.IsIPv6LinkLocal) return true;
                    byte[] b = addr.GetAddressBytes();
                    // fc00::/7 unique-local
                    if ((b[0] & 0xFE) == 0xFC) return true;
                }
                // An IP literal outside these ranges is not local, and the machine-name check
                // below is not reached for it.
                return false;
            }

            // Nazwa hosta równa nazwie lokalnej maszyny
            try
            {
                string machine = System.Environment.MachineName.ToLowerInvariant();
                // Matches the bare machine name or any dotted name starting with it, e.g. machine
                // srv1 matches srv1 and srv1.corp; the empty catch treats a failure here as not
                // local.
                if (host == machine || host.StartsWith(machine + "."))
                    return true;
            }
            catch { }
            return false;
        }

        // Asynchroniczny odczyt pamięci usługi - osobne zadanie dla każdej instancji, wynik trafia do cache tabeli.
        // Licznik sekwencji odrzuca wyniki z wcześniejszych, nieaktualnych uruchomień.
        /// <summary>
        /// The memory (MiB) that the web API at targetUrl reports in its newest session-log entry
        /// that carries it; decimal.MinValue when it reports none or can't be reached. mySeq only
        /// tags the probe run, which the caller checks.
        /// </summary>
        private decimal _memoryCacheResultBackgroundAPI(string targetUrl, long mySeq)
        {
            try
            {
                // Blocks the calling thread until the async fetch completes, which is why it is
                // called only from inside Task.Run.
                List<VersionClient.LogInMessage> msgs = VersionClient.LogInMessagesApi.GetLogInMessagesAsync(targetUrl).GetAwaiter().GetResult();
                // Picks the newest entry by AddDate among those with a memory value; an empty list
                // gives null and so decimal.MinValue.
                VersionClient.LogInMessage last = msgs.Where(m => m.MemoryUsageMiB.HasValue).OrderByDescending(m => m.AddDate).FirstOrDefault();
                return last != null ? last.MemoryUsageMiB.Value : decimal.MinValue;
            }
            catch (Exception)
            {
                return decimal.MinValue;
            }
        }

        /// <summary>
        /// Starts one thread-pool task per target; all tasks from one call share the same sequence
        /// number.
        /// </summary>
        private void StartMemoryProbeBackgroundAPI(List<Tuple<int, string>> targets)
        {
            // Incrementing before any task starts marks results still pending from earlier runs as
            // out of date.
            long mySeq = System.Threading.Interlocked.Increment(ref _memProbeSequence);

            foreach (var target in targets)
            {
                var capturedId = target.Item1;
                var capturedUrl = target.Item2;
                Task.Run(() =>
                {
                    decimal mb = _memoryCacheResultBackgroundAPI(targetUrl: capturedUrl, mySeq: mySeq);
                    // MinValue means no data, so a failed probe never posts to the UI thread and
                    // the cell stays blank.
                    if (mb != decimal.MinValue)
                    {
                        // The dictionary and grid are touched only on the UI thread, reached
                        // through BeginInvoke.
                        this.BeginInvoke(new Action(() =>
                        {
                            // If a newer refresh began meanwhile, this result belongs to a cache
                            // that was cleared and is dropped, e.g. run 3 results arriving after
                            // run 4 started.
                            if (System.Threading.Interlocked.Read(ref _memProbeSequence) != mySeq) return;
                            _serviceMemoryCache[capturedId] = mb;
                            rGVWebAPI.MasterTemplate.Refresh();
                        }));
                    }
                });
            }
        }
    }
}
