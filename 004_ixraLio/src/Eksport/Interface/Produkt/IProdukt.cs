using ixraLio.Eksport.Interface.Status;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.ERP;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory;
using ixraLio.Eksport.Interface.Produkt.IAI.Stock;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IProdukt
    {
        /// <summary>
        /// Wejście do Modułu Produkt
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wyjście Modułu Produktu
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Field used for the search, together with szukajNazwa.
        /// </summary>
        czegoSzukac szukajCo { get; set; }

        /// <summary>
        /// Text matched against the field chosen in szukajCo.
        /// </summary>
        string szukajNazwa { get; set; }

        /// <summary>
        /// Dokładny eksport
        /// </summary>
        /// <returns>Działanie modułu</returns>
        bool Dokladna();

        /// <summary>
        /// Szybki eksport (Nie sprawdza kluczów obcych)
        /// </summary>
        /// <returns>Działanie modułu</returns>
        bool Szybka(ixraLio.ERP.paczka xProdukt, List<GroupPrice> prices);

        /// <summary>
        /// Szybki zapisu w atrybutach dodatkowy w produkcie
        /// </summary>
        /// <returns>Działanie modułu</returns>
        bool SetAtrybut();

        /// <summary>
        /// Ukrywa towar, który nie był aktualizowany (Na podstawie wejścia Produkt.DataWysylania)
        /// </summary>
        bool Ukryj(DateTime _data);

        /// <summary>
        /// Reads shop dictionaries. When withOutProducts is true, product entries are skipped.
        /// </summary>
        List<DictionaryShop> GetDane(bool withOutProducts);

        /// <summary>
        /// Fetches all products into a DataSet.
        /// </summary>
        DataSet PobierzProdukty();

        /// <summary>
        /// Dictionary cache used to map ERP values to shop ids.
        /// </summary>
        List<DictionaryShop> CacheObject { get; set; }

        /// <summary>
        /// Rebuilds the cache and returns the new contents.
        /// </summary>
        List<DictionaryShop> UpdateCache();

        /// <summary>
        /// Sends a language version of one product's name.
        /// </summary>
        bool WyslijWersje(string _lang, string _symbol, string _name);

        /// <summary>
        /// Returns shop SKUs that exist in the shop.
        /// </summary>
        List<ShopStatus> OtherSKU();

        List<EventLogHelper> evLog { get; set; }
    }

    /// <summary>
    /// Order matters, because members have implicit values 0 to 6.
    /// </summary>
    public enum czegoSzukac
    {
        symbol,
        nazwa,
        producent,
        ean,
        updatedDays,
        idSklepu,
        // No filter: every product (s_produkty's default).
        Wszystkie
    }

    /// <summary>
    /// Explicit values, because they are stored with cache entries. Never reuse a number.
    /// </summary>
    public enum TypDictionary
    {
        Producer = 1,
        Variant = 2,
        Unit = 3,
        Taxes = 4,
        Gauges = 5,
        VariantGroup = 6,
        VariantValue = 7,
        Promo = 8,
        Product = 9,
        Stock = 10,
        Shop = 11,
        Warehouse = 12,
        Currency = 13,
        Categories = 14,
        ProductNotExist = 15,
        Sets = 16,
        Product2Producer = 17,
        Attribute = 18,
        AttributeFeature = 19,
        Field = 20,
        FieldValue = 21,
        ApiloPayment = 22,
        ApiloCarrier = 23,
        ApiloSaleChannel = 24,
        ApiloPlatform = 25
    }
}
