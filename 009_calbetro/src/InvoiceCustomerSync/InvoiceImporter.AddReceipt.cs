/*
 * Builds and saves a sales receipt from an incoming Invoice through the Moria API reached via
 * Conn, and reports the outcome as a Message instead of throwing. The method picks a receipt
 * configuration from ReceiptType, finds the warehouse and, for ReceiptType 1, creates the buyer
 * with UtworzKontrahenta before any document exists. If ErpId points at an existing customer
 * order, the receipt is filled from that order. Otherwise it is built from the header fields and
 * from Lines resolved through ImportLine, then recalculated and given a payment form. The save
 * result, or the lock list from CheckLocks, is written into Ret and the shared ErrMsg.
 */
using lormeVan.Set.Faktury;
using InsERT.Moria.ModelDanych;
using System;
using System.Linq;
using Moria = InsERT.Moria;

namespace InvoiceCustomerSync
{
    internal partial class InvoiceImporter : IFaktura
    {
        /// <summary>
        /// Returns Result true with the saved document's Id and full signature in Msg, or Result
        /// false with a reason. Every call except the first two assignments runs inside the try, so
        /// API failures come back as a Message rather than an exception.
        /// </summary>
        public Message AddReceipt (Invoice DocumentsList)
        {
            // Starts as a failure, so any path that never reaches a successful Zapisz returns
            // Result false.
            Message Ret = new Message() { Result = false, Msg = ""};
            // ErrMsg is class state, not a local. Clearing it here keeps lock text from an earlier
            // call out of this call's result.
            ErrMsg = "";

            // Stock flag used only when SkutekMagazynowy is 4. True means every non-service
            // position has enough available quantity in Wh.
            bool YseWarehouse = false;
            Magazyn Wh = null;

            try
            {
                var Status = Conn.PodajObiektTypu<Moria.Dokumenty.Logistyka.IStatusyDokumentow>();
                var Warehouses = Conn.PodajObiektTypu<Moria.ModelOrganizacyjny.IMagazyny>();
                var DocumentsManager = Conn.PodajObiektTypu<Moria.Dokumenty.Logistyka.IDokumentySprzedazy>();
                Moria.ModelDanych.Konfiguracja конфигурация;

                // ReceiptType 1 selects the ParagonImienny configuration and later also forces
                // contractor creation and an explicit Podmiot. Any other value uses Paragon, and
                // the buyer may then be identified by TAXID instead.
                if (DocumentsList.ReceiptType == 1)
                {
                    конфигурация = Conn.PodajObiektTypu<Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.ParagonImienny;
                }
                else
                {
                    конфигурация = Conn.PodajObiektTypu<Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.Paragon;
                }

                // Matches the warehouse by Id against DocumentsList.Magazyn. When nothing matches,
                // the method stops at the check below before any document is created.
                Wh = Warehouses.Dane.Wszystkie().Where(x => x.Id == DocumentsList.Magazyn).FirstOrDefault ();

                var Contractors = Conn.PodajObiektTypu<Moria.Klienci.IPodmioty>();
                int NrZam;
                NrZam = 0;
                // NrZam takes the text before the first '/', so "125/A" gives 125 and a value
                // without '/' is parsed whole. If parsing fails, TryParse leaves NrZam at 0 and no
                // number is reserved later.
                if (!string.IsNullOrEmpty(DocumentsList.Numer))
                {
                    int.TryParse(DocumentsList.Numer.Split('/')[0], out NrZam);
                }

                if (Wh == null)
                {
                    Ret = new Message { Result = false, Id = 0, Msg = "Nie znaleziono magazynu", StackTrace = ""  };
                }
                else
                {
                    Message rrr = new Message() { Id = 0 };

                    // Only named receipts create or find a contractor. For other types rrr keeps
                    // Id 0, and the ReceiptType test in the condition below lets them through
                    // anyway.
                    if (DocumentsList.ReceiptType == 1)
                    {
                        rrr = UtworzKontrahenta(DocumentsList.Customer);
                    }

                    if (rrr.Id > 0 || DocumentsList.ReceiptType != 1)
                    {

                        // The using block disposes the document on every exit, including the early
                        // returns inside the line loop and exceptions caught below.
                        using (var Document = DocumentsManager.Utworz(конфигурация))
                        {
                            // Both variables are declared here because the order branch, the
                            // standalone branch and the final payment check all read them.
                            Moria.ModelDanych.DokumentZK Zk = null;
                            FormaPlatnosci pament = null;

                            // With ErpId set, the method tries to base the receipt on a customer
                            // order. If no order matches, Zk stays null and the standalone block
                            // below also runs, overwriting the category and status set here.
                            if (DocumentsList.ErpId > 0)
                            {
                                Zk = Conn.PodajObiektTypu<Moria.Dokumenty.Logistyka.IZamowieniaOdKlientow>().Dane.Wszystkie().FirstOrDefault(x => ((int?)x.Id) == DocumentsList.ErpId);
                                if (Zk != null)
                                {
                                    // Copies the order's positions and header data into the
                                    // receipt, so the stock check below sees the order's
                                    // positions.
                                    Document.WypelnijNaPodstawieZK(Zk.Pozycje, Zk);
                                }

                                // For non-named receipts with a tax ID, the buyer is pointed to by
                                // SposobWskazaniaKontrahenta 2 paired with TAXID rather than by a
                                // Podmiot object.
                                if (DocumentsList.ReceiptType != 1 && !string.IsNullOrEmpty(DocumentsList.TAXID))
                                {
                                    Document.Dane.SposobWskazaniaKontrahenta = 2;
                                    Document.Dane.IdentyfikatorKontrahenta = DocumentsList.TAXID;
                                }

                                // In this branch Uwagi is written only when Message is non-empty,
                                // so an existing note is kept otherwise.
                                if (!string.IsNullOrEmpty(DocumentsList.Message))
                                {
                                    Document.Dane.Uwagi = DocumentsList.Message;
                                }

                                if (DocumentsList.Category > 0)
                                {
                                    var KatDok = GetDocumentCategory(DocumentsList.Category);
                                    if (KatDok != null)
                                    {
                                        Document.Dane.KategoriaDokumentu = KatDok;
                                    }
                                }

                                // Checks the positions already on the document, which came from
                                // the order. A non-service position makes the flag false when Wh
                                // has no stock record for it or when IloscDostepna < Ilosc. For
                                // example, Ilosc 5 against 3 available gives false. Services are
                                // skipped.
                                if (DocumentsList.SkutekMagazynowy == 4)
                                {
                                    bool TempResult = true;
                                    foreach (var position in Document.Dane.Pozycje)
                                    {
                                        if (!position.AsortymentAktualny.Rodzaj.CzyUsluga())
                                        {
                                            var mmm = position.AsortymentAktualny.StanyMagazynowe.Where(x => x.Magazyn == Wh).FirstOrDefault();
                                            if (mmm != null)
                                            {
                                                if (mmm.IloscDostepna < position.Ilosc)
                                                {
                                                    TempResult = false;
                                                }
                                            }
                                            else
                                            {
                                                TempResult = false;
                                            }
                                        }
                                    }

                                    YseWarehouse = TempResult;
                                }

                                // Status mapping: 1 and any unlisted value give WydanoWykonano, 2
                                // gives OdlozoneWykonanie, 3 gives BezWydania and 5 gives
                                // CzesciowaRezerwacjaDostawy. Mode 4 gives WydanoWykonano only
                                // when the stock check passed and BezWydania otherwise.
                                switch (DocumentsList.SkutekMagazynowy) 
                                { 
                                    case 1:  {
                                            Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            break;
                                    }
                                    case 2:  {
                                            Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                            break;
                                    }
                                    case 3:  {
                                            Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_BezWydania;
                                            break;
                                    }
                                    case 4:  {
                                            if (YseWarehouse)
                                            {
                                                Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            }
                                            else 
                                            {
                                                Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_BezWydania;
                                            }
                                            break;
                                    }
                                    case 5:  {
                                            Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
                                            break;
                                    }
                                    default: {
                                            Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            break;
                                    }
                                }
                            }

                            // Standalone build, taken when ErpId is 0 or below or when no order
                            // with that Id exists.
                            if (Zk == null)
                            {
                                if (DocumentsList.Category > 0)
                                {
                                    var KatDok = GetDocumentCategory(DocumentsList.Category);
                                    if (KatDok != null)
                                    {
                                        Document.Dane.KategoriaDokumentu = KatDok;
                                    }
                                }

                                // The price level is optional. A PriceId with no match leaves
                                // whatever the configuration set.
                                if (DocumentsList.PriceId > 0)
                                {
                                    var Plvl = Conn.PodajObiektTypu<Moria.CennikiICeny.IPoziomyCen>().Dane.Wszystkie();
                                    if (Plvl != null)
                                    {
                                        var Price = Plvl.Where(x => x.Id == DocumentsList.PriceId).FirstOrDefault();
                                        if (Price != null)
                                        {
                                            Document.Dane.PoziomCen = Price;
                                        }
                                    }
                                }

                                // Uses the warehouse already validated above.
                                Document.Dane.Magazyn = Wh;

                                // Sets the internal number and reserves it, so the saved receipt
                                // carries the number parsed from Numer.
                                if (NrZam > 0)
                                {
                                    Document.Dane.NumerWewnetrzny.Numer = NrZam;

                                    Document.ZarezerwujNumer(NrZam);
                                }

                                Document.Dane.Waluta = ResolveCurrency(DocumentsList.Currency);
                                // Here Uwagi is assigned unconditionally, even when Message is
                                // null or empty.
                                Document.Dane.Uwagi = DocumentsList.Message;

                                // The sales place is looked up by Oddzial, and the entry place is
                                // taken from its organisational unit.
                                if (DocumentsList.Oddzial > 0)
                                {
                                    Document.Dane.MiejsceSprzedazy = Conn.PodajObiektTypu<Moria.ModelOrganizacyjny.IMiejscaSprzedazy>().Dane.Wszystkie().Where(x => x.Id == DocumentsList.Oddzial).FirstOrDefault();
                                    Document.Dane.MiejsceWprowadzenia = Document.Dane.MiejsceSprzedazy.JednostkaOrganizacyjna;
                                }

                                // Named receipts attach the contractor returned by
                                // UtworzKontrahenta, looked up by rrr.Id. Other receipts fall back
                                // to the TAXID identification used in the order branch.
                                if (DocumentsList.ReceiptType == 1)
                                {
                                    Document.Dane.Podmiot = Contractors.Dane.Wszystkie().Where(x => x.Id == rrr.Id).FirstOrDefault();
                                }
                                else if (DocumentsList.ReceiptType != 1 && !string.IsNullOrEmpty(DocumentsList.TAXID))
                                {
                                    Document.Dane.SposobWskazaniaKontrahenta = 2;
                                    Document.Dane.IdentyfikatorKontrahenta = DocumentsList.TAXID;
                                }

                                // The recalculation mode is set before any position is added and
                                // before Przelicz runs.
                                Document.Dane.OperacjePrzeliczaniaPozycji = Moria.Dokumenty.Logistyka.OperacjePrzeliczaniaPozycji.Brutto_ID;

                                var Asort = Conn.PodajObiektTypu<Moria.Asortymenty.IAsortymenty>();

                                decimal suma_pozycji;

                                suma_pozycji = 0;
                                // Reset to true so the per-line stock check below starts
                                // optimistic. Any single shortage clears it for the whole
                                // document.
                                YseWarehouse = true;

                                // Lines are processed in order. The first failing line aborts the
                                // import with nothing saved, and the using block discards the
                                // partly built document.
                                foreach (var par in DocumentsList.Lines)
                                {

                                    // A line needs at least one of EAN or SKU. Without both, the
                                    // returned message names the product by par.Name.
                                    if (string.IsNullOrEmpty(par.EAN) && string.IsNullOrEmpty(par.SKU))
                                    {
                                        Ret.Result = false;
                                        Ret.Id = 0;
                                        Ret.Msg = string.Format("Nie wskazano kodu produktu {0}.", par.Name);
                                        return Ret;
                                    }

                                    // ImportLine resolves the line to a product Id and receives
                                    // the BlockDocumentsiIfProductNotExist flag. An Id above 0
                                    // means a product is available to add.
                                    Message AsId = ImportLine(par, DocumentsList.BlockDocumentsiIfProductNotExist);

                                    if (AsId.Id > 0)
                                    {
                                        var asor = Asort.Dane.Wszystkie().Where(x => x.Id == AsId.Id).FirstOrDefault();
                                        #region Hold stocks status
                                        // Same stock rule as for order positions, but compared
                                        // with the incoming par.Qty. For example, Qty 4 with 2
                                        // available in Wh clears the flag.
                                        if (DocumentsList.SkutekMagazynowy == 4 && !asor.Rodzaj.CzyUsluga())
                                        {
                                            var mmm = asor.StanyMagazynowe.Where(x => x.Magazyn == Wh).FirstOrDefault();
                                            if (mmm != null)
                                            {
                                                if (mmm.IloscDostepna < par.Qty)
                                                {
                                                    YseWarehouse = false;
                                                }
                                            }
                                            else
                                            {
                                                YseWarehouse = false;
                                            }
                                        }
                                        #endregion
                                        // The position is added in the product's sales unit.
                                        // Before- and after-discount prices are set to the same
                                        // value, so no line discount is applied.
                                        var poz = Document.Pozycje.Dodaj(asor, par.Qty, asor.JednostkaSprzedazy);
                                        if (!DocumentsList.CenyNetto)
                                        {
                                            poz.Cena.BruttoPrzedRabatem = par.Gross;
                                            poz.Cena.BruttoPoRabacie = par.Gross;
                                            // With gross prices, the running total adds Qty ×
                                            // Gross; for example, 3 × 12.50 adds 37.50.
                                            suma_pozycji = suma_pozycji + (par.Qty * par.Gross);
                                        }
                                        else
                                        {
                                            poz.Cena.NettoPrzedRabatem = par.Net;
                                            poz.Cena.NettoPoRabacie = par.Net;
                                            // With net prices, the running total adds Qty × Net ×
                                            // (1 + VAT/100), rounded to two decimals per line.
                                            suma_pozycji = suma_pozycji + Math.Round((par.Qty * (par.Net * (1 + (par.VAT / 100)))),2);
                                        }
                                    }
                                    else
                                    {
                                        // Passes on ImportLine's message and returns Id 0.
                                        return new Message { Result = false, Msg = AsId.Msg, StackTrace = "" };
                                    }
                                }
                                // Same mapping as in the order branch, but mode 4 now uses the
                                // flag computed from the incoming lines.
                                switch (DocumentsList.SkutekMagazynowy)
                                {
                                    case 1:
                                        {
                                            Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            break;
                                        }
                                    case 2:
                                        {
                                            Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                            break;
                                        }
                                    case 3:
                                        {
                                            Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_BezWydania;
                                            break;
                                        }
                                    case 4:
                                        {
                                            if (YseWarehouse)
                                            {
                                                Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            }
                                            else
                                            {
                                                Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_BezWydania;
                                            }
                                            break;
                                        }
                                    case 5:
                                        {
                                            Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
                                            break;
                                        }
                                    default:
                                        {
                                            Document.Dane.StatusDokumentu = Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            break;
                                        }
                                }

                                // Recalculation runs after all positions and the status are set
                                // and before payments are attached.
                                Document.Przelicz();

                                var Pament = Conn.PodajObiektTypu<Moria.Kasa.IFormyPlatnosci>();

                                // Payment fallback chain: first by PaymentId when above 0, then by
                                // name equal to Payment, then by DefaultPayment as an Id. For
                                // example, PaymentId 0, an unknown name and DefaultPayment 3 give
                                // the form with Id 3.
                                if (DocumentsList.PaymentId > 0)
                                {
                                    pament = Pament.Dane.Wszystkie().Where(x => x.Id == DocumentsList.PaymentId).FirstOrDefault();
                                }
                                if (pament == null)
                                {
                                    pament = Pament.Dane.Wszystkie().Where(x => x.Nazwa == DocumentsList.Payment).FirstOrDefault();
                                }
                                if (pament == null)
                                {
                                    pament = Pament.Dane.Wszystkie().Where(x => x.Id == DocumentsList.DefaultPayment).FirstOrDefault();
                                }
                            }

                            // Saving goes ahead if a payment form was found or an order was used.
                            // The order branch never resolves a payment form.
                            if (((Moria.ModelDanych.FormaPlatnosci)pament != null) || (Zk != null))
                            {
                                if (Zk == null)
                                {
                                    // Payments are added only on the standalone path, with Zk
                                    // null.
                                    AddInvoicePayments(Zk, Document, DocumentsList, pament);
                                }

                                // When the save fails, CheckLocks lists the document's locks. Each
                                // lock adds one line with its lkId and Name, plus its Symbol when
                                // that is non-empty.
                                if (!Document.Zapisz())
                                {
                                    Ret.Result = false;
                                    ErrMsg = "";
                                    var blk = lormeVan.Set.Zamowienia.Rozszerzenia.CheckLocks(Conn, Document);
                                    foreach (var bb in blk)
                                    {
                                        if (!string.IsNullOrEmpty(bb.Symbol))
                                        {
                                            ErrMsg = ErrMsg + string.Format("ID : {0}, Blokada : {1}, Opis :{2}\r\n", bb.lkId.ToString(), bb.Name, bb.Symbol);
                                        }
                                        else
                                        {
                                            ErrMsg = ErrMsg + string.Format("ID : {0}, Blokada : {1}\r\n", bb.lkId.ToString(), bb.Name);
                                        }
                                    }

                                    // An empty lock list yields the generic invalid-data message.
                                    // Otherwise the lock message is followed by the collected
                                    // lines, which also stay in ErrMsg.
                                    if (ErrMsg == "")
                                    {
                                        Ret.Msg = "Błędne dane wprowadzone na dokumencie, sprawdź poprawność numeru kontrahenta (NIP) oraz towarów (SKU, EAN, Custom1)";
                                    }
                                    else
                                    {
                                        Ret.Msg = "Dokument jest zablokowany, ze względu na zablokowane zamówienie do Sfery.\r\n" + ErrMsg;
                                    }
                                }
                                else
                                {
                                    // The success result carries the saved document's Id and full
                                    // signature.
                                    Ret.Result = true;
                                    Ret.Id = Document.Dane.Id;
                                    Ret.Msg = Document.Dane.NumerWewnetrzny.PelnaSygnatura;
                                }
                            }
                            else
                            {
                                // Reached when no payment form matched any of the three lookups on
                                // the standalone path. The message quotes the Payment name.
                                Ret.Result = false;
                                Ret.Msg = string.Format("Brak podanej formy platniosci [{0}] lub domyslnej platnosci dla dokumnetu.", DocumentsList.Payment);
                            }
                        }
                    }
                    else
                    {
                        // A failed contractor creation is returned with its own message and stack
                        // trace, and no document is created.
                        Ret = new Message { Result = false, Msg = rrr.Msg, StackTrace = rrr.StackTrace };
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception becomes a failed Message carrying the exception's text and stack
                // trace.
                Ret = new Message { Result = false, Msg = e.Message, StackTrace = e.StackTrace };
            }

            return Ret;
        }
    }
}
