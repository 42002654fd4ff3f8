using System.Collections.Generic;
using bralaVik.ERP.Dokumenty;
using bralaVik.web;

namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// What the import of an order hands back: the ERP document (Id, Numer), the event it reports
    /// (EventID, see ImportDokumentu.Events), whether the order went to completion (Kompletacja)
    /// with the text of what was missing, whether a customer was added, the lines as written, the
    /// drop-shipping lines to receive (PZ) and the timings.
    /// </summary>
    public class DaneOut
    {
        public int Id { get; set; }

        public string Numer { get; set; } = string.Empty;

        public int EventID { get; set; }

        public bool Kompletacja { get; set; }

        public string MsgZwrotBraki { get; set; } = string.Empty;

        public bool CustomerIsAdded { get; set; }

        public List<Linia> Lines { get; set; } = new List<Linia>();

        public List<DropShippingOrder> PZ { get; set; } = new List<DropShippingOrder>();

        public List<TimeDebug> Debugs { get; set; } = new List<TimeDebug>();
    }
}
