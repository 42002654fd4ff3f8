namespace ixraLio.objekty.ERP
{
    /// <summary>
    /// What the orders window hands on about one order whose ERP document was made or whose state
    /// changed: the shop's order (id, numer), the ERP document (extId, extNr), the state chosen and
    /// the one it had, and the order's delivery, payment and contact data that the shop's status
    /// message, the e-mail and the log carry.
    /// </summary>
    public class MakeOrderMsg
    {
        public long id { get; set; }
        public string numer { get; set; } = string.Empty;
        public int extId { get; set; }
        public string extNr { get; set; } = string.Empty;
        public int SelectedState { get; set; }
        public string SelectedStateName { get; set; } = string.Empty;
        public int CurrentStatus { get; set; }
        public string CurrentStateName { get; set; } = string.Empty;
        public string statusERP { get; set; } = string.Empty;
        public string Dostawa { get; set; } = string.Empty;
        public string Platnosc { get; set; } = string.Empty;
        public string Paczkomat { get; set; } = string.Empty;
        public decimal? Zaplacono { get; set; }
        public string Magazyn { get; set; } = string.Empty;
        public string TagID { get; set; } = string.Empty;
        public string TagCustomer { get; set; } = string.Empty;
        public bool ReplaceLines { get; set; }
        public bool ReplaceLinesWithRemove { get; set; }
        public string NumerListu { get; set; } = string.Empty;
        public string NumerFaktury { get; set; } = string.Empty;
        public string Mail { get; set; } = string.Empty;
        public string Telefon { get; set; } = string.Empty;
        public string MsgZwrotBraki { get; set; } = string.Empty;
        public string GUID { get; set; } = string.Empty;
        public string MD5Hash { get; set; } = string.Empty;
        public bool CzyFaktura { get; set; }
        public bool Kompletacja { get; set; }
        public string Number2sklep { get; set; } = string.Empty;
        public int EventID { get; set; }
        public string EventName { get; set; } = string.Empty;
    }
}
