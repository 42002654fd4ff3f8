using System;
using bralaVik.ERP.Dokumenty;

namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// The orders side of the ERP, as Fabryka.GetZamowienia hands it out: the packing and parcel
    /// screens read an order's flag and write its flag and parcel number. Conn and Trans are the
    /// open connection's handles (Wejcie.Conn, Wejcie.Trans); ErrMsg tells why a change failed.
    /// </summary>
    public interface IZamowienia : IDisposable
    {
        object Conn { get; set; }

        object Trans { get; set; }

        string UrlAPI { get; set; }

        ConnectionInfo ConnectionInfo { get; set; }

        string ErrMsg { get; set; }

        /// <summary>
        /// The flag the order dokId carries now; 0 when none or when it can't be read.
        /// </summary>
        int GetFlag(int dokId);

        /// <summary>
        /// Gives the order dokId the flag flaga with the comment opis, as the operator idUzytkownika.
        /// </summary>
        bool ZmienFlage(int dokId, int status, int idUstawienia, int idUzytkownika, string dostawa, string platnosc, int flaga, string opis, ref string msg);

        /// <summary>
        /// Writes the parcel number (and carrier, and flag when FlagId &gt; 0) onto the order paczka.DokId.
        /// </summary>
        bool ZmienNumerPrzesylki(SetPaczka paczka, ref string msg);
    }
}
