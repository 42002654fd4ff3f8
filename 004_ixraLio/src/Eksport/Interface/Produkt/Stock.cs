using ixraLio.ERP.web;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Stock quantities, availability and delivery data for one product. Times and statuses are
    /// text, and "0" is their default.
    /// </summary>
    public class Stock
    {
        /// <summary>
        /// Sposob dostawy
        /// </summary>
        public string SposobDostawy { get; set; }
        /// <summary>
        /// Plawnowana dostawa
        /// </summary>
        public string PlanowanaDostawa { get; set; }
        /// <summary>
        /// Opis zestawu
        /// </summary>
        public string xmlKomplet { get; set; }
        /// <summary>
        /// Ilość zarezerwowana na innych 
        /// </summary>
        public decimal p_Rezerwacja { get; set; }
        /// <summary>
        /// Ilość wszystkich produktów
        /// </summary>
        public decimal Ilosc { get; set; }
        /// <summary>
        /// Ilość fizyczna
        /// </summary>
        public decimal? StanFizyczny { get; set; }
        /// <summary>
        /// Ilość wirtualna
        /// </summary>
        public decimal? StanWirtualny { get; set; }
        /// <summary>
        /// Ilość sprzedana
        /// </summary>
        public decimal Sprzedano { get; set; }
        /// <summary>
        /// Ilość sprzedana przez 60 dni
        /// </summary>
        public decimal? SalesSixtyDays { get; set; }
        /// <summary>
        /// Czy produkt jest dostepny
        /// </summary>
        public bool p_Dostepny { get; set; }
        /// <summary>
        /// Czy używać domyślnego powiadamiania o niskich stanach
        /// </summary>
        public bool? UseDefaultNotifyQty { get; set; }
        /// <summary>
        /// Czy produkt jest widoczny
        /// </summary>
        public bool p_Widok { get; set; }
        /// <summary>
        /// Czas dostepnosci
        /// </summary>
        public string p_CzasDostepnosci { get; set; }
        /// <summary>
        /// Minimalne zamowienie
        /// </summary>
        public string p_MinOrder { get; set; }
        /// <summary>
        /// Status dostępności
        /// </summary>
        public string p_StatusDostepnosci { get; set; }

        /// <summary>
        /// Identifier of the availability status. It starts empty, not "0".
        /// </summary>
        public string p_StatusDostepnosciId { get; set; }
        /// <summary>
        /// Czas dostepnosci produktu niedostępnego
        /// </summary>
        public string czasNieDost { get; set; }

        /// <summary>
        /// Hours value used when the product is in stock. Null means it is not set.
        /// </summary>
        public int? HourQty { get; set; }
        /// <summary>
        /// Hours value used when the product is out of stock. Null means it is not set.
        /// </summary>
        public int? HourNoQty { get; set; }

        /// <summary>
        /// Null means the value is not set.
        /// </summary>
        public bool? VirtualHit { get; set; }
        /// <summary>
        /// Czas dostepnosci produktu dostępnego
        /// </summary>
        public string czasDost { get; set; }
        /// <summary>
        /// Typ dostepnosci produktu niedostępnego
        /// </summary>
        public string typNieDost { get; set; }
        /// <summary>
        /// Typ dostepnosci produktu dostępnego
        /// </summary>
        public string typDost { get; set; }
        /// <summary>
        /// Magazyn
        /// </summary>
        public cmagazyn Magazyn { get; set; }

        /// <summary>
        /// Data dostawy
        /// </summary>
        public string Dostawa { get; set; }


        /// <summary>
        /// Components of a bundle, created as an empty list.
        /// </summary>
        public List<Zestaw> NowyZestaw { get; set; }

        /// <summary>
        /// StanFizyczny, StanWirtualny and SalesSixtyDays stay null, so a missing value can be told
        /// apart from zero. Magazyn is not created.
        /// </summary>
        public Stock()
        {
            xmlKomplet = string.Empty;
            p_Rezerwacja = decimal.Zero;
            Ilosc = decimal.Zero;
            p_Dostepny = false;
            p_Widok = false;
            p_CzasDostepnosci = "0";
            p_StatusDostepnosci = "0";
            czasNieDost = "0";
            czasDost = "0";
            typNieDost = "0";
            typDost = "0";
            Dostawa = string.Empty;
            p_StatusDostepnosciId = string.Empty;
            SposobDostawy = string.Empty;
            PlanowanaDostawa = string.Empty;
            NowyZestaw = new List<Zestaw>();
        }
    }

    /// <summary>
    /// One component of a bundle. A null Price keeps the component's own price.
    /// </summary>
    public class Zestaw
    {
        /// <summary>
        /// Symbol produktu składowego
        /// </summary>
        public string SKU { get; set; }

        /// <summary>
        /// Ilość danego produktu w zestawie
        /// </summary>
        public int Qty { get; set; }

        /// <summary>
        /// Identyfikator odpowiadający głównemu sklepowi
        /// </summary>
        public long ShopId { get; set; }

        /// <summary>
        /// Opcjonale nadpisanie wartości ceny produktu składowego w zestawie
        /// </summary>
        public Decimal? Price { get; set; }


    }
}
