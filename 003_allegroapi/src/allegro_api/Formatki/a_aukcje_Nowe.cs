/*
 * Loads product and offer rows into the dGProdukty grid through the bWload worker, exports them
 * through bWexport, and persists offer-number edits made in the grid to the allegro_aukcje table
 * through AllegroContext opened on ConnStrEmo. The constructor takes the connection data and wires
 * cell validation; Load starts the load worker; Eksportuj and Przerwij start and cancel work;
 * closing is refused while any of three workers is busy. Offer-level helpers mark a mapping ended,
 * resumed or checked, or delete it when Allegro confirms the offer is gone. Every database query
 * filters by IdUstawienia as au_Sklep, so that property must be set before rows are edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using allegro_api.obiekty.Allegro;
using Telerik.WinControls.UI;
using System.Data.Entity;
using System.Data.Common;
using allegro_api.Models;
using Telerik.WinControls;
using lormeVan.Get.Produkty;
using ixraLio.Eksport.Shops.Definitions.AllegroREST.ImpliedWarranties;
using ixraLio.Eksport.Shops.Definitions.AllegroREST.Warranties;

namespace allegro_api.Formatki
{
    public partial class a_aukcje_nowe : Telerik.WinControls.UI.RadForm
    {
        #region Zmienne lokalne

        /// <summary>
        /// Set by butExport_Click just before the export worker starts: the grid's filtered view
        /// when at least one filter descriptor exists, otherwise null.
        /// </summary>
        private GridDataView dataView;
        public string UrlAPI { get; set; } = string.Empty;
        public List<string> SKUs = new List<string>();
        public bool OnlyDifference { get; set; }
        public int IdProgramu { get; set; }
        /// <summary>
        /// Used as au_Sklep in every allegro_aukcje lookup, update, delete and insert in this form,
        /// so offers of other shops sharing the same virtual id are never touched.
        /// </summary>
        public int IdUstawienia { get; set; }
        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }
        public bralaVik.Rejestry.Helpers.Produkty uProdukty { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFtp { get; set; }
        public bralaVik.Rejestry.Helpers.SMTP uSMTP { get; set; }
        public List<lormeVan.Get.Produkty.AllegroViewModel> Auctions { get; set; } = new List<lormeVan.Get.Produkty.AllegroViewModel>();
        public List<lormeVan.Get.Produkty.SetViewModel> Sets { get; set; } = new List<lormeVan.Get.Produkty.SetViewModel>();
        private int currentId;
        private int currentSubiekt;
        private int currentWirtualny;
        public lormeVan.Get.Produkty.Properties Wlasciwosci { get; set; }
        private lormeVan.Get.Produkty.AllegroViewModel CurrentRecord;
        public bralaVik.Helpers.New.EventLogHelper evLog;
        private long numerDoSprawdzenia;
        public long WybranaAukcja { get; set; }
        private bool checkWszystkieAukcje = false;
        public string ApplicationStartupPath { get; set; }
        private List<allegro_supplier> lSupplier = new List<allegro_supplier>();
        private List<allegro_api.Models.AllegroKategorieViewModel> lCategories = new List<allegro_api.Models.AllegroKategorieViewModel>();
        public List<ixraLio.Data.ELRALIN.allegro_cenniki> ListaCenniki = new List<ixraLio.Data.ELRALIN.allegro_cenniki>();
        public List<ixraLio.Data.ELRALIN.allegro_szablony> ListaSzablony = new List<ixraLio.Data.ELRALIN.allegro_szablony>();
        private List<State2> lPriceTier = new List<State2>(); //Lista cennikow ... z allegro aby bylo 1:1
        private List<State2> lPriceTierNow = new List<State2>(); //Lista pozyskana z definicji cennikow.
        public List<ProductPrices> lProductPrices = new List<ProductPrices>(); //Lista cen dla poszczegolnych produktow
        private List<GroupExpand> groupExpands = new List<GroupExpand>();
        private RadTreeNode katTreeNode = new RadTreeNode();
        private List<RapProdukt> showRaport = new List<RapProdukt>();
        private Action TypeAction = Action.Zaznacz;
        private string columnChange = string.Empty;
        private int currentRowIndex;
        private int ileProduktow;
        public bool wTle;

        private readonly string ConnStr;
        /// <summary>
        /// Connection string passed to AllegroContext when an offer number edited in the grid is
        /// saved.
        /// </summary>
        private readonly string ConnStrEmo;
        private readonly string EmoBaza;
        private readonly string ErpBaza;

        private readonly string AppName;
        private HelpProvider helpProvider;
        private readonly calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters AppConfig;

        public int ImgSize { get; set; }

        private List<ixraLio.Eksport.Shops.Definitions.AllegroREST.Warranties.Warranty> ListaGwarancji { get; set; }

        private List<ixraLio.Eksport.Shops.Definitions.AllegroREST.ImpliedWarranties.ImpliedWarranty> ListaWarunkowReklamacji { get; set; }
        private List<ixraLio.Eksport.Shops.Definitions.AllegroREST.ReturnPolicies.ReturnPolicy> ListaWarunkowZwrotow { get; set; }
        private readonly StringComparer comparer = StringComparer.OrdinalIgnoreCase;
        public string FirmaId { get; set; }
        public string MagazynId { get; set; }
        public bool CzyKatAsortymentowa { get; set; }
        public int TrybPracy { get; set; }
        public bool WithoutPrice { get; set; }
        public bool WithoutQty { get; set; }
        /// <summary>Wznawianie: the ended offers are loaded, to be resumed with "Wznów Aukcje".</summary>
        public bool Wznawianie { get; set; }

        private List<allegro_category> xKategorie = new List<allegro_category>();
        public List<NewParameters> lNewParameters = new List<NewParameters>();
        #endregion
        /// <summary>
        /// Konstruktor
        /// </summary>
        public a_aukcje_nowe(calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters appConfig, string connStr, string connStrEmo, string EmoBaza, string ErpBaza, string AppName)
        {
            // The Polish culture is set on the UI thread before the controls are built, so grid
            // numbers and dates are parsed and formatted with Polish rules, e.g. a decimal shown
            // as 12,50.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pl-PL");
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");

            this.WybranaAukcja = 0;

            // Must run first: dGProdukty and the menu items are created here, and the event
            // subscription and column lookups below would hit null fields otherwise.
            this.InitializeComponent();
            // The offer number typed into the grid is written to the database when the cell is validated.
            this.dGProdukty.CellValidating += this.dGProdukty_CellValidating;
            this.ConnStr = connStr;
            this.ConnStrEmo = connStrEmo;
            this.EmoBaza = EmoBaza;
            this.ErpBaza = ErpBaza;
            this.AppName = AppName;
            this.AppConfig = appConfig;

            this.porownajCenyToolStripMenuItem.Visible = false;

            // Comparison column names; the null check lets the loop skip any name the grid has no
            // column for.
            string[] @params = new string[] { "ap_Compare", "ap_MyPriceisBest", "ap_ComparedPromotedItems", "ap_CompareDelivery", "ap_BestOffer", "ap_BestOfferDelivery", "ap_BestOfferID" };

            foreach (var p in @params)
            {
                if (this.dGProdukty.Columns[p] != null)
                {
                    this.dGProdukty.Columns[p].IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Shows the waiting bar over the grid panel and starts the load worker, then sets up F1
        /// help; the work itself runs off the UI thread.
        /// </summary>
        private void a_aukcje_nowe_Load(object sender, EventArgs e)
        {
            this.Text = "Wystaw aukcje";
            this.radWaitingBar1.Text = "Trwa ładowanie danych...";
            this.radWaitingBar1.AssociatedControl = this.panel;
            this.radWaitingBar1.StartWaiting();
            // The resume menu item is both shown and enabled only when the form was opened with
            // Wznawianie set.
            this.wznówAukcjeToolStripMenuItem.Visible = this.wznówAukcjeToolStripMenuItem.Enabled = this.Wznawianie;

            // The 1500 ms filter delay reaches only the columns that exist at this moment.
            TimeAutoFilterDelay(this.dGProdukty, 1500);
            this.bWload.RunWorkerAsync();

            // F1 on the form opens the named topic from help.chm.
            this.helpProvider = new HelpProvider();
            { this.helpProvider.HelpNamespace = "help.chm"; }

            // Set the help navigator type.
            this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            // Set the help keyword for form.
            this.helpProvider.SetHelpKeyword(this, "allegro_cenniki.htm");
        }

        /// <summary>
        /// Filter with delay at grid
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="delay"></param> // 1000 - 1 sec
        public static void TimeAutoFilterDelay(RadGridView grid, int delay)
        {
            // With a null grid or no columns the method does nothing.
            if (grid != null && grid.Columns != null && grid.Columns.Count > 0)
            {
                foreach (var column in grid.Columns)
                {
                    column.AutoFilterDelay = delay;
                }
            }
        }


        /// <summary>
        /// Refuses to close while any worker runs: each busy worker is asked to cancel and the
        /// close is cancelled, so the user has to close again once the work stops.
        /// </summary>
        private void a_aukcje_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((this.bWload != null && this.bWload.IsBusy)
                || (this.bwZaznacz != null && this.bwZaznacz.IsBusy)
                || (this.bWexport != null && this.bWexport.IsBusy))
            {
                if (this.bWload.IsBusy)
                {
                    // CancelAsync only raises CancellationPending; the worker stops only when its
                    // DoWork checks that flag.
                    this.bWload.CancelAsync();
                }

                if (this.bwZaznacz.IsBusy)
                {
                    this.bwZaznacz.CancelAsync();
                }

                if (this.bWexport.IsBusy)
                {
                    this.bWexport.CancelAsync();
                }

                // Keeps the form open; without this the form would be disposed under running
                // workers.
                e.Cancel = true;

                MessageBox.Show(this, "Proszę o chwilę cierpliwości. Program pracuje w tle.",
                    "Proszę o chwilkę ...",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// Remembers the filtered view, then starts the export in the background, disabling
        /// Eksportuj and enabling Przerwij while it runs.
        /// </summary>
        private void butExport_Click(object sender, EventArgs e)
        {
            if (this.dGProdukty.FilterDescriptors.Count > 0) //exist filter
            {
                dataView = this.dGProdukty.MasterTemplate.DataView as GridDataView;
            }
            else dataView = null;


            // RunWorkerAsync on a busy worker throws InvalidOperationException, so a second click
            // only shows a message.
            if (!bWexport.IsBusy)
            {
                this.radWaitingBar1.Text = "Trwa eksport danych...";
                this.radWaitingBar1.AssociatedControl = this.panel;
                this.radWaitingBar1.StartWaiting();
                butExport.Enabled = false;
                butPrzerwij.Enabled = true;
                bWexport.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, "Wątek jest już uruchomiony.", "Eksport działa", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Requests cancellation of loading and export only; bwZaznacz is not cancelled from here.
        /// </summary>
        private void butPrzerwij_Click(object sender, EventArgs e)
        {
            if (bWload.IsBusy) { bWload.CancelAsync(); }
            if (bWexport.IsBusy) { bWexport.CancelAsync(); }
        }


        /// <summary>
        /// Handles edits of the Aukcja column in data rows only (header and new rows have negative
        /// indexes); after confirmation the change is written to allegro_aukcje before the grid
        /// accepts it.
        /// </summary>
        private void dGProdukty_CellValidating(object sender, CellValidatingEventArgs e)
        {
            // check if edited cell is of our interest

            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                try
                {
                    int wirtualny = 0;
                    long? _nrAukcjiStary = 0;

                    // "Aukcja" is the column Name; its bound field is au_Aukcja.
                    if (e.Column.Name == "Aukcja")
                    {
                        if (e.Value != e.OldValue)
                        {
                            // Answering No cancels validation, so the cell goes back to its old
                            // value.
                            if (MessageBox.Show(this, "Czy na pewno chcesz zmienić aukcję dla tego przedmiotu?", "Zmiana numeru aukcji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {

                                using (AllegroContext dc = new AllegroContext(ConnStrEmo))
                                {
                                    // These casts throw if the row holds null or a different type.
                                    // The exception is caught below, logged and shown, and the
                                    // edit is cancelled.
                                    int symbol = (int)e.Row.Cells["ap_Subiekt"].Value;
                                    wirtualny = (int)e.Row.Cells["ap_Wirtualny"].Value;

                                    var _nrAukcji = (long?)e.Value;
                                    _nrAukcjiStary = (long)e.OldValue;

                                    // Cases: old 5 and new 7 renumbers or inserts; old 5 and new 0
                                    // or empty ends offer 5; new empty with old 0 ends offer 0;
                                    // old 0 and new 7 only shows an error, with no database change
                                    // and the edit left in the cell.
                                    if (_nrAukcjiStary > 0 || _nrAukcji == null)
                                    {
                                        if (_nrAukcji != null)
                                        {
                                            if (_nrAukcji > 0)
                                            {
                                                // Finds the mapping of the old number for this shop
                                                // and virtual product; none found means a new
                                                // mapping is inserted instead.
                                                var allegroAukcje = dc.allegro_aukcje.Where(a => a.au_Sklep == IdUstawienia && a.au_Wirtualny == wirtualny && a.au_Aukcja == _nrAukcjiStary).FirstOrDefault();
                                                if (allegroAukcje != null)
                                                {
                                                    allegroAukcje.au_Aukcja = (long)_nrAukcji;

                                                    // No SaveChanges follows; the single-entity update
                                                    // and insert calls are what persist the change.
                                                    dc.SingleUpdate(allegroAukcje);
                                                }
                                                else
                                                {
                                                    // New mapping starts with quantity 0, not ended,
                                                    // with unit, symbol and VAT read from the row's jm,
                                                    // Symbol and VAT cells; a null in those cells throws
                                                    // and is handled by the catch below.
                                                    allegro_aukcje data = new allegro_aukcje
                                                    {
                                                        au_Ilosc = 0,
                                                        au_DataKoniec = null,
                                                        au_AktCena = null,
                                                        au_AktData = null,
                                                        au_AktIlosc = null,
                                                        au_Aukcja = (long)_nrAukcji,
                                                        au_Cena = null,
                                                        au_JMs = e.Row.Cells["jm"].Value.ToString(),
                                                        au_Koszt = 0,
                                                        au_Nazwa = null,
                                                        au_Sklep = IdUstawienia,
                                                        au_Subiekt = symbol,
                                                        au_Symbol = e.Row.Cells["Symbol"].Value.ToString(),
                                                        au_VAT = (decimal)e.Row.Cells["VAT"].Value,
                                                        au_Wirtualny = wirtualny,
                                                        au_Zakonczona = false
                                                    };

                                                    dc.SingleInsert(data);
                                                }
                                            }
                                            else
                                            {
                                                // A zero or negative new number means the old offer
                                                // is marked ended rather than renumbered.
                                                zakonczAukcjeBaza((long)_nrAukcjiStary, wirtualny, dc);
                                            }
                                        }
                                        else
                                        {
                                            // Clearing the cell also ends the old offer.
                                            zakonczAukcjeBaza((long)_nrAukcjiStary, wirtualny, dc);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, "Numer aukcji musi być liczbą!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged when a log is set, the edit is cancelled and the
                    // message is shown.
                    if (this.evLog != null) this.evLog.WriteEntry("Aktualizacja aukcji allegro przy wystawianiu aukcji. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                    e.Cancel = true;
                    MessageBox.Show(this, "Nie udało się zmienić numeru aukcji. Opis: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }



        /// <summary>
        /// With isNotExists the matching mapping rows are deleted; otherwise they are marked ended
        /// with the current time and an updated quantity of 0. Both run as single set-based
        /// statements without loading entities. Errors are only logged, so callers cannot tell
        /// whether rows changed, and a match of zero rows is silent.
        /// </summary>
        private void zakonczAukcjeBaza(long _aukcja, int _wirtualny, AllegroContext dc, bool isNotExists = false)
        {
            try
            {
                if (isNotExists)
                {
                    dc.allegro_aukcje.Where(
                        a => a.au_Aukcja == _aukcja
                        && a.au_Sklep == this.IdUstawienia
                        && a.au_Wirtualny == _wirtualny
                        ).DeleteFromQuery();
                }
                else
                {
                    dc.allegro_aukcje.Where(
                    a => a.au_Aukcja == _aukcja
                    && a.au_Sklep == this.IdUstawienia
                    && a.au_Wirtualny == _wirtualny
                    ).UpdateFromQuery(a => new allegro_aukcje { au_Zakonczona = true, au_DataKoniec = DateTime.Now, au_AktIlosc = 0, au_AktData = DateTime.Now });
                }
            }
            catch (Exception e)
            {
                if (this.evLog != null) this.evLog.WriteEntry(string.Format("Błąd podczas kończenia aukcji w bazie. Opis: {0}", e.Message), _aukcja.ToString(), bralaVik.Helpers.New.EventType.Error);
            }
        }

        //offer mapped in db but missing on Allegro
        private bool sprzatnijMartwaOferte(szablon _aukcje, long _aukcja, int _wirtualny, AllegroContext dc, bralaVik.Rejestry.Helpers.Allegro uAllegro, lormeVan.Get.Produkty.AllegroViewModel drv)
        {
            // Returns true only when the offer is flagged as not existing, its number is positive
            // and PotwierdzBrakOferty confirms the absence; then the mapping row is deleted and
            // the in-memory row loses its offer data. Any other case, or an exception, returns
            // false and leaves everything as it was.
            try
            {
                if (!_aukcje.NotExists || _aukcja <= 0)
                {
                    return false;
                }

                //double-check that offer is gone before removing DB mapping
                if (!_aukcje.PotwierdzBrakOferty(this.IdUstawienia, _aukcja, uAllegro))
                {
                    return false;

                }
                //remove mapping so that no update is sent for non-existent offer
                zakonczAukcjeBaza(_aukcja, _wirtualny, dc, true);

                //clear product in memory
                drv.au_Aukcja = null;
                // Clears every offer-state field of the view model so the row no longer shows a
                // link to the deleted offer.
                drv.au_AktCena = null;
                drv.au_AktData = null;
                drv.au_AktIlosc = null;
                drv.au_CheckDate = null;
                drv.au_State = string.Empty;
                drv.au_Szkic = false;
                drv.au_WysylkaWCiagu = null;

                // Written as a warning, not an error, because removing the mapping is the intended
                // result.
                if (this.evLog != null)
                    this.evLog.WriteEntry($"Oferta {_aukcja} nie istnieje na Allegro (404). Powiązanie produktu z ofertą zostało usunięte.",
                                          _aukcja.ToString(), bralaVik.Helpers.New.EventType.Warning);
                return true;
            }
            catch (Exception e)
            {
                if (this.evLog != null)
                    this.evLog.WriteEntry($"Błąd podczas usuwania powiązania nieistniejącej oferty {_aukcja}. Opis: {e.Message}",
                                          _aukcja.ToString(), bralaVik.Helpers.New.EventType.Error);
                return false;
            }
        }


        /// <summary>
        /// Stores the draft flag, status text and current check time on each mapping row of this
        /// offer, shop and virtual product; failures are only logged.
        /// </summary>
        private void setCheckAuction(long _aukcja, int _wirtualny, bool _szkic, string _status, AllegroContext dc)
        {
            try
            {
                dc.allegro_aukcje.Where(
                        a => a.au_Aukcja == _aukcja
                        && a.au_Sklep == this.IdUstawienia
                        && a.au_Wirtualny == _wirtualny
                        ).UpdateFromQuery(x => new allegro_aukcje { au_Szkic = _szkic, au_CheckDate = DateTime.Now, au_State = _status });


            }
            catch (Exception e)
            {
                if (this.evLog != null) this.evLog.WriteEntry(string.Format("Błąd podczas sprawdzania aukcji w bazie. Opis: {0}", e.Message), _aukcja.ToString(), bralaVik.Helpers.New.EventType.Error);
            }
        }

        /// <summary>
        /// Reverses the ended state by clearing au_Zakonczona and au_DataKoniec; au_AktIlosc and
        /// au_AktData set when ending are left unchanged. Failures are only logged.
        /// </summary>
        private void wznowAukcjeBaza(long _aukcja, int _wirtualny, AllegroContext dc)
        {
            try
            {
                dc.allegro_aukcje.Where(
                        a => a.au_Aukcja == _aukcja
                        && a.au_Sklep == this.IdUstawienia
                        && a.au_Wirtualny == _wirtualny
                        ).UpdateFromQuery(a => new allegro_aukcje { au_Zakonczona = false, au_DataKoniec = null });
            }
            catch (Exception e)
            {
                if (this.evLog != null) this.evLog.WriteEntry(string.Format("Błąd podczas kończenia aukcji w bazie. Opis: {0}", e.Message), _aukcja.ToString(), bralaVik.Helpers.New.EventType.Error);
            }
        }
    }
}
