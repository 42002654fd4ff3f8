using ixraLio.ERP.web;
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Up to twelve attribute name/value pairs held in matching Nazwa/Wartosc slots. For example,
    /// Nazwa2 belongs with Wartosc2.
    /// </summary>
    public class Atrybut
    {
        /// <summary>
        /// Separator pobierany z kontroki
        /// </summary>
        public string SeparatorAtrybutu { get; set; }
        /// <summary>
        /// Opcje dla zdjec z wariantu
        /// </summary>
        public string variantImage { get; set; }
        /// <summary>
        /// Nazwa pierwszego atrybiutu
        /// </summary>
        public string Nazwa { get; set; }
        /// <summary>
        /// Nazwa drugiego atrybutu
        /// </summary>
        public string Nazwa2 { get; set; }
        /// <summary>
        /// Nazwa trzeciego atrybutu
        /// </summary>
        public string Nazwa3 { get; set; }
        /// <summary>
        /// Nazwa czwartego atrybutu
        /// </summary>
        public string Nazwa4 { get; set; }
        /// <summary>
        /// Nazwa piatego atrybutu
        /// </summary>
        public string Nazwa5 { get; set; }
        /// <summary>
        /// Nazwa szóstego atrubutu
        /// </summary>
        public string Nazwa6 { get; set; }
        /// <summary>
        /// Nazwa siódmego atrybutu
        /// </summary>
        public string Nazwa7 { get; set; }
        /// <summary>
        /// Nazwa ósmego atrybutu
        /// </summary>
        public string Nazwa8 { get; set; }
        /// <summary>
        /// Nazwa dziewiątego atrybutu
        /// </summary>
        public string Nazwa9 { get; set; }
        /// <summary>
        /// Nazwa dziesiątego atrybutu
        /// </summary>
        public string Nazwa10 { get; set; }
        /// <summary>
        /// Nazwa jedenastego atrybiutu
        /// </summary>
        public string Nazwa11 { get; set; }
        /// <summary>
        /// Nazwa dwunastego atrybutu
        /// </summary>
        public string Nazwa12 { get; set; }
        /// <summary>
        /// Wartość pierwszego atrybutu
        /// </summary>
        public string Wartosc { get; set; }
        /// <summary>
        /// Wartość drugiego atrybutu
        /// </summary>
        public string Wartosc2 { get; set; }
        /// <summary>
        /// Wartość trzeciego atrybutu
        /// </summary>
        public string Wartosc3 { get; set; }
        /// <summary>
        /// Wartość czwartego atrybutu
        /// </summary>
        public string Wartosc4 { get; set; }
        /// <summary>
        /// Wartość piątego atrybutu
        /// </summary>
        public string Wartosc5 { get; set; }
        /// <summary>
        /// Wartość szóstego atrubutu
        /// </summary>
        public string Wartosc6 { get; set; }
        /// <summary>
        /// Wartość siódmego atrybutu
        /// </summary>
        public string Wartosc7 { get; set; }
        /// <summary>
        /// Wartość ósmego atrybutu
        /// </summary>
        public string Wartosc8 { get; set; }
        /// <summary>
        /// Wartość dziewiątego atrybutu
        /// </summary>
        public string Wartosc9 { get; set; }
        /// <summary>
        /// Wartość dziesiątego atrybutu
        /// </summary>
        public string Wartosc10 { get; set; }
        /// <summary>
        /// Wartość jedenastego atrybiutu
        /// </summary>
        public string Wartosc11 { get; set; }
        /// <summary>
        /// Wartość dwunastego atrybutu
        /// </summary>
        public string Wartosc12 { get; set; }
        /// <summary>
        /// Dostarczenie wariantu produktu
        /// </summary>
        public Wariant Wariant { get; set; }
        /// <summary>
        /// Drugi wariant
        /// </summary>
        public Wariant Wariant2 { get; set; }
        /// <summary>
        /// Cechy
        /// </summary>
        public cmagazyn magazynCechy { get; set; }

        /// <summary>
        /// Only slots 1–5 are set to empty strings. Slots 6–12 and magazynCechy start as null, so
        /// readers of those slots must handle null.
        /// </summary>
        public Atrybut()
        {
            SeparatorAtrybutu = string.Empty;
            Nazwa = string.Empty;
            Nazwa2 = string.Empty;
            Nazwa3 = string.Empty;
            Nazwa4 = string.Empty;
            Nazwa5 = string.Empty;
            Wartosc = string.Empty;
            Wartosc2 = string.Empty;
            Wartosc3 = string.Empty;
            Wartosc4 = string.Empty;
            Wartosc5 = string.Empty;
            Wariant = new Wariant() { Name = string.Empty, Value = string.Empty };
            Wariant2 = new Wariant() { Name = string.Empty, Value = string.Empty };
            variantImage = string.Empty;
        }
    }

    /// <summary>
    /// One name/value pair of a product variant.
    /// </summary>
    public class Wariant
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public Wariant()
        {

        }
    }
    /// <summary>
    /// Image option values for a variant. Both start at 0.
    /// </summary>
    public class AtrybutOutPut
    {
        /// <summary>
        /// Przechowalnia dla opcji pobierających zdjecia z wariantu
        /// </summary>
        public ulong cechaVariantImage { get; set; }
        /// <summary>
        /// Zdjecia wariantu pobierane zdalnie
        /// </summary>
        public ulong variantImage { get; set; }
        public AtrybutOutPut()
        {
            this.variantImage = 0;
            this.cechaVariantImage = 0;
        }
    }
    /// <summary>
    /// Describes a product change to push to a shop. Both Sklep (int) and IdSklepu (long) exist,
    /// and a caller has to choose which one to read.
    /// </summary>
    public class ProduktOutPut
    {
        /// <summary>
        /// Oznacza ze zmiany w atrybutach symbol2 i symbol3 nie maja powodować zmian w nadrzędnym produkcie i jego dzieciach
        /// </summary>
        public string typWebserwisu { get; set; }
        /// <summary>
        /// Output dla atrybutu
        /// </summary>
        public AtrybutOutPut Atrybut { get; set; }
        /// <summary>
        /// Id sklepu, na ktory ma zostać wysłany produkt
        /// </summary>
        public int Sklep { get; set; }
        /// <summary>
        /// Id sklepu, na ktory ma zostać wysłany produkt (Nowy i multisklepy dostarczają obsługi long)
        /// </summary>
        public long IdSklepu { get; set; }

        /// <summary>
        /// Symbol produktu, ktory ma być wysłany do sklepu
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// Nazwa produktu, ktory ma być wysłany do sklepu
        /// </summary>
        public string Nazwa { get; set; }

        /// <summary>
        /// Data ostatniej zmiany produktu
        /// </summary>
        public DateTime Data { get; set; }
        /// <summary>
        /// Status w eMagazynie
        /// </summary>
        public bool? Status { get; set; }
        /// <summary>
        /// Cena produktu, ktory ma być wysłany do sklepu
        /// </summary>
        public decimal? Cena { get; set; }
        /// <summary>
        /// Id Atrybutu, ktory zostal zmieniony w eMagazynie
        /// </summary>
        public long IdAtrybutu { get; set; }
        /// <summary>
        /// Nazwa paczki w eMagazynie
        /// </summary>
        public string Paczka { get; set; }
        /// <summary>
        /// Przechowywanie informacji o nazwie bazy danych w eMagazynie
        /// </summary>
        public string DBName { get; set; }
        /// <summary>
        /// Symbol uzywany do aktualizacji produktu w sklepie
        /// </summary>
        public string SK { get; set; } = string.Empty;

        /// <summary>
        /// Przechowywanie informacji na temat stanu produktu
        /// </summary>
        public decimal? Ilosc { get; set; }

        /// <summary>
        /// Przechowywanie informacji o tym czy ma zmienic widok produktu ustawienie dostepnosci w shoper
        /// </summary>
        public int Dystrybutor { get; set; }

        /// <summary>
        /// Baza sprzeda?y
        /// </summary>
        public int Wirtualny { get; set; }

        /// <summary>
        /// Product identifier. The constructor sets it to 0.
        /// </summary>
        public int Produkt { get; set; }

        /// <summary>
        /// Informacje czy mają zostać usunięte informacje z magazynu produktów
        /// </summary>
        public bool CzyUsunac { get; set; }

        /// <summary>
        /// Ids start at 0 and typWebserwisu starts empty. Data, Status, Cena and Ilosc are not set
        /// here.
        /// </summary>
        public ProduktOutPut()
        {
            this.Atrybut = new AtrybutOutPut();
            this.IdSklepu = 0;
            this.Sklep = 0;
            this.IdAtrybutu = 0;
            this.Produkt = 0;
            this.typWebserwisu = string.Empty;
            this.CzyUsunac = false;
        }
    }
}
