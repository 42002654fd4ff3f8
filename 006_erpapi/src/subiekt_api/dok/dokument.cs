using System;
using System.Collections.Generic;

namespace subiekt_api.dok
{
    /// <summary>
    /// An order document of the ERP: its header fields as the shop's order fills them. The ERP
    /// writer (erp_api.wapro.dokumenty.zamowienia.dokument) adds, changes and empties it.
    /// </summary>
    public abstract partial class dokument
    {
        public int Dok_Id { get; set; }
        public int Dok_OdbiorcaId { get; set; }
        public int Dok_MagId { get; set; }
        public int Dok_PersonelId { get; set; }
        public DateTime Dok_DataWyst { get; set; }
        public string Dok_Waluta { get; set; }
        public string Dok_Uwagi { get; set; }
        public string Dok_NrPelnyOryg { get; set; }

        public abstract bool Dodaj();
        public abstract bool Zmien();
        public abstract bool UsunPozycje(int _id, int rezerwacja, string whatIsSKU, ref List<RemoveItem> items);
    }
}
