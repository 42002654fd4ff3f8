/*
 * These are helpers for a store-invoice form. A load worker's completion handler binds the loaded
 * orders to the grid. In background mode (wTle) it then starts the export worker at once.
 * Otherwise the user starts that worker with the export button and stops it with the stop button.
 * The static helpers read print templates, statuses and document maps from the wapro2sklep
 * database, build a document's remarks text, classify SKUs as services and check the queue flag of
 * an event. The handlers share the fields errMsg, xViewer, wTle, iloscZamowien and przerwij with
 * the rest of the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using wapro2sklep.Formatki.Wapro;
using System.Data.Entity.Infrastructure;
using System.IO;
using Newtonsoft.Json;
using bralaVik.Helpers.New;
using bralaVik.web;
using lormeVan.Set.Zamowienia;
using lormeVan.Set.Faktury;
using bralaVik.Helpers;
using Telerik.WinControls.UI;
using Microsoft.Win32.TaskScheduler;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class sklep_invoice : Telerik.WinControls.UI.RadForm
    {
        private void bWload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Runs on the UI thread after the load worker finishes, and an empty errMsg means the load
        /// succeeded. Both failure paths close the form: interactive mode shows a message box,
        /// while background mode only writes to the event log.
        /// </summary>
        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errMsg == string.Empty)
            {
                try
                {
                    dGVzam.DataSource = xViewer;
                    // Appends the order count to the current caption, so a caption "X" with 12
                    // orders becomes "X (12)".
                    this.Text = Text + string.Format(" ({0})", iloscZamowien);
                    if (wTle)
                    {
                        butPrzerwa.Enabled = true;
                        butExport.Enabled = false;

                        bWexport.ReportProgress(1, "Wysyłanie do programu ERP");
                        // Disabling the whole form blocks user input while the unattended export
                        // runs.
                        Enabled = false;
                        bWexport.RunWorkerAsync();
                    }
                    else
                    {
                        w_produkty.TimeAutoFilterDelay(dGVzam, 1000);
                    }
                }
                catch (Exception ex)
                {
                    butExport.Enabled = false;
                    this.Close();
                }
            }
            else
            {
                if (!wTle)
                {

                    MessageBox.Show(this, "Wystąpił problem z połączeniem:" + System.Environment.NewLine + errMsg, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    butExport.Enabled = false;
                    this.Close();
                }
                else
                {
                    // The error is logged only when an event log object is available.
                    if (evLog != null)
                        evLog.WriteEntry("Wystąpił problem z połączeniem:" + System.Environment.NewLine + errMsg, EventType.Error);

                    this.Close();
                }
            }

            // The waiting bar is stopped on every path, including after Close.
            radWaitingBar1.StopWaiting();
            radWaitingBar1.Visible = false;
        }

        private void butExport_Click(object sender, EventArgs e)
        {
            // Export starts only when at least one row has Import set and the export worker is
            // idle. A busy worker also leads to the "select at least one row" message.
            if (xViewer.Where(x => x.Import == true).Count() > 0 && !bWexport.IsBusy)
            {

                this.radWaitingBar1.AssociatedControl = this.panel;
                this.radWaitingBar1.StartWaiting();

                butPrzerwa.Enabled = true;
                butExport.Enabled = false;
                bWexport.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, "Wybierz co najmniej jeden wiersz", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void butPrzerwa_Click(object sender, EventArgs e)
        {
            // Both the przerwij flag and CancelAsync are set, so the worker can stop on either
            // check.
            przerwij = true;
            bWexport.CancelAsync();
        }

        /// <summary>
        /// Appends a timestamped message to a daily errors_yyyyMMdd.txt file under the common
        /// application data folder, creating the folders as needed. It first removes old .txt files
        /// there.
        /// </summary>
        private void Loguj(string tresc)
        {
            DateTime now = DateTime.Now;

            string dir_log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "WAPakWin", "logs", "wapro2sklep");
            if (!Directory.Exists(dir_log))
                Directory.CreateDirectory(dir_log);

            dir_log = Path.Combine(dir_log, "message");
            if (!Directory.Exists(dir_log))
                Directory.CreateDirectory(dir_log);

            DirectoryInfo d = new DirectoryInfo(dir_log);
            FileInfo[] Files = d.GetFiles("*.txt");

            // rDate keeps the current time-of-day while each file's creation date is cut to
            // midnight. At 14:00, a file made three days earlier passes the test (midnight ≤
            // 14:00) and is deleted, but one made two days earlier is kept.
            DateTime rDate = System.DateTime.Now.AddDays(-3);
            foreach (FileInfo f in Files.Where(x => x.CreationTime.Date <= rDate))
            {
                try
                {
                    // Delete failures, such as a locked file, are ignored so logging still goes
                    // ahead.
                    File.Delete(f.FullName);
                }
                catch { }
            }


            string filePath = string.Format(@"{0}\{1}.txt", dir_log, string.Format(@"errors_{0:yyyyMMdd}", now));



            File.AppendAllText(filePath, string.Format("{0:yyyy-MM-dd HH:mm:ss}{1}", now, Environment.NewLine));
            File.AppendAllText(filePath, string.Format("Komunikat: {0}{1}", tresc, Environment.NewLine));

            
        }

        #region functions

        /// <summary>
        /// Runs the stored procedure for the given setting id. Any failure returns an empty list,
        /// which callers cannot tell apart from having no templates.
        /// </summary>
        public static List<lormeVan.Set.Faktury.WzorzecWydruku> GetWzorceWydrukow(Int32 IdUstawienia)
        {
            List<WzorzecWydruku> wzorce = new List<WzorzecWydruku>();

            try
            {
                using (var context = new model.emow2s(Form1.GetConnStr("wapro2sklep", 10)))
                {
                    String sql = @"Exec emo_UstawieniaWzorceWydrukow_Get
                        @IdUstawienia";

                    wzorce = context.Database.SqlQuery<WzorzecWydruku>(sql, new SqlParameter("@IdUstawienia", IdUstawienia)).ToList();
                }
            }
                catch(Exception ex)
            {
                wzorce = new List<WzorzecWydruku>();
            }
            return wzorce;
        }

        /// <summary>
        /// Narrows the templates to those matching the payment form, falling back to the whole list
        /// when payment is 0 or nothing matches. For templates with payment ids 1 and 2, payment 2
        /// returns only the id-2 templates, while payment 3 returns all of them as the same list
        /// instance.
        /// </summary>
        public static List<lormeVan.Set.Faktury.WzorzecWydruku> GetWzorce(List<WzorzecWydruku> wzorce, int payment)
        {
            List<WzorzecWydruku> wz = wzorce;

            List<WzorzecWydruku> wzTemp = wz.Where(x => x.IdFormyPlatnosci == payment).ToList();

            if (payment != 0 && wzTemp.Count > 0)
            {
                wz = wzTemp;
            }

            return wz;
        }

        /// <summary>
        /// Returns the statusy rows for the given store id, or an empty list on any error.
        /// </summary>
        public static List<wapro2sklep.model.statusy> GetPrinter(int IdUstawienia)
        {
            Int32 _IdUstawienia = IdUstawienia;
            List<wapro2sklep.model.statusy> stat = new List<model.statusy>();
            try
            {
                using (var context = new model.emow2s(Form1.GetConnStr("wapro2sklep", 10)))
                {
                    stat = context.statusy.Where(x => x.st_Sklep == (Int32?)_IdUstawienia).ToList();
                }
            }
            catch (Exception ex)
            {
                stat = new List<model.statusy>();
            }
            return stat;
        }

        /// <summary>
        /// Returns document map rows that match both the store id and the type id, or an empty list
        /// on any error.
        /// </summary>
        public static List<wapro2sklep.model.documents_map> GetDocsMap(Int32 IdUstawienia, Int32 typeId)
        {
            Int32 _IdUstawienia = IdUstawienia;
            Int32 _typeId = typeId;
            List<wapro2sklep.model.documents_map> docs = new List<model.documents_map>();
            try
            {
                using (var context = new model.emow2s(Form1.GetConnStr("wapro2sklep", 10)))
                {
                    docs = context.documents_maps.Where(x => x.docm_Sklep == (Int32?)_IdUstawienia && x.docm_Type == (Int32?)_typeId).ToList();
                }
            }
            catch (Exception ex)
            {
                docs = new List<model.documents_map>();
            }
            return docs;
        }

        #region platnosci i uwagi
        public static int GetPaymentId(SqlConnection conn, SqlTransaction trans, int IdUstawienia, string payment, string currency, string delivery, int typeDok)
        {
            // Delegates to the payment mapping lookup with the source "sklep" on the caller's
            // connection and transaction.
            return ImportDokumentu.GetMapaPlatnosci(conn, trans, IdUstawienia, "sklep", payment, currency, delivery, typeDok);
        }

        /// <summary>
        /// Fills a remarks builder with labelled elements taken from the document. Stworz then
        /// turns them into the text and custom fields returned in Uwagi.
        /// </summary>
        public static Uwagi GetUwagi(dok dok, SqlConnection conn, SqlTransaction trans, int IdUstawienia, bool invoice, bool receipt, bool KontrahentFirmaImieNazwisko)
        {
            Uwagi u = new Uwagi() { PolaWlasne = new List<UwagiPolaWlasne>(), Tresc = String.Empty };

            lormeVan.Set.Zamowienia.Uwagi uwagi = new lormeVan.Set.Zamowienia.Uwagi(conn, trans, IdUstawienia, "sklep");

            if (dok.AdditionalFields != null && dok.AdditionalFields.Count > 0)
            {
                uwagi.AdditionalValues = dok.AdditionalFields;
            }

            // The recipient block is added only when there are exactly three addresses, and the
            // third one is used as the recipient.
            if (dok.Adresy.Count == 3)
            {
                String ulica = String.Empty;

                adres addr = (adres)dok.Adresy[2];

                // With street "S" and number "5", an empty Lokal gives "S 5" and Lokal "3" gives
                // "S 5/3". An empty number gives just "S", even when Lokal is set.
                if (addr.Lokal == string.Empty && addr.Numer != string.Empty)
                {
                    ulica = string.Format("{0} {1}", addr.Ulica, addr.Numer);
                }
                else if (addr.Lokal != string.Empty && addr.Numer != string.Empty)
                {
                    ulica = string.Format("{0} {1}/{2}", addr.Ulica, addr.Numer, addr.Lokal);
                }
                else
                {
                    ulica = addr.Ulica;
                }

                adres _adr = (adres)dok.Adresy[2];
                // Puts the name, street, postcode with city, country and NIP on separate lines.
                // First and last names follow the name only when F_NIP is non-empty and
                // KontrahentFirmaImieNazwisko is true.
                uwagi.DodajElement("Odbiorca:", string.Format("{5}{3}{0}{3}{1} {2}{3}{6}{3}{4}",
                                                ulica,
                                                addr.Kod, addr.Miasto, Environment.NewLine, addr.NIP, (dok.F_NIP != string.Empty & KontrahentFirmaImieNazwisko ? string.Format("{0} {1} {2}", _adr.Nazwa, _adr.Imie, _adr.Nazwisko) : _adr.Nazwa), addr.Kraj));
            }

            // Line-based remarks are used only when Dok_DostawaTekst is empty. Otherwise that text
            // is added under the price-comparison label and the lines are skipped.
            if (dok.Dok_DostawaTekst == String.Empty)
            {
                foreach (var item in dok.Linie)
                {
                    // The text is lowercased before the prefix is removed, so line remarks come
                    // out in lower case.
                    string uw = item.Nazwa.ToLower().Replace("uwagi:", string.Empty).Trim();
                    // On lines with Id 999999, text longer than 15 characters loses its first 15
                    // characters, so a 20-character text keeps its last 5. Shorter text is kept
                    // whole. Other lines that contain "uwagi:" go under "Uwagi 2:".
                    if (item.Id == 999999 && uw.Length > 15 && uw.Length > 0)
                    {
                        uwagi.DodajElement("Uwaga:", uw.Substring(15));
                    }
                    else if (item.Id == 999999 && uw.Length > 0)
                    {
                        uwagi.DodajElement("Uwaga:", uw);
                    }
                    else if (item.Nazwa.ToLower().Contains("uwagi:") && uw.Length > 0)
                    {
                        uwagi.DodajElement("Uwagi 2:", uw);
                    }
                }
            }
            else
            {
                uwagi.DodajElement("Porównanie do ceny producenta (sugerowana cena producenta)", dok.Dok_DostawaTekst);
            }
            uwagi.DodajElement("Uwaga (paczkomat, punkt odbioru)", dok.UwagaShipping);
            uwagi.DodajElement("mimetia_paymentsurcharge", dok.PlatnoscTekst);

            uwagi.DodajElement("mimetia_gpsr", dok.KGO);
            uwagi.DodajElement("mimetia_PackageNumber", dok.Dok_NumerPrzesylki);
            uwagi.DodajElement("Uwagi", dok.Uwaga);
            uwagi.DodajElement("uwagihandlowca", dok.UwagaHandlowiec);

            uwagi.DodajElement("Telefon", dok.F_Telefon);
            uwagi.DodajElement("Źródło zamówienia", dok.Dok_Dokument);
            uwagi.DodajElement("Dok_Zaplacono", dok.Dok_Zaplacono.ToString());
            uwagi.DodajElement("Identyfikator", dok.Dok_Paczkomat);
            uwagi.DodajElement("E-mail klienta", dok.F_Mail);
            uwagi.DodajElement("Płatność:", dok.PlatnoscStatus);
            uwagi.DodajElement("Allegro login: ", dok.Allegro_nick);
            uwagi.DodajElement("Punkt odbioru", dok.Dok_PunktOdbioru);
            uwagi.DodajElement("Ilość paczek", dok.Dok_IloscPaczek.ToString());
            uwagi.DodajElement("Numer transakcji", dok.NumerTransakcji);
            uwagi.DodajElement("Transakcja płatnicza", dok.PlatnoscTransakcja);
            uwagi.DodajElement("Zrodlo zamowienia", dok.ZrodloDokumentu);
            uwagi.DodajElement("NIP", dok.F_NIP);
            uwagi.DodajElement("Koszty dostawy", dok.KosztyDostawy.ToString());
            uwagi.DodajElement("Data transakcji", dok.DataTransakcji.ToString());

            // NumerReplace, when present, replaces Numer as the source order number and uses a
            // different key.
            if (!String.IsNullOrEmpty(dok.NumerReplace))
            {
                uwagi.DodajElement("NrZamawianiaZrodlowyKredyt", dok.NumerReplace);
            }
            else
            {
                uwagi.DodajElement("nr_zamawiania_zrodlowy", dok.Numer);
            }

            // The GUID takes precedence, and the shop order id is added only when no GUID is set.
            if (!String.IsNullOrEmpty(dok.GUID))
            {
                uwagi.DodajElement("GUID", dok.GUID);
            }
            else
            {
                uwagi.DodajElement("Id zamówienia sklepowego ze sklepu", dok.Id.ToString());
            }

            uwagi.DodajElement("PoleDodatkowe1", dok.PoleDodatkowe1);
            uwagi.DodajElement("PoleDodatkowe2", dok.PoleDodatkowe2);

            // The builder's text and its custom fields are both taken only after every element has
            // been added.
            u.Tresc = uwagi.Stworz(IdUstawienia, false, receipt, invoice);
            u.PolaWlasne = uwagi.UwagiPoleWlasne;

            return u;
        }

        #endregion
        #endregion

        #region usluga
        /// <summary>
        /// Compares the lowercased SKU exactly against five codes, so "GG" counts as a service but
        /// "gg1" does not. A null SKU throws at ToLower.
        /// </summary>
        public static bool CzyUsluga(string sku)
        {
            bool usl = false;
            string t = sku.ToLower();
            switch (t)
            {
                case "gg": usl = true; break;
                case "sg": usl = true; break;
                case "ss": usl = true; break;
                case "ug": usl = true; break;
                case "usluga": usl = true; break;
                default: usl = false; break;
            }
            return usl;
        }
        #endregion

        #region Events
        /// <summary>
        /// Returns the RemoveQueue flag of the event with this id. It returns false when no such
        /// event exists or when the lookup throws.
        /// </summary>
        public static bool CheckEvent(Int32 EventId)
        {
            try
            {
                Event x = ImportDokumentu.Events.Where(e => e.EventId == EventId).FirstOrDefault();

                if (x != null)
                {
                    return x.RemoveQueue;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
