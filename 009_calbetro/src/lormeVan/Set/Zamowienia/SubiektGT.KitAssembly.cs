/*
 * Queues kit assembly for order lines, but only for kits that are active in Subiekt GT, have no
 * stock at or below zero in the configured warehouse, and whose every component has enough
 * available stock. MontazKompletow does the Sfera work on a dedicated STA thread and blocks until
 * it ends. For each accepted kit it adds one TowarDoRW per component to the shared TowaryDoRW
 * queue and one TowarDoPW for the kit to TowaryDoPW. Lines that are skipped only produce event-log
 * warnings. The method also reads the shared SQL connection Conn under its transaction Trans, so
 * both must be ready before the call.
 */
using InsERT;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using lormeVan.Model.ERP.Dokumenty;
using System.Threading.Tasks;
using bralaVik;
using calbetro.Connection;
using calbetro.Connection.Helpers;
using lormeVan.Set.Connection;
using lormeVan.Set.Faktury;
using bralaVik.ERP.Dokumenty;
using lormeVan.Model.ERP;
using bralaVik.Helpers.New;
using bralaVik.Helpers;
using System.Threading;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Net.Http;
using InsERT.Mox;
using System.Data.SqlTypes;
using lormeVan.Set.Zamowienia;
using System.Windows.Forms;
using System.Collections.Concurrent;
using Message = bralaVik.Helpers.Message;

