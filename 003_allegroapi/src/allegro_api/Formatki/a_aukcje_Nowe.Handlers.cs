/*
 * Loads a shop's mapped Allegro offers in a background worker, marks rows for export in a second
 * worker, and runs offer actions against Allegro's REST API. BWload_DoWork fills Auctions and then
 * the price lists and the ERP prices that CenaERP reads. Its completion handler binds the grid
 * and, in background mode, marks every row, resumes the offers when Wznawianie is set, and
 * exports. Most menu actions take their offers from OfertyDoAkcji, call AllegroApi and test Udane
 * right after each call. They then record the results through ZapiszWyslane or ZapiszStan and end
 * in Raport. Auctions, lProductPrices and the mode flags (Wznawianie, SKUs, OnlyDifference, wTle,
 * WithoutQty, WithoutPrice, TrybPracy) are shared by all the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using allegro_api.Extensions;
using allegro_api.Models;
using allegro_api.obiekty.Allegro;
using ixraLio.Eksport;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.AllegroREST.ChangePriceCommand;
using ixraLio.Eksport.Shops.Definitions.AllegroREST.ChangeQtyCommand;
using ixraLio.Eksport.Shops.Definitions.AllegroREST.QtyCommandResponse;
using ixraLio.Eksport.Shops.Definitions.AllegroREST.ImpliedWarranties;
using ixraLio.Eksport.Shops.Definitions.AllegroREST.ReturnPolicies;
using ixraLio.Eksport.Shops.Definitions.AllegroREST.Warranties;
using lormeVan.Get.Produkty;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.Entity;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace allegro_api.Formatki
{
    /// <summary>
    /// The listing window's loading, marking and offer actions (the handlers its Designer wires):
    /// the rows are the shop's offers mapped in the program's database (allegro_aukcje), the offer
    /// actions ask Allegro's REST API with the shop's access token.
    /// </summary>
    public partial class a_aukcje_nowe
    {
        /// <summary>What the marking worker (bwZaznacz) does with the rows.</summary>
        private enum Action
        {
            Zaznacz,
            Odznacz
        }

        /// <summary>
        /// AllegroApi sends this as the Accept header on every request and as the Content-Type
        /// header on requests that carry a body.
        /// </summary>
        private const string AllegroMediaType = "application/vnd.allegro.public.v1+json";

        private void BWload_DoWork(object sender, DoWorkEventArgs e)
        {
            // The shop's offers that have not ended (in the Wznawianie mode those that have); with
            // SKUs only those symbols, with OnlyDifference only offers whose price or quantity on
            // Allegro differs from the mapped one.
            using (AllegroContext dc = new AllegroContext(this.ConnStrEmo))
            {
                // The entities are only read and copied into view models, so they are loaded
                // untracked.
                var zapytanie = dc.allegro_aukcje.AsNoTracking().Where(a => a.au_Sklep == this.IdUstawienia);
                zapytanie = this.Wznawianie ? zapytanie.Where(a => a.au_Zakonczona == true) : zapytanie.Where(a => a.au_Zakonczona != true);
                // ToList runs the query once. The SKU and difference filters below then run in
                // memory on the loaded offers.
                var aukcje = zapytanie.ToList();

                var lista = new List<AllegroViewModel>();
                foreach (var a in aukcje)
                {
                    // Cancelling returns before Auctions is assigned. The completion handler then
                    // returns early on e.Cancelled.
                    if (this.bWload.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // An empty SKUs list means no symbol filter. Otherwise each symbol is matched
                    // through this.comparer.
                    if (this.SKUs.Count > 0 && !this.SKUs.Contains(a.au_Symbol, this.comparer))
                        continue;
                    // Example: au_Cena 10, au_AktCena 10, au_Ilosc 5 and au_AktIlosc 5 skip the
                    // offer. With au_AktIlosc 4 the offer is kept, since only one of the two
                    // values has to differ.
                    if (this.OnlyDifference && a.au_AktCena == a.au_Cena && a.au_AktIlosc == a.au_Ilosc)
                        continue;

                    // Null ERP ids, VAT and draft flags of the entity become 0 and false in the
                    // row. The other values are copied as they are.
                    lista.Add(new AllegroViewModel
                    {
                        ap_Subiekt = a.au_Subiekt ?? 0,
                        ap_Wirtualny = a.au_Wirtualny ?? 0,
                        Symbol = a.au_Symbol,
                        Nazwa = a.au_Nazwa,
                        jm = a.au_JMs,
                        VAT = a.au_VAT ?? 0,
                        au_Aukcja = a.au_Aukcja,
                        au_Cena = a.au_Cena,
                        au_Ilosc = a.au_Ilosc,
                        au_AktCena = a.au_AktCena,
                        au_AktData = a.au_AktData,
                        au_AktIlosc = a.au_AktIlosc,
                        au_CheckDate = a.au_CheckDate,
                        au_State = a.au_State,
                        au_Szkic = a.au_Szkic ?? false
                    });
                }

                this.Auctions = lista;
            }

            // The ERP price query is filtered by the loaded rows' ap_Subiekt ids, so it must run
            // after Auctions is filled. Both loads run on the worker thread.
            this.ListaCenniki = this.WczytajCenniki();
            this.lProductPrices = this.WczytajCenyERP(this.Auctions.Select(a => a.ap_Subiekt));
        }

        /// <summary>
        /// The price lists of the program's database (allegro_cenniki) with their settings.
        /// </summary>
        private List<ixraLio.Data.ELRALIN.allegro_cenniki> WczytajCenniki()
        {
            var ds = new DataSet();
            using (var conn = new SqlConnection(this.ConnStrEmo))
            {
                conn.Open();
                // Both queries share the one open connection and fill two tables of the same
                // DataSet, which are joined in memory below.
                BaseADONETHelper.FillDT(conn, "SELECT cen_Id, cen_Nazwa FROM allegro_cenniki", "allegro_cenniki", ref ds);
                BaseADONETHelper.FillDT(conn, "SELECT cenp_Id, cenp_Cennik, cenp_Nazwa, cenp_Wartosc FROM allegro_cenniki_ustawienia", "allegro_cenniki_ustawienia", ref ds);
            }

            // The settings rows are read once and matched to each price list by cenp_Cennik =
            // cen_Id. A price list with no settings gets an empty collection.
            var ustawienia = ds.Tables.Contains("allegro_cenniki_ustawienia") ? ds.Tables["allegro_cenniki_ustawienia"].AsEnumerable().ToList() : new List<DataRow>();
            // A missing table yields an empty list rather than an exception. Because of the "as
            // string" casts, DBNull names and values become null.
            return !ds.Tables.Contains("allegro_cenniki") ? new List<ixraLio.Data.ELRALIN.allegro_cenniki>() : ds.Tables["allegro_cenniki"].AsEnumerable()
                .Select(r => new ixraLio.Data.ELRALIN.allegro_cenniki
                {
                    cen_Id = Convert.ToInt64(r["cen_Id"]),
                    cen_Nazwa = r["cen_Nazwa"] as string,
                    allegro_cenniki_ustawienia = ustawienia.Where(u => Convert.ToInt64(u["cenp_Cennik"]) == Convert.ToInt64(r["cen_Id"]))
                        .Select(u => new ixraLio.Data.ELRALIN.allegro_cenniki_ustawienia
                        {
                            cenp_Id = Convert.ToInt64(u["cenp_Id"]),
                            cenp_Cennik = Convert.ToInt64(u["cenp_Cennik"]),
                            cenp_Nazwa = u["cenp_Nazwa"] as string,
                            cenp_Wartosc = u["cenp_Wartosc"] as string
                        }).ToList()
                }).ToList();
        }

        /// <summary>
        /// The current gross price in the ERP (CENA_ARTYKULU) of the given products, at the shop's
        /// price level (uProdukty.PoziomCenowy, stored with the price prefix).
        /// </summary>
        private List<ProductPrices> WczytajCenyERP(IEnumerable<int> produkty)
        {
            int poziom;
            // The level is the text of PoziomCenowy with PricePrefix removed, so the prefix
            // followed by 3 gives level 3. A missing uProdukty or text that does not parse leaves
            // poziom at 0, and the query then asks for ID_CENY 0.
            int.TryParse((this.uProdukty?.PoziomCenowy ?? string.Empty).Replace(wapro2sklep.Formatki.Sklep.s_ustawienia.PricePrefix, string.Empty), out poziom);
            var ds = new DataSet();
            using (var conn = new SqlConnection(this.ConnStr))
            {
                conn.Open();
                // Every price of the level is read; the filter to the wanted products is applied
                // in memory below.
                BaseADONETHelper.FillDT(conn, "SELECT ID_ARTYKULU, CENA_BRUTTO FROM CENA_ARTYKULU WHERE ID_CENY = @poziom", "CENA_ARTYKULU", ref ds,
                    new List<SqlParameter> { new SqlParameter("@poziom", SqlDbType.Int) { Value = poziom } });
            }

            // The HashSet gives constant-time lookups while filtering and ignores repeated ids.
            var id = new HashSet<int>(produkty);
            // Rows with a NULL CENA_BRUTTO are dropped. A product without a price at this level
            // therefore has no entry, and CenaERP returns null for it.
            return !ds.Tables.Contains("CENA_ARTYKULU") ? new List<ProductPrices>() : ds.Tables["CENA_ARTYKULU"].AsEnumerable()
                .Where(r => r["CENA_BRUTTO"] != DBNull.Value && id.Contains(Convert.ToInt32(r["ID_ARTYKULU"])))
                .Select(r => new ProductPrices { Subiekt = Convert.ToInt32(r["ID_ARTYKULU"]), Cena = Convert.ToDecimal(r["CENA_BRUTTO"]) })
                .ToList();
        }

        /// <summary>
        /// The product's current ERP price (lProductPrices); null when the ERP has none.
        /// </summary>
        private decimal? CenaERP(AllegroViewModel o)
        {
            // The decimal? cast makes FirstOrDefault return null instead of 0 when nothing
            // matches, so a missing price is told apart from a zero price. When a product has
            // several entries, the first one wins.
            return this.lProductPrices.Where(p => p.Subiekt == o.ap_Subiekt).Select(p => (decimal?)p.Cena).FirstOrDefault();
        }

        private void BWload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Text passed as UserState wins. Without it the percentage is shown, so 40 gives 40%.
            this.radWaitingBar1.Text = e.UserState as string ?? e.ProgressPercentage + "%";
        }

        private void BWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.radWaitingBar1.StopWaiting();
            if (e.Error != null)
            {
                // The error is logged in both modes. Interactive mode shows a message, while
                // background mode closes the window so the scheduled run ends.
                if (this.evLog != null) this.evLog.WriteEntry("Ładowanie aukcji allegro. Opis: " + e.Error.Message, bralaVik.Helpers.New.EventType.Error);
                if (this.wTle)
                {
                    this.Close();
                    return;
                }
                MessageBox.Show(this, e.Error.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A cancelled load binds nothing and starts no export.
            if (e.Cancelled)
                return;

            this.dGProdukty.DataSource = this.Auctions;
            // ileProduktow keeps the count at load time for the item count dialog.
            this.ileProduktow = this.Auctions.Count;

            // In background mode (a scheduled run) every loaded offer is marked, resumed first when
            // Wznawianie is set, and the export starts at once; the window closes when it ends.
            if (this.wTle)
            {
                // wznówAukcje picks its offers through OfertyDoAkcji, which reads the Eksport
                // flag, so every row must be marked before it runs.
                this.Auctions.ForEach(a => a.Eksport = true);
                if (this.Wznawianie)
                    this.wznówAukcjeToolStripMenuItem_Click(this, EventArgs.Empty);
                this.butExport_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Offers that Allegro shows as drafts are greyed.
        /// </summary>
        private void dGProdukty_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            // RadGridView reuses cell elements while scrolling, so the else branch resets the
            // local fore colour. Without it, the grey set for a draft would show up on other rows.
            if (e.CellElement is GridDataCellElement && e.Row != null && e.Row.DataBoundItem is AllegroViewModel r && r.au_Szkic)
                e.CellElement.ForeColor = Color.Gray;
            else
                e.CellElement.ResetValue(LightVisualElement.ForeColorProperty, ValueResetFlags.Local);
        }

        private void dGProdukty_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            this.columnChange = e.Column.Name;
            this.currentRowIndex = e.RowIndex;
        }

        private void dGProdukty_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the context menu, placed at the click point in grid
            // coordinates.
            if (e.Button == MouseButtons.Right)
                this.contextMenuStrip1.Show(this.dGProdukty, e.Location);
        }

        private void odznaczDoEkspotruToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Zaznacz(Action.Odznacz);
        }

        private void zaznaczDoEksportuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Zaznacz(Action.Zaznacz);
        }

        /// <summary>
        /// Marks (or unmarks) for export every row the grid shows (the filter applied).
        /// </summary>
        private void Zaznacz(Action action)
        {
            // Starting the worker again while it runs would make RunWorkerAsync throw, so the
            // request is ignored instead.
            if (this.bwZaznacz.IsBusy)
                return;
            this.TypeAction = action;
            // The rows are read from the grid on the UI thread before the worker starts, so the
            // worker never touches the grid. ChildRows holds the rows left after filtering.
            var rows = this.dGProdukty.ChildRows.Select(r => r.DataBoundItem).OfType<AllegroViewModel>().ToList();
            this.radWaitingBar1.StartWaiting();
            this.bwZaznacz.RunWorkerAsync(rows);
        }

        private void bwZaznacz_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only the view model objects change here; the grid is redrawn in the completion
            // handler.
            var rows = (List<AllegroViewModel>)e.Argument;
            bool eksport = this.TypeAction == Action.Zaznacz;
            for (int i = 0; i < rows.Count; i++)
            {
                if (this.bwZaznacz.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                rows[i].Eksport = eksport;
                // Example: with 3 rows the progress goes 33, 66, 100. The loop never runs for 0
                // rows, so the division is never by zero.
                this.bwZaznacz.ReportProgress((i + 1) * 100 / rows.Count);
            }
        }

        private void bwZaznacz_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.radWaitingBar1.Text = e.ProgressPercentage + "%";
        }

        private void bwZaznacz_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.radWaitingBar1.StopWaiting();
            if (e.Error != null)
                MessageBox.Show(this, e.Error.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The refresh also runs after an error or a cancel, so rows already changed show their
            // new marks.
            this.dGProdukty.MasterTemplate.Refresh();
        }

        private void zwinWszystkoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (var row in this.dGProdukty.ChildRows)
                row.IsExpanded = false;
        }

        private void rozwinWszystkoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (var row in this.dGProdukty.ChildRows)
                row.IsExpanded = true;
        }

        private void ilośćPrzedmiotówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The marked count covers all loaded offers, including rows hidden by a filter.
            int zaznaczone = this.Auctions.Count(a => a.Eksport);
            MessageBox.Show(this, string.Format("Ilość przedmiotów: {0}, zaznaczonych do eksportu: {1}", this.ileProduktow, zaznaczone), "Ilość przedmiotów", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void porownajCenyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows or hides the price comparison columns the constructor hides.
            string[] @params = new string[] { "ap_Compare", "ap_MyPriceisBest", "ap_ComparedPromotedItems", "ap_CompareDelivery", "ap_BestOffer", "ap_BestOfferDelivery", "ap_BestOfferID" };
            foreach (var p in @params)
            {
                // A column missing from the grid is skipped. Each column is flipped on its own, so
                // columns that differed in visibility before still differ afterwards.
                if (this.dGProdukty.Columns[p] != null)
                    this.dGProdukty.Columns[p].IsVisible = !this.dGProdukty.Columns[p].IsVisible;
            }
        }

        private void FiltrKategoriiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dGProdukty.EnableFiltering = !this.dGProdukty.EnableFiltering;
        }

        private void butClearFilter_Click(object sender, EventArgs e)
        {
            this.dGProdukty.FilterDescriptors.Clear();
        }

        /// <summary>
        /// The rows marked for export that have an offer; the current row when none is marked.
        /// </summary>
        private List<AllegroViewModel> OfertyDoAkcji()
        {
            // au_Aukcja > 0 is false for null, so every returned row has an offer number and later
            // .Value reads on it succeed.
            var rows = this.Auctions.Where(a => a.Eksport && a.au_Aukcja > 0).ToList();
            // The current row is used only when no row is marked, so any marked row takes
            // precedence over the selection.
            if (rows.Count == 0 && this.dGProdukty.CurrentRow != null && this.dGProdukty.CurrentRow.DataBoundItem is AllegroViewModel r && r.au_Aukcja > 0)
                rows.Add(r);
            return rows;
        }

        /// <summary>
        /// One request to Allegro's REST API with the shop's access token; the answer's body, the
        /// status in SendHelperREST.LastStatusCode.
        /// </summary>
        private string AllegroApi(string method, string path, string body = null)
        {
            // The base address follows the shop's sandbox flag. The path is appended as given,
            // query string included.
            string url = RESTApi.Endpoint(this.uAllegro.RESTSandbox) + path;
            // The headers are set on the shared SendHelperREST before each call, so every request
            // carries the shop's current access token.
            SendHelperREST.SetHeader("Authorization", "Bearer " + this.uAllegro.RESTAccessToken);
            SendHelperREST.SetHeader("Accept", AllegroMediaType);
            // GET returns before Content-Type is set, since it sends no body. Any method other
            // than GET or PUT is sent as PATCH.
            if (method == "GET")
                return SendHelperREST.GET(url);
            SendHelperREST.SetHeader("Content-Type", AllegroMediaType);
            return method == "PUT" ? SendHelperREST.PUT(url, SendHelperREST.Type.JSON, body) : SendHelperREST.PATCH(url, SendHelperREST.Type.JSON, body);
        }

        private static bool Udane()
        {
            // This reads the status of the most recent call, so it must be tested right after the
            // request it belongs to. Any 2xx status counts as success, so 202 passes and 404 does
            // not.
            return SendHelperREST.LastStatusCode >= 200 && SendHelperREST.LastStatusCode < 300;
        }

        private void Raport(string tytul, List<string> bledy, int ile)
        {
            // Example: 50 offers with 35 errors give the line "Ofert: 50, błędów: 35" followed by
            // only the first 20 error lines.
            string tekst = string.Format("Ofert: {0}, błędów: {1}", ile, bledy.Count);
            if (bledy.Count > 0)
                tekst += Environment.NewLine + string.Join(Environment.NewLine, bledy.Take(20));
            // The grid is refreshed so that values the action changed in the rows become visible.
            this.dGProdukty.MasterTemplate.Refresh();
            // In background mode the report goes to the event log only.
            if (this.wTle)
            {
                if (this.evLog != null) this.evLog.WriteEntry(tytul + ": " + tekst, bledy.Count > 0 ? bralaVik.Helpers.New.EventType.Warning : bralaVik.Helpers.New.EventType.Information);
                return;
            }
            // Any error switches the icon from information to warning.
            MessageBox.Show(this, tekst, tytul, MessageBoxButtons.OK, bledy.Count > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        /// <summary>
        /// Aktualizacja cen: sends the product's current ERP price (lProductPrices) of each offer to
        /// Allegro and keeps what was sent as the offer's current price.
        /// </summary>
        private void cenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var bledy = new List<string>();
            // Offers without an ERP price are dropped before the loop, so cena.Value below always
            // has a value. The report therefore counts only the offers that had a price.
            var oferty = this.OfertyDoAkcji().Where(a => this.CenaERP(a) != null).ToList();
            using (AllegroContext dc = new AllegroContext(this.ConnStrEmo))
            {
                foreach (var o in oferty)
                {
                    decimal? cena = this.CenaERP(o);
                    // The amount is written with two decimals in InvariantCulture, so 12.5 goes as
                    // 12.50 with a dot whatever the Windows locale.
                    var body = new JObject(new JProperty("sellingMode", new JObject(new JProperty("price", new JObject(
                        new JProperty("amount", cena.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)),
                        new JProperty("currency", "PLN"))))));
                    this.AllegroApi("PATCH", "sale/product-offers/" + o.au_Aukcja, body.ToString(Formatting.None));
                    // A refused offer is reported with Allegro's response body and keeps its
                    // previous current price.
                    if (!Udane())
                    {
                        bledy.Add(o.au_Aukcja + ": " + SendHelperREST.LastResponseBody);
                        continue;
                    }

                    // Passing null as the quantity keeps the stored current quantity. One context
                    // serves every offer of the loop.
                    this.ZapiszWyslane(o, null, cena, dc);
                }
            }

            this.Raport("Aktualizacja cen", bledy, oferty.Count);
        }

        /// <summary>
        /// Keeps what was sent to Allegro (a quantity, a price; null: not sent) as the offer's
        /// current quantity and price, in the program's database and in the row. Errors are logged.
        /// </summary>
        private void ZapiszWyslane(AllegroViewModel o, int? ilosc, decimal? cena, AllegroContext dc)
        {
            try
            {
                // ISNULL keeps a column when its parameter is NULL, so a price-only update leaves
                // au_AktIlosc as it was. The row is matched on offer number, shop and
                // au_Wirtualny.
                dc.Database.ExecuteSqlCommand("UPDATE allegro_aukcje SET au_AktIlosc = ISNULL(@ilosc, au_AktIlosc), au_AktCena = ISNULL(@cena, au_AktCena), au_AktData = GETDATE() WHERE au_Aukcja = @aukcja AND au_Sklep = @sklep AND au_Wirtualny = @wirtualny",
                    new SqlParameter("@ilosc", SqlDbType.Int) { Value = (object)ilosc ?? DBNull.Value },
                    new SqlParameter("@cena", SqlDbType.Money) { Value = (object)cena ?? DBNull.Value },
                    new SqlParameter("@aukcja", SqlDbType.BigInt) { Value = o.au_Aukcja.Value },
                    new SqlParameter("@sklep", SqlDbType.Int) { Value = this.IdUstawienia },
                    new SqlParameter("@wirtualny", SqlDbType.Int) { Value = o.ap_Wirtualny });
            }
            catch (Exception ex)
            {
                // A database error is only logged, with the offer number as the entry's second
                // argument. The method then goes on and still updates the row.
                if (this.evLog != null) this.evLog.WriteEntry(string.Format("Błąd podczas zapisu aktualizacji aukcji w bazie. Opis: {0}", ex.Message), o.au_Aukcja.ToString(), bralaVik.Helpers.New.EventType.Error);
            }

            o.au_AktIlosc = ilosc ?? o.au_AktIlosc;
            o.au_AktCena = cena ?? o.au_AktCena;
            // The row takes the local time, while the database takes the server's GETDATE.
            o.au_AktData = DateTime.Now;
        }

        /// <summary>
        /// Eksportuj: sends the rows marked for export (with a filter, the rows shown) that have an
        /// offer to Allegro through AllegroREST: the quantity (au_Ilosc) unless WithoutQty, as an
        /// offer quantity change command, and the product's ERP price (lProductPrices) unless
        /// WithoutPrice, as the offer's change price command; with the Przyrostowa method (TrybPracy 3)
        /// only what differs from what was sent last (au_AktIlosc, au_AktCena). What Allegro accepts
        /// is kept as the offer's current quantity and price; the refusals are reported at the end.
        /// </summary>
        private void bWexport_DoWork(object sender, DoWorkEventArgs e)
        {
            // When dataView is set, every row it holds is taken, marked or not; otherwise the
            // marked rows of Auctions are taken. Rows without an offer number are dropped in both
            // cases.
            var rows = (this.dataView != null ? this.dataView.Items.Select(r => r.DataBoundItem).OfType<AllegroViewModel>() : this.Auctions.Where(a => a.Eksport))
                .Where(a => a.au_Aukcja > 0).ToList();
            // One AllegroREST instance serves the whole run. Its LastStatusCode, ErrMsg and
            // LastResponseBody are read after each request below.
            var api = new AllegroREST(this.ConnStrEmo, this.uAllegro, this.IdUstawienia, RESTApi.ApiKey, RESTApi.ClientID, RESTApi.ClientSecret, RESTApi.RedirectUri);
            var bledy = new List<string>();
            // The tuple holds the error list itself, so errors added later in the loop still reach
            // the completion handler. The count is the number of offers taken, not the number
            // actually sent.
            e.Result = new Tuple<List<string>, int>(bledy, rows.Count);
            using (AllegroContext dc = new AllegroContext(this.ConnStrEmo))
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    if (this.bWexport.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    var o = rows[i];
                    string aukcja = o.au_Aukcja.ToString();
                    int? ilosc = this.WithoutQty ? null : o.au_Ilosc;
                    // A missing ERP price is reported, but the quantity for the same offer is
                    // still sent.
                    decimal? cena = this.WithoutPrice ? null : this.CenaERP(o);
                    if (!this.WithoutPrice && cena == null)
                        bledy.Add(aukcja + ": brak ceny produktu " + o.Symbol + " w ERP");
                    // Example in mode 3: au_Ilosc 5 with au_AktIlosc 5 sends no quantity, and an
                    // ERP price of 19.99 with au_AktCena 19.99 sends no price. An offer with both
                    // values unchanged makes no request and no database write.
                    if (this.TrybPracy == 3)
                    {
                        if (ilosc == o.au_AktIlosc) ilosc = null;
                        if (cena == o.au_AktCena) cena = null;
                    }

                    if (ilosc != null)
                    {
                        // FIXED sets the offer's quantity to the value given. Each command gets a
                        // fresh Guid as the last segment of its path.
                        var polecenie = new QtyCommand
                        {
                            modification = new ixraLio.Eksport.Shops.Definitions.AllegroREST.ChangeQtyCommand.Modification { changeType = "FIXED", value = ilosc.Value },
                            offerCriteria = new[] { new Offercriteria { type = "CONTAINS_OFFERS", offers = new[] { new ixraLio.Eksport.Shops.Definitions.AllegroREST.ChangeQtyCommand.Offer { id = aukcja } } } }
                        };
                        var odp = api.DoRequest<Qty>(this.IdUstawienia, "sale/offer-quantity-change-commands/" + Guid.NewGuid(), SendHelperREST.TypeREST.PUT, polecenie, addSellerId: false);
                        // A null answer or a status above 299 counts as a refusal. ilosc is then
                        // cleared, so the rejected quantity is not recorded as sent.
                        if (odp == null || api.LastStatusCode > 299)
                        {
                            bledy.Add(aukcja + ": ilość " + ilosc + ": " + (string.IsNullOrEmpty(api.ErrMsg) ? api.LastResponseBody : api.ErrMsg));
                            ilosc = null;
                        }
                    }

                    if (cena != null)
                    {
                        // The command id is a new Guid and is also the last path segment of the
                        // request.
                        var polecenie = new ChangePriceCommand { id = Guid.NewGuid().ToString() };
                        polecenie.input.buyNowPrice.amount = cena.Value;
                        polecenie.input.buyNowPrice.currency = "PLN";
                        var odp = api.DoRequest<ChangePriceCommandResponse>(this.IdUstawienia, "offers/" + aukcja + "/change-price-commands/" + polecenie.id, SendHelperREST.TypeREST.PUT, polecenie, addSellerId: false);
                        // Here an accepted request can still fail, through errors listed in the
                        // answer's output. Any of the three cases clears cena so the price is not
                        // recorded.
                        if (odp == null || api.LastStatusCode > 299 || odp.output?.errors?.Length > 0)
                        {
                            bledy.Add(aukcja + ": cena " + cena + ": " + (string.IsNullOrEmpty(api.ErrMsg) ? api.LastResponseBody : api.ErrMsg));
                            cena = null;
                        }
                    }

                    // Only accepted values are saved. When both values were refused or skipped,
                    // nothing is written.
                    if (ilosc != null || cena != null)
                        this.ZapiszWyslane(o, ilosc, cena, dc);
                    // Progress is computed as in the marking worker; inside the loop rows.Count is
                    // at least 1.
                    this.bWexport.ReportProgress((i + 1) * 100 / rows.Count);
                }
            }
        }

        private void bWexport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.radWaitingBar1.Text = e.ProgressPercentage + "%";
        }

        private void bWexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.radWaitingBar1.StopWaiting();
            // The buttons are restored in every outcome, error and cancel included.
            this.butExport.Enabled = true;
            this.butPrzerwij.Enabled = false;
            if (e.Error != null)
            {
                if (this.evLog != null) this.evLog.WriteEntry("Eksport aukcji allegro. Opis: " + e.Error.Message, bralaVik.Helpers.New.EventType.Error);
                if (!this.wTle)
                    MessageBox.Show(this, e.Error.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (e.Cancelled)
            {
                // A cancelled run shows no report; it only refreshes the grid so rows already sent
                // show their new values.
                this.dGProdukty.MasterTemplate.Refresh();
            }
            else
            {
                var wynik = (Tuple<List<string>, int>)e.Result;
                this.Raport("Eksport", wynik.Item1, wynik.Item2);
            }

            // Background mode closes the window after any outcome, which ends the scheduled run.
            if (this.wTle)
                this.Close();
        }

        /// <summary>
        /// Aktualizacja Warunków: sets the seller's after-sales conditions (the first return
        /// policy, implied warranty and warranty Allegro lists for the account) on each offer.
        /// </summary>
        private void edytujOpisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each list falls back to empty when the answer deserializes to null. The lists stay
            // in the form's fields after the action.
            this.ListaWarunkowZwrotow = JsonConvert.DeserializeObject<ReturnPolicies>(this.AllegroApi("GET", "after-sales-service-conditions/return-policies"))?.returnPolicies ?? new List<ReturnPolicy>();
            this.ListaWarunkowReklamacji = JsonConvert.DeserializeObject<ImpliedWarranties>(this.AllegroApi("GET", "after-sales-service-conditions/implied-warranties"))?.impliedWarranties ?? new List<ImpliedWarranty>();
            this.ListaGwarancji = JsonConvert.DeserializeObject<Warranties>(this.AllegroApi("GET", "after-sales-service-conditions/warranties"))?.warranties ?? new List<Warranty>();

            // Only the first entry of each list is used. A kind the account lacks is left out, and
            // with none at all an empty afterSalesServices object is sent.
            var warunki = new JObject();
            if (this.ListaWarunkowZwrotow.Count > 0) warunki.Add("returnPolicy", new JObject(new JProperty("id", this.ListaWarunkowZwrotow[0].id)));
            if (this.ListaWarunkowReklamacji.Count > 0) warunki.Add("impliedWarranty", new JObject(new JProperty("id", this.ListaWarunkowReklamacji[0].id)));
            if (this.ListaGwarancji.Count > 0) warunki.Add("warranty", new JObject(new JProperty("id", this.ListaGwarancji[0].id)));

            var bledy = new List<string>();
            var oferty = this.OfertyDoAkcji();
            foreach (var o in oferty)
            {
                // Each offer gets one PATCH with the same conditions; only offers whose PATCH
                // fails go into the report.
                this.AllegroApi("PATCH", "sale/product-offers/" + o.au_Aukcja, new JObject(new JProperty("afterSalesServices", warunki)).ToString(Formatting.None));
                if (!Udane())
                    bledy.Add(o.au_Aukcja + ": " + SendHelperREST.LastResponseBody);
            }

            this.Raport("Aktualizacja warunków", bledy, oferty.Count);
        }

        /// <summary>
        /// Pobierz pola dodatkowe: lists the parameters Allegro holds for the current row's offer.
        /// </summary>
        private void pobierzPolaDodatkoweToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Returns without a message when there is no current row or its offer number is null
            // or 0.
            if (!(this.dGProdukty.CurrentRow?.DataBoundItem is AllegroViewModel o) || !(o.au_Aukcja > 0))
                return;
            string odp = this.AllegroApi("GET", "sale/product-offers/" + o.au_Aukcja);
            if (!Udane())
            {
                MessageBox.Show(this, SendHelperREST.LastResponseBody, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A missing parameters or values array counts as empty. Example: a parameter named A
            // with values x and y becomes the line "A: x, y".
            var pola = (JObject.Parse(odp)["parameters"] as JArray ?? new JArray())
                .Select(p => p.Value<string>("name") + ": " + string.Join(", ", (p["values"] as JArray ?? new JArray()).Select(v => v.ToString())));
            MessageBox.Show(this, string.Join(Environment.NewLine, pola), "Pola dodatkowe oferty " + o.au_Aukcja, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sprawdź stan Aukcji: asks Allegro for each offer's publication status and records it
        /// (draft flag, status, check date).
        /// </summary>
        private void przyrostowaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var bledy = new List<string>();
            var oferty = this.OfertyDoAkcji();
            using (AllegroContext dc = new AllegroContext(this.ConnStrEmo))
            {
                foreach (var o in oferty)
                {
                    string odp = this.AllegroApi("GET", "sale/product-offers/" + o.au_Aukcja);
                    if (!Udane())
                    {
                        bledy.Add(o.au_Aukcja + ": " + SendHelperREST.LastResponseBody);
                        continue;
                    }

                    // A missing publication.status gives a null state, which ZapiszStan records as
                    // not a draft.
                    this.ZapiszStan(o, (string)JObject.Parse(odp).SelectToken("publication.status"), dc);
                }
            }

            this.Raport("Stan aukcji", bledy, oferty.Count);
        }

        /// <summary>
        /// Sprawdź stan Aukcji 2.0 (BATCH): the same, asking for up to 20 offers at a time from the
        /// seller's offer list (GET sale/offers?offer.id=…).
        /// </summary>
        private void przyrostowaBatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var bledy = new List<string>();
            var oferty = this.OfertyDoAkcji();
            using (AllegroContext dc = new AllegroContext(this.ConnStrEmo))
            {
                // Example: 45 offers make three requests, for offers 1–20, 21–40 and 41–45;
                // limit=20 matches the batch size.
                for (int i = 0; i < oferty.Count; i += 20)
                {
                    var paczka = oferty.Skip(i).Take(20).ToList();
                    string odp = this.AllegroApi("GET", "sale/offers?limit=20&" + string.Join("&", paczka.Select(o => "offer.id=" + o.au_Aukcja)));
                    if (!Udane())
                    {
                        // A failed batch adds one report line for all its offers, and the loop
                        // moves on to the next batch.
                        bledy.Add(SendHelperREST.LastResponseBody);
                        continue;
                    }

                    var stany = (JObject.Parse(odp)["offers"] as JArray ?? new JArray())
                        .ToDictionary(x => (string)x["id"], x => (string)x.SelectToken("publication.status"));
                    foreach (var o in paczka)
                    {
                        // Ids are compared as strings: the offer number's ToString against the id
                        // in the answer. An offer missing from the answer is reported and keeps
                        // its stored state.
                        if (stany.TryGetValue(o.au_Aukcja.ToString(), out string stan))
                            this.ZapiszStan(o, stan, dc);
                        else
                            bledy.Add(o.au_Aukcja + ": brak na liście ofert");
                    }
                }
            }

            this.Raport("Stan aukcji", bledy, oferty.Count);
        }

        private void ZapiszStan(AllegroViewModel o, string stan, AllegroContext dc)
        {
            // Only INACTIVE marks a draft; any other status, null included, clears the flag.
            bool szkic = stan == "INACTIVE";
            // The database is updated first, through setCheckAuction with the caller's context,
            // and the row follows.
            this.setCheckAuction(o.au_Aukcja.Value, o.ap_Wirtualny, szkic, stan, dc);
            o.au_State = stan;
            o.au_Szkic = szkic;
            o.au_CheckDate = DateTime.Now;
        }

        /// <summary>
        /// Sprawdź Aukcje: offers Allegro no longer has (404, asked twice) lose their mapping.
        /// </summary>
        private void sprawdźAukcjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var usuniete = new List<string>();
            var oferty = this.OfertyDoAkcji();
            using (AllegroContext dc = new AllegroContext(this.ConnStrEmo))
            {
                foreach (var o in oferty)
                {
                    // PotwierdzBrakOferty runs on a fresh object for each offer, which is then
                    // handed to sprzatnijMartwaOferte. Only offers for which that call returns
                    // true are listed.
                    long aukcja = o.au_Aukcja.Value;
                    var sz = new szablon();
                    sz.PotwierdzBrakOferty(this.IdUstawienia, aukcja, this.uAllegro);
                    if (this.sprzatnijMartwaOferte(sz, aukcja, o.ap_Wirtualny, dc, this.uAllegro, o))
                        usuniete.Add(aukcja + ": nie istnieje na Allegro, powiązanie usunięte");
                }
            }

            // Removed mappings are passed as the error list, so any removal shows a warning. The
            // count covers every offer checked.
            this.Raport("Sprawdzenie aukcji", usuniete, oferty.Count);
        }

        /// <summary>
        /// Produktyzacja: lists the offers that are not linked to a product of Allegro's catalogue.
        /// </summary>
        private void produktyzacjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var bez = new List<string>();
            var oferty = this.OfertyDoAkcji();
            foreach (var o in oferty)
            {
                string odp = this.AllegroApi("GET", "sale/product-offers/" + o.au_Aukcja);
                // Failed requests are listed with the response body. An offer is also listed when
                // productSet is absent or its first product has no id.
                if (!Udane())
                    bez.Add(o.au_Aukcja + ": " + SendHelperREST.LastResponseBody);
                else if (JObject.Parse(odp).SelectToken("productSet[0].product.id") == null)
                    bez.Add(o.au_Aukcja + " " + o.Symbol + ": bez produktu z katalogu Allegro");
            }

            this.Raport("Produktyzacja", bez, oferty.Count);
        }

        /// <summary>
        /// Wznów Aukcje: asks Allegro to activate the offers (offer publication command) and, when
        /// it accepts, clears their ended flag in the database.
        /// </summary>
        private void wznówAukcjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var bledy = new List<string>();
            var oferty = this.OfertyDoAkcji();
            // With no offers, nothing is sent and no report is shown.
            if (oferty.Count == 0)
                return;
            // One command carries all the offers, so Allegro gets a single request however many
            // rows are marked.
            var body = new JObject(
                new JProperty("offerCriteria", new JArray(new JObject(
                    new JProperty("offers", new JArray(oferty.Select(o => new JObject(new JProperty("id", o.au_Aukcja.ToString()))))),
                    new JProperty("type", "CONTAINS_OFFERS")))),
                new JProperty("publication", new JObject(new JProperty("action", "ACTIVATE"))));
            this.AllegroApi("PUT", "sale/offer-publication-commands/" + Guid.NewGuid(), body.ToString(Formatting.None));
            // The status covers the whole command. A refusal adds one error line and no offer's
            // database record is changed.
            if (!Udane())
            {
                bledy.Add(SendHelperREST.LastResponseBody);
            }
            else
            {
                // Every offer of the accepted command is updated through wznowAukcjeBaza, all
                // calls sharing one context.
                using (AllegroContext dc = new AllegroContext(this.ConnStrEmo))
                {
                    foreach (var o in oferty)
                        this.wznowAukcjeBaza(o.au_Aukcja.Value, o.ap_Wirtualny, dc);
                }
            }

            this.Raport("Wznowienie aukcji", bledy, oferty.Count);
        }
    }
}
