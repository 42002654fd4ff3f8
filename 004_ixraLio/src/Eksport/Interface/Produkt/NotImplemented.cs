/*
 * Supplies an IProdukt implementation whose every method returns a fixed outcome without using its
 * arguments. Dokladna, Szybka and Ukryj push a Debug EventLogHelper with ShopId from
 * Wejscie.IdUstawienia onto evLog and return false. SetAtrybut and WyslijWersje return true with
 * no log entry. GetDane, OtherSKU and UpdateCache each return a newly created empty list.
 * PobierzProdukty logs and returns whatever ProduktyPomoc.GetDS yields. The constructor makes
 * Wejscie, Wyjscie, evLog and CacheObject non-null from the start.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Status;
using System;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Produkt
{
    class NotImplemented : IProdukt
    {
        #region IProdukt Members

        /// <summary>
        /// Created empty by the constructor and neither read nor filled here. GetDane and
        /// UpdateCache return separate lists rather than this one.
        /// </summary>
        public System.Collections.Generic.List<DictionaryShop> CacheObject
        {
            get;
            set;
        }

        public List<EventLogHelper> evLog
        {
            get;
            set;
        }

        public czegoSzukac szukajCo
        {
            get;
            set;
        }

        public string szukajNazwa
        {
            get;
            set;
        }

        public input Wejscie
        {
            get;
            set;
        }

        public output Wyjscie
        {
            get;
            set;
        }

        public NotImplemented()
        {
            // Each logging method reads Wejscie.IdUstawienia and adds to evLog, so both must exist
            // before any call. Setting either to null later makes those calls throw.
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

        public System.Collections.Generic.List<DictionaryShop> GetDane(bool withOutProducts)
        {
            var _retval = new List<DictionaryShop>();
            return _retval;
        }

        public List<ShopStatus> OtherSKU()
        {
            var _retval = new List<ShopStatus>();
            return _retval;
        }

        public DataSet PobierzProdukty()
        {

            // The DataSet is passed through unchanged. If GetDS throws, the log line below never
            // runs.
            DataSet dsRet = ProduktyPomoc.GetDS();

            evLog.Add(new EventLogHelper() { ErrMsg = " Metoda  ukryj nie jest zaimplementowana", ShopId = Wejscie.IdUstawienia, Type = EventType.Debug });
            return dsRet;
        }

        public bool SetAtrybut()
        {
            return true;
        }

        public bool Szybka(paczka xProdukt, System.Collections.Generic.List<GroupPrice> prices)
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
            // Returns an empty list; the earlier CacheObject contents are neither used nor
            // changed.
            var ret = new List<DictionaryShop>();
            return ret;
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            // Returns true and ignores _lang, _symbol and _name, so every input reports success.
            return true;
        }

        #endregion
    }
}