namespace lormeVan.Set.Zamowienia
{
    public partial class SubiektGT : IZamowienia, IDisposable
    {
        /// <summary>
        /// Montaż kompletów
        /// </summary>
        [STAThread]
        private Message MontazKompletow(List<Linia> linie, lormeVan.Set.Zamowienia.Opcje.Linia Ustawienia, long dokumentSklepId, string guid)
        {
            // When the option is off, the method returns an OK message at once and queues nothing.
            if (Ustawienia.MontazKompletow)
            {
                // The connection check runs before any thread is created, so a missing connection
                // fails fast with Result false.
                if (!ConnectionInfo.Przekazano)
                {
                    return new Message()
                    {
                        Msg = "Nie przekazano danych do połączenia",
                        Result = false
                    };
                }
                // The worker thread passes its Message back through this source. The thread always
                // calls SetResult, because its body catches every exception.
                var tcs = new TaskCompletionSource<Message>();
                Thread thread = new Thread(() =>
                {
                    var msg = new Message()
                    {
                        Msg = "OK",
                        Result = true,
                        Id = 0,
                        StackTrace = string.Empty
                    };
                    // Declared outside the try so that the catch block can release the COM object
                    // if it was created before the failure.
                    InsERT.Subiekt subiektGT = null;
                    try
                    {
                        // A null result means Sfera could not connect, and it ends the run with
                        // "Brak połączenie" and no lines processed.
                        subiektGT = SetConnection();
                        if (subiektGT != null)
                        {
                            foreach (var linia in linie)
                            {
                                bool towarZIndeksowymSymbolem = false;
                                string symbol = string.Empty;
                                // Resolves the line to a Subiekt GT product id. A value of zero or
                                // below means no product was found.
                                int towarId = SzukajSymbolu(1, linia, Ustawienia, out towarZIndeksowymSymbolem, out symbol);
                                int typTowaru = 0;
                                // Reads the product type from the shop's own table, using the
                                // shared connection and transaction. The query also runs for
                                // unresolved ids, and then simply finds nothing.
                                using (SqlCommand cmd = new SqlCommand(@"SELECT [pro_Typ] FROM [emos2s].[dbo].[produkty] WHERE [pro_ProduktId] = @produktId AND [pro_Sklep] = @sklep", Conn, Trans))
                                {
                                    cmd.Parameters.AddWithValue("@produktId", towarId);
                                    cmd.Parameters.AddWithValue("@sklep", Ustawienia.IdUstawienia);
                                    SqlDataReader r = cmd.ExecuteReader();
                                    // If no row matches, typTowaru stays 0. If several rows match,
                                    // the last one read wins.
                                    while (r.Read())
                                    {
                                        typTowaru = r.GetInt32(0);
                                    }
                                    r.Close();
                                }
                                // An unresolved product and a type that does not fit the
                                // configuration option are both logged only when ErrorLogCmd is
                                // set.
                                if (towarId <= 0)
                                {
                                    if (Ustawienia.evLog != null && Ustawienia.ErrorLogCmd)
                                        Ustawienia.evLog.WriteEntry($"Montaż kompletów: pominięto linię {linia.Symbol} ({linia.Nazwa}) - nie znaleziono towaru w GT."
                                            , bralaVik.Helpers.New.EventType.Warning);
                                }
                                else if (Ustawienia.MontazKompletowPodKonfig && typTowaru != 1)
                                {
                                    if (Ustawienia.evLog != null && Ustawienia.ErrorLogCmd)
                                        Ustawienia.evLog.WriteEntry($"Montaż kompletów: pominięto {linia.Symbol} - pro_Typ={typTowaru}, wymagany 1 (opcja pod konfigurację).",
                                            bralaVik.Helpers.New.EventType.Warning);
                                }
                                // This repeats the two skip tests above in positive form, so only
                                // resolved products pass. With MontazKompletowPodKonfig on, they
                                // must also have pro_Typ 1.
                                if (towarId > 0 && (!Ustawienia.MontazKompletowPodKonfig || typTowaru == 1))
                                {
                                    InsERT.Towar towar = subiektGT.Towary.Wczytaj(towarId);
                                    // Stock of the kit itself in the configured warehouse.
                                    // Assembly is only considered when this is zero or negative.
                                    decimal stan =
                                        GetQty(towar.Identyfikator,
                                            Ustawienia.Magazyn);
                                    // Rodzaj 8 is the value the log text below calls a kit
                                    // ("komplet").
                                    if ((towar.Rodzaj == 8) && towar.Aktywny && (stan <= 0))
                                    {
                                        bool wystarczajaceStany = true;
                                        List<TowarDoRW> towaryDoRW = new List<TowarDoRW>();
                                        // Sfera collections are indexed from 1 to Liczba
                                        // inclusive.
                                        for (int i = 1; i <= towar.Skladniki.Liczba; i++)
                                        {
                                            InsERT.TwSkladnik skladnik = towar.Skladniki.Wczytaj(i);
                                            // The required component quantity scales with the
                                            // ordered quantity. For example, 2 per kit times 3
                                            // ordered gives 6.
                                            TowarDoRW towarDoRW = new TowarDoRW()
                                            {
                                                Ilosc = (skladnik.Ilosc * linia.Ilosc),
                                                Towar = (long)skladnik.TowarId,
                                                Komplet = (long)towar.Identyfikator,
                                                SklepId = dokumentSklepId,
                                                Guid = guid
                                            };
                                            // Available stock of the component, read through the
                                            // same connection and transaction.
                                            decimal dostepne = CheckStan(skladnik.TowarId, Ustawienia.Magazyn, Conn, Trans);
                                            // Adds what the shared TowaryDoRW queue already holds
                                            // for this component, so that earlier kits consume the
                                            // stock first. Components gathered in the local list
                                            // for the current kit are not counted here.
                                            decimal juzZarezerwowane = TowaryDoRW.Where(a => a.Towar == skladnik.TowarId).Sum(a => a.Ilosc);
                                            InsERT.Towar towar2 = subiektGT.Towary.Wczytaj(skladnik.TowarId);
                                            // Checking one inactive component, or one short
                                            // component, ends the loop and rejects the whole kit.
                                            // The ternary in the message picks the "inactive" text
                                            // in this branch and the shortage text in the next.
                                            if (!towar2.Aktywny)
                                            {
                                                if (Ustawienia.evLog != null)
                                                    Ustawienia.evLog.WriteEntry(
                                                        $"Montaż kompletów: pominięto komplet {linia.Symbol} - " +
                                                        $"{(towar2.Aktywny ? $"brak stanu składnika (id {skladnik.TowarId}) - potrzeba {towarDoRW.Ilosc + juzZarezerwowane}, dostępne {dostepne}" : $"składnik (id {skladnik.TowarId}) nieaktywny w GT")}.",
                                                        bralaVik.Helpers.New.EventType.Warning);
                                                wystarczajaceStany = false;
                                                break;
                                            }
                                            else if (dostepne - (towarDoRW.Ilosc + juzZarezerwowane) < 0)
                                            {
                                                // Worked case: need 6, already queued 4, available
                                                // 9. Then 9 - 10 = -1, so the kit is skipped. With
                                                // 10 available the result is 0 and the kit passes.
                                                if (Ustawienia.evLog != null)
                                                    Ustawienia.evLog.WriteEntry(
                                                        $"Montaż kompletów: pominięto komplet {linia.Symbol} - " +
                                                        $"{(towar2.Aktywny ? $"brak stanu składnika (id {skladnik.TowarId}) - potrzeba {towarDoRW.Ilosc + juzZarezerwowane}, dostępne {dostepne}" : $"składnik (id {skladnik.TowarId}) nieaktywny w GT")}.",
                                                        bralaVik.Helpers.New.EventType.Warning);
                                                wystarczajaceStany = false;
                                                break;
                                            }
                                            // Components are only collected locally here. A kit
                                            // rejected partway through therefore leaves nothing in
                                            // the shared queues.
                                            towaryDoRW.Add(towarDoRW);
                                        }
                                        // All components passed, so their issue entries and the
                                        // kit's receipt entry are queued together. All of them are
                                        // tagged with the document shop id and the guid.
                                        if (wystarczajaceStany)
                                        {
                                            foreach (TowarDoRW towarDoRW in towaryDoRW)
                                            {
                                                TowaryDoRW.Enqueue(towarDoRW);
                                            }
                                            // The receipt quantity is the ordered line quantity of
                                            // the kit, not a component count.
                                            TowaryDoPW.Enqueue(new TowarDoPW()
                                            {
                                                Ilosc = linia.Ilosc,
                                                Towar = (long)towarId,
                                                SklepId = dokumentSklepId,
                                                Guid = guid
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // Only the "not a kit" reason depends on ErrorLogCmd. An
                                        // inactive kit and a kit with positive stock are logged
                                        // whenever a log is set.
                                        if (Ustawienia.evLog != null)
                                        {
                                            if (towar.Rodzaj != 8)
                                            {
                                                if (Ustawienia.ErrorLogCmd)
                                                    Ustawienia.evLog.WriteEntry($"Montaż kompletów: pominięto {linia.Symbol} - towar nie jest kompletem w GT (tw_Rodzaj={towar.Rodzaj})."
                                                        , bralaVik.Helpers.New.EventType.Warning);
                                            }
                                            else if (!towar.Aktywny)
                                                Ustawienia.evLog.WriteEntry($"Montaż kompletów: pominięto komplet {linia.Symbol} - towar nieaktywny w GT.",
                                                    bralaVik.Helpers.New.EventType.Warning);
                                            else
                                                Ustawienia.evLog.WriteEntry($"Montaż kompletów: pominięto komplet {linia.Symbol} - stan dyspozycyjny {stan} > 0 (montaż tylko przy stanie <= 0).",
                                                    bralaVik.Helpers.New.EventType.Warning);
                                        }
                                    }
                                }
                            }
                            // The COM object is released here on the success path. If an exception
                            // is thrown, the catch block releases it instead.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(subiektGT);
                        }
                        else
                        {
                            // The failure message is returned to the caller through tcs like any
                            // other result.
                            msg.Result = false;
                            msg.Msg = "Brak połączenie z Subiekt GT (Sfera)";
                        }
                    }
                    catch (Exception ex)
                    {
                        msg.Result = false;
                        // Any exception during the loop stops the whole run. The lines already
                        // accepted stay in the queues.
                        msg.Msg = lormeVan.Set.Connection.SferaGT.GetError(ex.Message);
                        if (subiektGT != null)
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(subiektGT);
                    }

                    tcs.SetResult(msg);
                });
                // Sfera COM objects are created on this thread, which is set to a single-threaded
                // apartment before it starts.
                thread.SetApartmentState(ApartmentState.STA);
                // A foreground thread keeps the process alive until the work finishes.
                thread.IsBackground = false;
                thread.Start();
                // Join blocks the caller until the thread has called SetResult.
                thread.Join();
                // Because Join has returned, the task is already complete, so Result does not
                // wait.
                return tcs.Task.Result;
            }
            else
                return new Message() { Result = true, Msg = "OK" };
        }
    }
}
