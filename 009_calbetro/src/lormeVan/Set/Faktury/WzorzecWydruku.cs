using System;

namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// A print template chosen in the settings: for invoices the ERP template (Wzorzec) of a kind
    /// of printed object (KluczObiektuWydruku), for receipts the template type (Type, Typ); the
    /// document type, currency and payment form it is meant for; the kind of printout (RodzajWzorca).
    /// </summary>
    public class WzorzecWydruku
    {
        public Guid KluczObiektuWydruku { get; set; }

        public int? Wzorzec { get; set; }

        public int Typ { get; set; }

        public int Type { get; set; }

        public int? TypDokumentu { get; set; }

        public int? TypDokumentuWZ { get; set; }

        public string Waluta { get; set; }

        public int IdFormyPlatnosci { get; set; }

        public lormeVan.Fabryczne.eFaHelper.TypDokumentu RodzajWzorca { get; set; }
    }
}
