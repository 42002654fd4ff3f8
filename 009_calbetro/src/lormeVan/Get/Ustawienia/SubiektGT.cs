using System.Collections.Generic;

namespace lormeVan.Get.Ustawienia
{
    /// <summary>
    /// Fixed dictionaries of Subiekt GT that the settings screens offer without a query.
    /// </summary>
    public static class SubiektGT
    {
        /// <summary>
        /// A document kind of Subiekt GT: RBazowa is its dok_Typ, Opis its name as shown.
        /// </summary>
        public class Dokument
        {
            public int RBazowa { get; set; }

            public string Opis { get; set; }
        }

        /// <summary>
        /// The sale documents that can be sent to a shop (documents_export.doce_TypDok). A new
        /// list on every call.
        /// </summary>
        public static List<Dokument> DokumentyEksport => new List<Dokument>()
        {
            new Dokument() { RBazowa = 2, Opis = "FS - Faktura sprzedaży" },
            new Dokument() { RBazowa = 6, Opis = "KFS - Korekta faktury sprzedaży" },
            new Dokument() { RBazowa = 11, Opis = "WZ - Wydanie zewnętrzne" },
            new Dokument() { RBazowa = 21, Opis = "PA - Paragon" }
        };
    }
}
