/*
 * Shows one shop's Allegro auctions that are paired with an ERP product, writes grid edits and row
 * removals straight back to the database, and can write auction numbers into an ERP product field.
 * Loading runs on bWLoad: DoWork fills lAukcjeData and ErrMsg, and RunWorkerCompleted, on the UI
 * thread, binds the list, stops the spinner and then may offer the number update. F5 reloads the
 * list. F8 sets isRemove, so the next DoWork deletes the loaded rows before showing the now empty
 * list. The key handler starts no new run while the worker is busy, so runs never overlap on these
 * shared fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using allegro_api.Models;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using lormeVan.Set;
using lormeVan.Set.Produkty;
using lormeVan.Set.Connection;
using Produkt = calbetro.SharedCode.webAPI.Product.Produkt;
using Cena = calbetro.SharedCode.webAPI.Product.Cena;
using Atrybut = calbetro.SharedCode.webAPI.Product.Atrybut;

namespace allegro_api.Formatki.Allegro
{
    public partial class a_zmapowane : RadForm
    {
        #region Zmienne

        /// <summary>
        /// Connection string for every AllegroContext this form creates, in both the worker and the
        /// grid handlers.
        /// </summary>
        string ConnStrEmo;
        private HelpProvider helpProvider;
        /// <summary>
        /// Set only after the F8 confirmation. DoWork clears it before deleting, so a later F5
        /// reload only loads.
        /// </summary>
        bool isRemove = false;
        public string UrlAPI { get; set; } = string.Empty;

        #endregion

        #region Właściwości

        public EventLogHelper evLog { get; set; }
        public int SklepId { get;set;}
        public string KolumnaNazwa { get; set; }
        public string KolumnaSymbol { get; set; }

        /// <summary>
        /// Empty means the last load succeeded. The worker sets it and RunWorkerCompleted reads it
        /// after the worker finishes.
        /// </summary>
        private string ErrMsg { get; set; }
        public string MagazynId { get; set; }

        public int IdProgramu { get; set; }
        public int IdUstawienia { get; set; }
        /// <summary>
        /// Settings that decide whether the auction number update is offered and which product
        /// field it writes. Null turns the offer off.
        /// </summary>
        public bralaVik.Rejestry.Helpers.Produkty uProdukty { get; set; }
        /// <summary>
        /// Replaced by each successful load. It is the grid's DataSource and the source for the
        /// auction number update.
        /// </summary>
        private List<allegro_aukcje> lAukcjeData { get; set; } = new List<allegro_aukcje>();

        public calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters AppConfig { get; set; }

        #endregion

        #region Konstruktor

        public a_zmapowane(string connStrEmo)
        {
            InitializeComponent();

            this.ConnStrEmo = connStrEmo;
        }

        #endregion

        #region Metody zdarzeń

        #region Metoda uruchamiana przy ładowaniu formatki

        /// <summary>
        /// Also serves as the F5/F8 reload. It starts the spinner over the table and then the
        /// worker, whose completion handler stops the spinner again.
        /// </summary>
        private void a_zmapowane_Load(object sender, EventArgs e)
        {
            this.radWaitingBar1.Text = "Proszę czekać ...";
            this.radWaitingBar1.AssociatedControl = this.tableLayoutPanel1;

            this.radWaitingBar1.StartWaiting();
            this.bWLoad.RunWorkerAsync();

            #region Inicjacja OnLine Help

            // A new HelpProvider is created on every call, including each reload.
            this.helpProvider = new HelpProvider();
            this.helpProvider.HelpNamespace = "help.chm";

            this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            this.helpProvider.SetHelpKeyword(this, "allegro_Aukcje_sparowane.htm");

            #endregion
        }

        #endregion

        #endregion

        #region Zdarzenia formatki

        #region Pobranie danych do formatki

        private void bWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared before each run, so an error from an earlier load is not shown again.
            this.ErrMsg = string.Empty;

            try
            {
                using (AllegroContext db = new AllegroContext(this.ConnStrEmo))
                {
                    // Loads this shop's auctions paired with an ERP product (au_Subiekt set). When
                    // removal was requested, this same list is what gets deleted, so the filters
                    // limit the delete to the current shop's paired auctions.
                    this.lAukcjeData = db.allegro_aukcje.Where(a => a.au_Sklep == this.SklepId && a.au_Subiekt != null)
                        .ToList();

                    // The flag is cleared before BulkDelete, so even a failed delete is not
                    // retried by the next F5.
                    if (this.isRemove)
                    {
                        this.isRemove = false;

                        db.BulkDelete(this.lAukcjeData, options => options.BatchSize = 100);

                        // Emptied so the grid and the title counts show 0 once the delete has
                        // succeeded.
                        this.lAukcjeData.Clear();
                    }
                }
            }
            catch (Exception Ex)
            {
                this.ErrMsg = string.Format("Nieudane ładowanie danych w formatce zmapowane. Opis: {0}",
                    Ex.Message);

                if (this.evLog != null)
                    this.evLog.WriteEntry(this.ErrMsg, EventType.Exception);
            }
        }

        #endregion

        private void bWLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the grid keeps its previous DataSource and title.
            if (this.ErrMsg != string.Empty)
                MessageBox.Show(this.ErrMsg);
            else
            {
                this.dGVAukcje.DataSource = this.lAukcjeData;

                // A null au_Zakonczona counts as not ended. For example, 12 loaded rows with 3 set
                // to true give counts of 12 and 3.
                this.Text = string.Format("Aukcje sparowane [Ilość sparowanych aukcji: {0}] [Ilość zakończonych aukcji: {1}]", 
                    this.lAukcjeData.Count,
                    this.lAukcjeData.Where(x => x.au_Zakonczona.GetValueOrDefault()).Count());
            }

            this.radWaitingBar1.StopWaiting();

            // Runs after failed loads too, on whatever list was last kept.
            this.SprawdzAktualizacjeNumerowAukcji();
        }

        #endregion

        #region Zdarzenia tabeli dGVAukcje

        /// <summary>
        /// Handles both edits and removals of grid rows. Only the first item in NewItems is
        /// processed, and each call opens its own short-lived context.
        /// </summary>
        private void dGVAukcje_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    if (e.NewItems[0] is GridViewDataRowInfo rowInfo)
                    {
                        using (AllegroContext db = new AllegroContext(this.ConnStrEmo))
                        {
                            // A missing Id becomes 0, which the Remove branch treats as a row with
                            // no database record.
                            long Id = rowInfo.Cells["au_Id"].Value == null ? 0 : (((long)rowInfo.Cells["au_Id"].Value));

                            allegro_aukcje au = db.allegro_aukcje.Where(a => a.au_Id == Id).FirstOrDefault();

                            // A removed row is deleted from the database by Id. Any other change
                            // saves its VAT and ended flag.
                            if (e.Action == NotifyCollectionChangedAction.Remove)
                            {
                                if (Id > 0)
                                    db.SingleDelete(au);
                            }
                            else
                            {
                                au.au_VAT = rowInfo.Cells["au_VAT"].Value == null ? 0 : (((decimal)rowInfo.Cells["au_VAT"].Value));
                                // A null checkbox is stored as false, and this decides the end
                                // date below.
                                au.au_Zakonczona = rowInfo.Cells["au_Zakonczona"].Value == null ? false : (((bool)rowInfo.Cells["au_Zakonczona"].Value));

                                // Ticking stamps the current time as the end date in both the
                                // entity and the visible cell. Unticking clears both.
                                if (au.au_Zakonczona.Value)
                                {
                                    au.au_DataKoniec = DateTime.Now;
                                    rowInfo.Cells["au_DataKoniec"].Value = DateTime.Now;
                                }
                                else
                                {
                                    au.au_DataKoniec = null;
                                    rowInfo.Cells["au_DataKoniec"].Value = null;
                                }

                                db.SingleUpdate(au);
                            }
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // Failures in either branch are only logged. The user gets no message, and the
                    // grid keeps the edited value.
                    if (this.evLog != null)
                        this.evLog.WriteEntry("Błąd przy usuwaniu aukcji zmapowanych. Opis: " + Ex.Message, EventType.Exception);
                }
            }
        }

        /// <summary>
        /// Both keys are ignored while bWLoad is busy. RunWorkerAsync is only ever called when it
        /// is idle, and isRemove is never changed during a run.
        /// </summary>
        private void dGVAukcje_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && !this.bWLoad.IsBusy)
            {
                // Runs the whole load handler again: spinner, worker and help setup.
                this.a_zmapowane_Load(this, e);
            }
            else if (e.KeyCode == Keys.F8 && !this.bWLoad.IsBusy)
            {
                if (MessageBox.Show("Czy na pewno chcesz usunąć zmapowane aukcje?",
                    "Usuwanie aukcji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Read by the next DoWork run, which deletes this shop's loaded paired
                    // auctions instead of only showing them.
                    this.isRemove = true;

                    // This reload performs the delete in DoWork, then shows the emptied list.
                    this.a_zmapowane_Load(this, e);
                }
            }
        }
        #endregion

        #region Metody pomocnicze

        /// <summary>
        /// The update is offered only when the settings exist with tylkoNumerAukcji on and a field
        /// name set, IdProgramu is 7, the loaded list is not empty, and the user answers Yes.
        /// </summary>
        private void SprawdzAktualizacjeNumerowAukcji()
        {
            if (this.uProdukty == null || !this.uProdukty.tylkoNumerAukcji || string.IsNullOrEmpty(this.uProdukty.ProduktyPoleNumerAukcji))
                return;

            if (this.IdProgramu != 7)
                return;

            if (this.lAukcjeData == null || this.lAukcjeData.Count == 0)
                return;

            if (MessageBox.Show("Czy zaktualizować numery aukcji w polu własnym Nexo dla sparowanych aukcji?",
                    "Aktualizacja numeru aukcji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            this.AktualizujNumeryAukcji();
        }

        /// <summary>
        /// Runs synchronously from RunWorkerCompleted, so it works on the list just bound to the
        /// grid.
        /// </summary>
        private void AktualizujNumeryAukcji()
        {
            int Sukces = 0;
            int Bledy = 0;

            this.radWaitingBar1.Text = "Aktualizacja numerów aukcji w Nexo ...";
            this.radWaitingBar1.AssociatedControl = this.tableLayoutPanel1;

            this.radWaitingBar1.StartWaiting();

            // Per symbol, open auctions win over ended ones (a null flag counts as open), then the
            // highest au_Id wins. For example, symbol A with Ids 5 (ended), 7 and 9 (open) sends
            // 9. An ended auction is used only when all of its symbol's auctions are ended. Rows
            // with an empty symbol are skipped.
            try
            {
                // Uaktualniamy numer aukcji w polu własnym dla produktów, bez powtórzeń dla tego samego symbolu
                var listaUnikalnychAukcji = this.lAukcjeData
                    .Where(a => !string.IsNullOrEmpty(a.au_Symbol))
                    .GroupBy(a => a.au_Symbol)
                    .Select(g => g
                        .OrderBy(a => a.au_Zakonczona == true ? 1 : 0)
                        .ThenByDescending(a => a.au_Id)
                        .First()
                    )
                    .ToList();

                // The field used to look up the ERP product falls back to tw_Symbol when the shop
                // setting is empty.
                string produktSymbol = string.IsNullOrEmpty(this.uProdukty.SklepSymbolProduktu) ? "tw_Symbol" : this.uProdukty.SklepSymbolProduktu;

                // The using block disposes the connection on every exit, including the early
                // return below.
                using (iConnection conn = Fabryka.GetConn(this.IdProgramu))
                {
                    conn.Dane = new Wejcie()
                    {
                        AppConfig = this.AppConfig,
                        DefaultConfig = this.AppConfig,
                        IdUstawienia = this.IdUstawienia,
                        UrlAPI = this.UrlAPI
                    };

                    // If the connection fails, a warning is shown and the method returns. The
                    // finally block still stops the spinner, and no summary is shown.
                    if (conn.Open(null))
                    {
                        // The product handler reuses the open connection's Conn, Trans and UrlAPI
                        // instead of opening its own.
                        iProdukty produkty = Fabryka.GetProdukt(this.IdProgramu);
                        produkty.Conn = conn.Dane.Conn;
                        produkty.Trans = conn.Dane.Trans;
                        produkty.UrlAPI = conn.Dane.UrlAPI;

                        // EAN lookup is turned off, so products are found only through the chosen
                        // symbol field.
                        produkty.Konfiguracja = new Ustawienia
                        {
                            IdProgramu = this.IdProgramu,
                            IdUstawienia = this.IdUstawienia,
                            Typ = TypAktualizacji.AukcjaSparowanaAllegro,
                            PoleNumerAukcji = this.uProdukty.ProduktyPoleNumerAukcji,
                            poCzymSzukacProduktu = produktSymbol,
                            wyszukajproduktEAN = false
                        };

                        foreach (var aukcja in listaUnikalnychAukcji)
                        {
                            try
                            {
                                // The product carries only a symbol and an auction number, with
                                // empty prices and attributes. The AukcjaSparowanaAllegro type in
                                // the configuration tells Dodaj what kind of update this is.
                                Produkt p = new Produkt
                                {
                                    Symbol = aukcja.au_Symbol,
                                    NumerAukcji = aukcja.au_Aukcja.ToString(),
                                    Ceny = new Cena(),
                                    Atrybuty = new System.Collections.Generic.List<Atrybut>()
                                };

                                // A false result counts as an error without a log entry. An
                                // exception is counted and logged, and the loop goes on to the
                                // next symbol.
                                if (produkty.Dodaj(p))
                                    Sukces++;
                                else
                                    Bledy++;
                            }
                            catch (Exception AukExc)
                            {
                                Bledy++;

                                if (this.evLog != null)
                                    this.evLog.WriteEntry(string.Format("Błąd aktualizacji numeru aukcji dla symbolu {0}: {1}",
                                        aukcja.au_Symbol, AukExc.Message), EventType.Exception);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Nie udało się połączyć z ERP (WebAPI) w celu aktualizacji numerów aukcji.",
                            "Aktualizacja numeru aukcji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            catch (Exception Ex)
            {
                // After a general failure the summary below still appears, with the counts reached
                // so far.
                if (this.evLog != null)
                    this.evLog.WriteEntry("Błąd ogólny aktualizacji numerów aukcji: " + Ex.Message, EventType.Exception);

                MessageBox.Show("Błąd aktualizacji numerów aukcji: " + Ex.Message,
                    "Aktualizacja numeru aukcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.radWaitingBar1.StopWaiting();
            }

            // Shown after both success and a general exception, but not after the connection
            // failure, which returns earlier.
            MessageBox.Show(string.Format("Zaktualizowano numery aukcji.\nSukces: {0}, błędy: {1}.", Sukces, Bledy),
                "Aktualizacja numeru aukcji", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
