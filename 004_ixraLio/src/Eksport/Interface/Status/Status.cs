using bralaVik.Helpers.New;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// Carries one order's update from the ERP side to a shop; the shop classes read only the
    /// fields they send, so unused fields can stay at their defaults.
    /// </summary>
    public class Status
    {
        public bool RemoveTags { get; set; }
        public List<string> GUIDs { get; set; }
        public string GUID { get; set; }
        public bool Field1 { get; set; }
        public bool SendBraki { get; set; }
        public bool ReplaceLines { get; set; }
        public bool ReplaceLinesWithRemove { get; set; }
        /// <summary>
        /// umożliwia wymuszenie szukania produktów po EAN
        /// </summary>
        public bool CzyWymusicSzukanieProduktowPoEAN { get; set; }
        /// <summary>
        /// Uruchomi funkcję ustawienia zamówienia na status tylko na podstawie faktury
        /// </summary>
        public bool SetOrderOnlyInvoice { get; set; }
        /// <summary>
        /// Dane dokumentu w PDF do wysłania
        /// </summary>
        public byte[] OrderPDF { get; set; }
        /// <summary>
        /// Lines, GUIDs, ListOrder and OrderPDF are not set here and stay null until a caller fills
        /// them.
        /// </summary>
        public List<bralaVik.ERP.Dokumenty.Linia> Lines { get; set; }
        /// <summary>
        /// Przechowuje ostatni numer zdarzenia
        /// </summary>
        public System.Nullable<long> LastLogId { get; set; }
        /// <summary>
        /// Przechowuje id zamówienia
        /// </summary>
        public long OrderId { get; set; }
        /// <summary>
        /// Przechowuje id kolejnych id zamówień
        /// </summary>
        public List<int> ListOrder { get; set; }

        /// <summary>
        /// Określa numer zamówienia w sklepie
        /// </summary>
        public string OrderNumer { get; set; }
        /// <summary>
        /// Określa rodzaj akcji którą chcemy uruchomić (1 - aktualizacja statusu, 2 - aktualizacja flagi)
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Tag Id (1 - remove, 2 - add)
        /// </summary>
        public int TagID { get; set; }

        /// <summary>
        /// Klient do TAGa
        /// </summary>
        public int TagCustomer { get; set; }

        /// <summary>
        /// Określa rodzaj akcji którą chcemy uruchomić SKU
        /// </summary>
        public string SKU { get; set; }
        /// <summary>
        /// Określa numer subiekta (serie)
        /// </summary>
        public int DokumentSubiekt { get; set; }
        /// <summary>
        /// Określa czy możliwe będzie ustawienie statusu (powinno być ustawione w klasie dziedziczącej IStatus)
        /// </summary>
        public bool BezStatusu { get; set; }
        /// <summary>
        /// Komunikat do wstawienia do sklepu
        /// </summary>
        public string Komunikat { get; set; }
        /// <summary>
        /// Informacja o wypełnieniu
        /// </summary>
        public string DokumnetSubiektNumer { get; set; }
        /// <summary>
        /// Czy strona wysłana do kompletacji
        /// </summary>
        public bool Kompletacja { get; set; }
        /// <summary>
        /// Numer kuriera oraz przewozu
        /// </summary>
        public string NumerPaczki { get; set; }
        /// <summary>
        /// Czy wysłano email
        /// </summary>
        public bool czyWyslanoEmail { get; set; }
        /// <summary>
        /// Czy zrealizowano dokument
        /// </summary>
        public bool czyZrealizowano { get; set; }
        /// <summary>
        /// Jak zaktualizować wartość flagi
        /// </summary>
        public string Aktualizacja { get; set; }
        /// <summary>
        /// braki do wstawiczenia w sklepie
        /// </summary>
        public string MsgBraki { get; set; }
        /// <summary>
        /// Określa czy enkodować dane do sklepu
        /// </summary>
        public bool EnableURLEncode { get; set; }

        /// <summary>
        /// Strings start empty rather than null so that shop requests send an empty value instead
        /// of failing or omitting the parameter.
        /// </summary>
        public Status()
        {
            this.OrderId = 0;
            this.MsgBraki = this.OrderNumer = string.Empty;
            this.Id = 0;
            this.TagID = 0;
            this.DokumentSubiekt = 0;
            // BezStatusu false means a status change is sent by default; a caller must opt out
            // explicitly.
            this.BezStatusu = this.SendBraki = this.Field1 = false;
            this.DokumnetSubiektNumer = string.Empty;
            this.Komunikat = string.Empty;
            this.NumerPaczki = string.Empty;
            this.czyWyslanoEmail = false;
            this.czyZrealizowano = false;
            this.Aktualizacja = string.Empty;
            this.ReplaceLines = false;
            this.ReplaceLinesWithRemove = false;
            this.EnableURLEncode = false;
        }
    }
}
