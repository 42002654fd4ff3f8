/*
 * Fulfils IProdukt with stub behaviour, and no method inspects its parameters. Dokladna, Szybka
 * and Ukryj each add a Debug entry to evLog using Wejscie.IdUstawienia as ShopId and return false.
 * SetAtrybut and WyslijWersje return true without logging. GetDane, OtherSKU and UpdateCache
 * create and return empty lists. PobierzProdukty returns the DataSet from ProduktyPomoc.GetDS
 * after adding its own Debug entry, and the constructor creates the objects those log calls read.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Status;
using System;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Produkt
{
    class Ebay : IProdukt
    {
        #region IProdukt Members

        public System.Collections.Generic.List<DictionaryShop> CacheObject
        {
            get; set;
        }

        /// <summary>
        /// Grows by one entry per logging call and is never cleared here. Each entry's ShopId
        /// reflects Wejscie at call time, so changing Wejscie between calls changes later entries.
        /// </summary>
        public System.Collections.Generic.List<EventLogHelper> evLog
        {
            get; set;
        }

        public czegoSzukac szukajCo
        {
            get; set;
        }

        public string szukajNazwa
        {
            get; set;
        }

        public input Wejscie
        {
            get; set;
        }

        public output Wyjscie
        {
            get; set;
        }

        public Ebay()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        public bool Dokladna()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = " Metoda  dokładna  nie jest zaimplementowana", ShopId = Wejscie.IdUstawienia, Type = EventType.Debug });
            return false;
        }

        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            // A new empty list on every call, independent of withOutProducts and of CacheObject.
            return new List<DictionaryShop>();
        }

        public List<ShopStatus> OtherSKU()
        {
            var _retval = new List<ShopStatus>();
            return _retval;
        }

        public DataSet PobierzProdukty()
        {

            // The result comes straight from GetDS. Its exceptions reach the caller before any log
            // entry is written.
            DataSet dsRet = ProduktyPomoc.GetDS();

            evLog.Add(new EventLogHelper() { ErrMsg = " Metoda  ukryj nie jest zaimplementowana", ShopId = Wejscie.IdUstawienia, Type = EventType.Debug });
            return dsRet;
        }

        public bool SetAtrybut()
        {
            return true;
        }

        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = " Metoda szybka nie jest zaimplementowana", ShopId = Wejscie.IdUstawienia, Type = EventType.Debug });
            return false;
        }

        public bool Ukryj(DateTime _data)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = " Metoda  ukryj nie jest zaimplementowana", ShopId = Wejscie.IdUstawienia, Type = EventType.Debug });
            return false;
        }

        public List<DictionaryShop> UpdateCache()
        {

            return new List<DictionaryShop>();

        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            // Returns true without reading _lang, _symbol or _name and without logging.
            return true;
        }

        #endregion
    }
}
