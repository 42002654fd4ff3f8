using System.Collections.Generic;

namespace bralaVik.web
{
    /// <summary>
    /// A row of the report of an order import: which steps went through (transaction, ERP, web
    /// API, update) and the message.
    /// </summary>
    public class ReportViewModel
    {
        public long Id { get; set; }
        public string Zamowienie { get; set; }
        public string Klient { get; set; }
        public string Dostawa { get; set; }
        public int Ilosc { get; set; }
        public decimal Kwota { get; set; }
        public bool Transakcja { get; set; }
        public bool Subiekt { get; set; }
        public bool WebAPI { get; set; }
        public bool Aktualizacja { get; set; }
        public string Komunikat { get; set; }

        /// <summary>
        /// The order as JSON.
        /// </summary>
        public string Shop { get; set; }

        public List<TimeDebug> Debugs { get; set; }

        // The report window (s_zam_rap) has these columns and keeps them hidden.
        public string Document { get; set; }
        public string Message { get; set; }
        public string History { get; set; }
        public string Detail { get; set; }
    }
}
