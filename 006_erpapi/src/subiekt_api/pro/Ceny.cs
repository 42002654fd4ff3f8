/*
 * Holds one product's price record for a derived class to store: an id, the product id, the
 * currency id, unit and rate, and one net and one gross price for each of ten levels. The class is
 * abstract, so each derived class supplies Dodaj, Zmien and Sprawdz, each of which reports its
 * outcome as a bool. Nothing here checks or computes fields, so net and gross prices are set
 * independently of each other.
 */
namespace subiekt_api.pro
{
    /// <summary>
    /// The prices of one product: net and gross price levels 0 to 9, the currency and its rate.
    /// The ERP writer (erp_api.wapro.produkt.PriceRecords) stores them in its own tables.
    /// </summary>
    public abstract partial class Ceny
    {
        public int Tc_id { get; set; }
        public int Tc_idtowar { get; set; }
        public string Tc_walutaid { get; set; }
        public string Tc_walutajedn { get; set; }
        /// <summary>
        /// The rate defaults to 0, like every decimal here, so a record that is never filled
        /// carries a zero rate and zero prices.
        /// </summary>
        public decimal Tc_walutakurs { get; set; }
        public decimal Tc_cenanetto0 { get; set; }
        public decimal Tc_cenanetto1 { get; set; }
        public decimal Tc_cenanetto2 { get; set; }
        public decimal Tc_cenanetto3 { get; set; }
        public decimal Tc_cenanetto4 { get; set; }
        public decimal Tc_cenanetto5 { get; set; }
        public decimal Tc_cenanetto6 { get; set; }
        public decimal Tc_cenanetto7 { get; set; }
        public decimal Tc_cenanetto8 { get; set; }
        public decimal Tc_cenanetto9 { get; set; }
        public decimal Tc_cenabrutto0 { get; set; }
        public decimal Tc_cenabrutto1 { get; set; }
        public decimal Tc_cenabrutto2 { get; set; }
        public decimal Tc_cenabrutto3 { get; set; }
        public decimal Tc_cenabrutto4 { get; set; }
        public decimal Tc_cenabrutto5 { get; set; }
        public decimal Tc_cenabrutto6 { get; set; }
        public decimal Tc_cenabrutto7 { get; set; }
        public decimal Tc_cenabrutto8 { get; set; }
        public decimal Tc_cenabrutto9 { get; set; }

        /// <summary>
        /// Dodaj, Zmien and Sprawdz return only a bool, and this class has no error text, so any
        /// failure detail has to come from the derived class.
        /// </summary>
        public abstract bool Dodaj();
        public abstract bool Zmien();
        public abstract bool Sprawdz();
    }
}
