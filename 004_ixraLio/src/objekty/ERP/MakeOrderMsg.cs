namespace ixraLio.objekty.ERP
{
    /// <summary>
    /// What the order import (s_zam.export) hands on after an order is made or its status changes
    /// in the ERP: the shop order, the ERP document, the chosen and the current status and the
    /// order details that go into the order log, the shop's status update and the messages.
    /// </summary>
    public class MakeOrderMsg
    {
        /// <summary>Order id in the shop.</summary>
        public long id { get; set; }
        /// <summary>Order number in the shop.</summary>
        public string numer { get; set; } = string.Empty;
        /// <summary>Id of the ERP document.</summary>
        public int extId { get; set; }
        /// <summary>Number of the ERP document.</summary>
        public string extNr { get; set; } = string.Empty;
        public string Number2sklep { get; set; } = string.Empty;
        public string NumerFaktury { get; set; } = string.Empty;
        public bool CzyFaktura { get; set; }

        public int SelectedState { get; set; }
        public string SelectedStateName { get; set; } = string.Empty;
        public int CurrentStatus { get; set; }
        public string CurrentStateName { get; set; } = string.Empty;
        public string statusERP { get; set; } = string.Empty;
        public bool Kompletacja { get; set; }
        public int EventID { get; set; }
        public string EventName { get; set; } = string.Empty;

        public string Dostawa { get; set; } = string.Empty;
        public string Platnosc { get; set; } = string.Empty;
        public string Paczkomat { get; set; } = string.Empty;
        public decimal? Zaplacono { get; set; }
        public string NumerListu { get; set; } = string.Empty;
        public string Magazyn { get; set; } = string.Empty;
        public string Mail { get; set; } = string.Empty;
        public string Telefon { get; set; } = string.Empty;
        public string GUID { get; set; } = string.Empty;
        public string MD5Hash { get; set; } = string.Empty;
        public string MsgZwrotBraki { get; set; } = string.Empty;

        /// <summary>Tag settings (their ids as text) the shop gets with the status.</summary>
        public string TagID { get; set; } = string.Empty;
        public string TagCustomer { get; set; } = string.Empty;

        public bool ReplaceLines { get; set; }
        public bool ReplaceLinesWithRemove { get; set; }
    }
}
