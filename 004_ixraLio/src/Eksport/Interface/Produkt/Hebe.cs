using DocumentFormat.OpenXml.ExtendedProperties;
using DocumentFormat.OpenXml.Office2010.Excel;
using bralaVik.Helpers.New;
using calbetro.WSDL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Connector for one store channel. Every list property is created in the constructor, so
    /// callers can read them without a null check.
    /// </summary>
    class Hebe : IProdukt
    {

        /// <summary>
        /// Obiekt przechowujacy integracja wejsciowa - klucze itp
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Wyjsciowa informacja z API
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Lista komunikatów z wykonania
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Obiekt przechowujacy cache'owanie tabeli Produkty z bazy emo
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }

        /// <summary>
        /// Co jest szukane - po nazwie/symbol/id
        /// </summary>
        public czegoSzukac szukajCo { get; set; }

        /// <summary>
        /// Szukana fraza
        /// </summary>
        public string szukajNazwa { get; set; }

        public Hebe()
        {
            // Wejscie and Wyjscie start as empty objects, so keys and API output can be assigned
            // field by field without a null check.
            Wejscie = new input();
            Wyjscie = new output();
            CacheObject = new List<DictionaryShop>(); // Inicjalizacja w konstruktorze
            // Searching starts by symbol; callers that search by name or id must set szukajCo
            // themselves.
            szukajCo = czegoSzukac.symbol;

            // log zdarzen podczas inicjalizacji
            evLog = new List<EventLogHelper>();
        }

        public bool Dokladna()
        {
            throw new NotImplementedException();
        }

        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            // Always returns a new empty list whatever withOutProducts is, so callers iterating
            // the result see no items and never get null.
            return new List<DictionaryShop>();
        }

        public List<Status.ShopStatus> OtherSKU()
        {
            // A fresh empty list on every call, so changes a caller makes to it never reach other
            // callers.
            return new List<Status.ShopStatus>();
        }

        /// <summary>
        /// Pobiera dane produktu wraz z walutami
        /// </summary>
        public DataSet PobierzProdukty()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Wysłanie atrybutu w ramach produktu - dodatkowe informacje - etap 2.0
        /// </summary>
        public bool SetAtrybut()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Aktualizacja produktu szyburzej
        /// </summary>
        /// <param name="xProdukt">Przekazuje obiekt produkt z paczki</param>
        public bool Szybka(ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Ukrycie produktu
        /// </summary>
        /// <param name="_data">Przekazuje datę</param>
        public bool Ukryj(DateTime _data)
        {
            throw new NotImplementedException();
        }

        public List<DictionaryShop> UpdateCache()
        {
            // Leaves CacheObject untouched and returns a new empty list, so the cache keeps
            // whatever was assigned to it earlier.
            return new List<DictionaryShop>();
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            throw new NotImplementedException();
        }
    }
}
