using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using lormeVan.Set.Faktury;

namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// The import of a shop's order into the ERP: the login it works with (ConnectionInfo), the
    /// text of its last failure (ErrMsg), the events it reports to the shop (Events) and the
    /// payment form mapped to a shop's payment (GetMapaPlatnosci). It is WAPRO MAG's orders side
    /// too (IZamowienia, Fabryka.GetZamowienia(3)): Conn and Trans are the caller's open
    /// SqlConnection and its transaction.
    /// </summary>
    public partial class ImportDokumentu : IDisposable, IZamowienia
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();

        public object Conn { get; set; }

        public object Trans { get; set; }

        public string UrlAPI { get; set; } = string.Empty;

        public string ErrMsg { get; set; } = string.Empty;

        /// <summary>
        /// The ERP's payment forms, handed to a customer that the import adds.
        /// </summary>
        private List<ERPPayment> dtPlatnosci = new List<ERPPayment>();

        /// <summary>
        /// What the import reports back (DaneOut.EventID, Faktury.Message.EventID); the settings
        /// map each event to a shop status. RemoveQueue: the queue entry of the document is
        /// confirmed even though the document failed, since a retry can't succeed.
        /// </summary>
        public static List<Event> Events { get; } = new List<Event>()
        {
            new Event() { Id = 1, Name = "Zamówienie już istnieje", RemoveQueue = true },
            new Event() { Id = 30, Name = "Kontrahent z takim symbolem już istnieje", RemoveQueue = false },
            new Event() { Id = 31, Name = "Kod pocztowy dłuższy niż 10 znaków", RemoveQueue = false },
            new Event() { Id = 34, Name = "Błąd zapisu dokumentu", RemoveQueue = false },
        };

        /// <summary>
        /// The Polish tax number check (ten digits, weighted check digit).
        /// </summary>
        public static bool IsValidNIP(string nip)
        {
            return ixraLio.objekty.TAXEU.IsValidNIP(nip);
        }

        /// <summary>
        /// The ERP payment form mapped to the shop's payment (by its name) for the document type
        /// (typeDok), currency and delivery of the settings IdUstawienia (rodzaj: the kind of
        /// settings, "sklep" for a shop). A map with no currency, delivery or type fits any; the
        /// most specific map wins. 0 when none fits.
        /// </summary>
        public static int GetMapaPlatnosci(SqlConnection conn, SqlTransaction trans, int IdUstawienia, string rodzaj, string payment, string currency, string delivery, int typeDok)
        {
            using (SqlCommand cmd = new SqlCommand(@"SELECT TOP 1 pm.pmap_ERPId FROM PaymentMaps pm
                    INNER JOIN Payments p ON p.payment_Id = pm.pmap_Payment
                    LEFT JOIN Deliveries d ON d.delivery_Id = pm.pmap_Delivery
                    WHERE pm.pmap_Setting = @IdUstawienia AND p.payment_Name = @payment
                      AND (ISNULL(pm.pmap_Currency, '') = '' OR pm.pmap_Currency = @currency)
                      AND (pm.pmap_Delivery IS NULL OR d.delivery_Name = @delivery)
                      AND (pm.pmap_Type IS NULL OR pm.pmap_Type = @typeDok)
                    ORDER BY CASE WHEN ISNULL(pm.pmap_Currency, '') = '' THEN 0 ELSE 1 END
                           + CASE WHEN pm.pmap_Delivery IS NULL THEN 0 ELSE 1 END
                           + CASE WHEN pm.pmap_Type IS NULL THEN 0 ELSE 1 END DESC, pm.pmap_Id", conn, trans))
            {
                cmd.Parameters.Add("@IdUstawienia", SqlDbType.Int).Value = IdUstawienia;
                cmd.Parameters.Add("@payment", SqlDbType.NVarChar, 250).Value = (object)payment ?? DBNull.Value;
                cmd.Parameters.Add("@currency", SqlDbType.NVarChar, 3).Value = (object)currency ?? string.Empty;
                cmd.Parameters.Add("@delivery", SqlDbType.NVarChar, 250).Value = (object)delivery ?? DBNull.Value;
                cmd.Parameters.Add("@typeDok", SqlDbType.Int).Value = typeDok;
                object o = cmd.ExecuteScalar();
                return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
            }
        }

        /// <summary>
        /// Whether the shop's order is already in the ERP: in WAPRO MAG (3) an order whose
        /// customer's number (NR_ZAM_KLIENTA) is the shop's source number (NumerReplace when set,
        /// else Numer). False for another ERP, with ErrMsg.
        /// </summary>
        public bool IsCompleted(bralaVik.web.dok zam, lormeVan.Set.Connection.iConnection conn, DaneInput d)
        {
            ErrMsg = string.Empty;
            if (d.IdProgramu != 3)
            {
                ErrMsg = string.Format("Sprawdzenie zamówienia nie jest obsługiwane dla programu {0}", d.IdProgramu);
                return false;
            }
            string numer = !string.IsNullOrEmpty(zam.NumerReplace) ? zam.NumerReplace : zam.Numer;
            using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM ZAMOWIENIE WHERE NR_ZAM_KLIENTA = @numer", conn.GetSQLConn(), (SqlTransaction)conn.Dane.Trans))
            {
                cmd.Parameters.Add("@numer", SqlDbType.VarChar, 30).Value = numer ?? string.Empty;
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// The flag the WAPRO MAG order dokId carries (FLAGI_STAN); 0 when none or when it can't
        /// be read (ErrMsg).
        /// </summary>
        public int GetFlag(int dokId)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 ID_FLAGI FROM FLAGI_STAN WHERE ID_OBIEKTU = @id", (SqlConnection)Conn, (SqlTransaction)Trans))
                {
                    cmd.Parameters.Add("@id", SqlDbType.Decimal).Value = dokId;
                    object o = cmd.ExecuteScalar();
                    return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return 0;
            }
        }

        /// <summary>
        /// IZamowienia's flag change: ZmienFlage below on Conn and Trans.
        /// </summary>
        public bool ZmienFlage(int dokId, int status, int idUstawienia, int idUzytkownika, string dostawa, string platnosc, int flaga, string opis, ref string msg)
        {
            DaneOut wynik = new DaneOut();
            bool ok = ZmienFlage(Polaczenie(), new DaneInputFlag { DokId = dokId, IdProgramu = 3, IdUstawienia = idUstawienia, IdUzytkownika = idUzytkownika, Status = status, Dostawa = dostawa, Platnosc = platnosc, Flaga = flaga, Opis = opis }, ref wynik);
            msg = ErrMsg;
            return ok;
        }

        /// <summary>
        /// IZamowienia's parcel number: ZmienNumerPrzesylki below on Conn and Trans.
        /// </summary>
        public bool ZmienNumerPrzesylki(bralaVik.ERP.Dokumenty.SetPaczka paczka, ref string msg)
        {
            DaneOut wynik = new DaneOut();
            bool ok = ZmienNumerPrzesylki(Polaczenie(), paczka, ref wynik);
            msg = ErrMsg;
            return ok;
        }

        /// <summary>
        /// The caller's connection (Conn, Trans) as the writers below take it; the caller closes it.
        /// </summary>
        private lormeVan.Set.Connection.iConnection Polaczenie()
        {
            return new lormeVan.Set.Connection.WFMAG() { Dane = new lormeVan.Set.Connection.Wejcie() { Conn = Conn, Trans = Trans } };
        }

        /// <summary>
        /// Writes the parcel number of the ERP order p.DokId and its carrier, when the ERP knows
        /// one of that id (p.DostawcaId) or name: in WAPRO MAG (3) the order's NUMER_PRZESYLKI and
        /// ID_OPERATORA_PRZESYLKI. False with ErrMsg when there is no such order or another ERP.
        /// </summary>
        public bool ZmienNumerPrzesylki(lormeVan.Set.Connection.iConnection conn, bralaVik.ERP.Dokumenty.SetPaczka p, ref DaneOut wynik)
        {
            ErrMsg = string.Empty;
            if (p.IdProgramu != 3)
            {
                ErrMsg = string.Format("Zmiana numeru przesyłki nie jest obsługiwana dla programu {0}", p.IdProgramu);
                return false;
            }
            using (SqlCommand cmd = new SqlCommand(@"UPDATE ZAMOWIENIE SET NUMER_PRZESYLKI = @numer,
                    ID_OPERATORA_PRZESYLKI = ISNULL((SELECT TOP 1 o.ID_OPERATORA_PRZESYLKI FROM MAG_OPERATOR_PRZESYLKI o WHERE o.ID_OPERATORA_PRZESYLKI = @dostawcaId OR o.NAZWA = @dostawca), ID_OPERATORA_PRZESYLKI)
                    WHERE ID_ZAMOWIENIA = @id", conn.GetSQLConn(), (SqlTransaction)conn.Dane.Trans))
            {
                cmd.Parameters.Add("@numer", SqlDbType.VarChar, 50).Value = p.NumerPaczki ?? string.Empty;
                cmd.Parameters.Add("@dostawca", SqlDbType.VarChar, 255).Value = p.Dostawca ?? string.Empty;
                cmd.Parameters.Add("@dostawcaId", SqlDbType.Decimal).Value = p.DostawcaId;
                cmd.Parameters.Add("@id", SqlDbType.Decimal).Value = p.DokId;
                if (cmd.ExecuteNonQuery() == 0)
                {
                    ErrMsg = string.Format("Nie znaleziono zamówienia {0}", p.DokId);
                    return false;
                }
            }
            wynik.Id = p.DokId;
            return true;
        }

        /// <summary>
        /// Gives the ERP order DokId the status d.Status (by name) inside the caller's transaction:
        /// in WAPRO MAG (3) its STATUS_ZAM. False with ErrMsg when the ERP refuses or is another.
        /// </summary>
        public bool ZmienStatusERP(lormeVan.Set.Connection.iConnection conn, DaneInputStatsERP d)
        {
            ErrMsg = string.Empty;
            if (d.IdProgramu != 3)
            {
                ErrMsg = string.Format("Zmiana statusu zamówienia nie jest obsługiwana dla programu {0}", d.IdProgramu);
                return false;
            }
            if (!erp_api.wapro.dokumenty.zamowienia.dokument.ZmienStatus(true, d.Status, d.DokId, conn.GetSQLConn(), (SqlTransaction)conn.Dane.Trans))
            {
                ErrMsg = string.Format("Nie można zmienić statusu zamówienia {0} na {1}", d.DokId, d.Status);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The status update of an order already in the ERP (d.DokId) inside the caller's
        /// transaction: the order screen hands the ERP status mapped from the shop's status in
        /// d.Dostawa; in WAPRO MAG (3) it becomes the order's STATUS_ZAM (none mapped: nothing to
        /// write), and a flag d.Flaga above 0 the order's flag in FLAGI_STAN with the operator and
        /// d.Opis. False with ErrMsg when the ERP refuses or is another.
        /// </summary>
        public bool ZmienFlage(lormeVan.Set.Connection.iConnection conn, DaneInputFlag d, ref DaneOut wynik)
        {
            ErrMsg = string.Empty;
            if (d.IdProgramu != 3)
            {
                ErrMsg = string.Format("Zmiana statusu zamówienia nie jest obsługiwana dla programu {0}", d.IdProgramu);
                return false;
            }
            if (!string.IsNullOrEmpty(d.Dostawa) && !erp_api.wapro.dokumenty.zamowienia.dokument.ZmienStatus(true, d.Dostawa, d.DokId, conn.GetSQLConn(), (SqlTransaction)conn.Dane.Trans))
            {
                ErrMsg = string.Format("Nie można zmienić statusu zamówienia {0} na {1}", d.DokId, d.Dostawa);
                return false;
            }
            if (d.Flaga > 0)
            {
                using (SqlCommand cmd = new SqlCommand(@"UPDATE FLAGI_STAN SET ID_FLAGI = @flaga, ID_UZYTKOWNIKA = @uzytkownik, KOMENTARZ = @opis WHERE ID_OBIEKTU = @id;
                    IF @@ROWCOUNT = 0 INSERT INTO FLAGI_STAN (ID_OBIEKTU, ID_FLAGI, ID_UZYTKOWNIKA, KOMENTARZ) VALUES (@id, @flaga, @uzytkownik, @opis)", conn.GetSQLConn(), (SqlTransaction)conn.Dane.Trans))
                {
                    cmd.Parameters.Add("@flaga", SqlDbType.Decimal).Value = d.Flaga;
                    cmd.Parameters.Add("@uzytkownik", SqlDbType.Decimal).Value = d.IdUzytkownika;
                    cmd.Parameters.Add("@opis", SqlDbType.VarChar, 255).Value = d.Opis ?? string.Empty;
                    cmd.Parameters.Add("@id", SqlDbType.Decimal).Value = d.DokId;
                    cmd.ExecuteNonQuery();
                }
            }
            wynik.Id = d.DokId;
            return true;
        }

        /// <summary>
        /// The payment update of an order already in the ERP (d.DokId). No ERP of this program
        /// keeps a paid amount on an order, so it is refused with ErrMsg.
        /// </summary>
        public bool ZmienPlatnosc(lormeVan.Set.Connection.iConnection conn, DaneInputPlatnosc d, ref DaneOut wynik)
        {
            ErrMsg = string.Format("Zmiana płatności zamówienia nie jest obsługiwana dla programu {0}", d.IdProgramu);
            return false;
        }

        /// <summary>
        /// The printout of the ERP order the import made (input.IsOrder), by the documents side
        /// of the ERP (Fabryka.GetInvoice) on the import's connection and transaction.
        /// </summary>
        public Message OrderPrint(lormeVan.Set.Connection.iConnection conn, int idProgramu, IvoicePrintInput input)
        {
            ErrMsg = string.Empty;
            IFaktura fak = Fabryka.GetInvoice(idProgramu);
            if (fak == null)
            {
                ErrMsg = string.Format("Wydruk zamówienia nie jest obsługiwany dla programu {0}", idProgramu);
                return new Message() { Result = false, Msg = ErrMsg };
            }
            fak.Conn = conn.Dane.Conn;
            fak.Trans = conn.Dane.Trans;
            fak.Dane = conn.Dane;
            fak.ConnectionInfo = ConnectionInfo;
            Message m = fak.PrintInvoice(input);
            if (!m.Result)
                ErrMsg = m.Msg;
            return m;
        }

        public void Dispose()
        {
            dtPlatnosci = null;
        }
    }

    /// <summary>
    /// One event of the import (ImportDokumentu.Events): its number (Id, read as EventId too), the
    /// name the settings show and whether the queue entry is confirmed when it happens.
    /// </summary>
    public class Event
    {
        public int Id { get; set; }

        public int EventId { get { return Id; } }

        public string Name { get; set; } = string.Empty;

        public bool RemoveQueue { get; set; }
    }
}
