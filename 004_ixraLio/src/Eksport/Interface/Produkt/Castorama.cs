/*
 * Implements IProdukt with fixed answers and no use of its parameters or of szukajCo and
 * szukajNazwa. Calls to Dokladna, Szybka and Ukryj each append one Debug EventLogHelper to evLog,
 * keyed by Wejscie.IdUstawienia, and report false. SetAtrybut and WyslijWersje report true with no
 * entry, while GetDane, OtherSKU and UpdateCache return newly built empty lists. PobierzProdukty
 * forwards the DataSet produced by ProduktyPomoc.GetDS after logging.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Status;
using System;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Produkt
{
    class Castorama : IProdukt
    {
        #region IProdukt Members

        public System.Collections.Generic.List<DictionaryShop> CacheObject
        {
            get; set;
        }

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

        public Castorama()
        {
            // Every logging method reads Wejscie.IdUstawienia, so Wejscie must stay non-null.
            // Assigning null through the setter later makes those calls throw
            // NullReferenceException.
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

            // The DataSet is returned exactly as GetDS gives it. This method adds only the log
            // entry.
            DataSet dsRet = ProduktyPomoc.GetDS();

            evLog.Add(new EventLogHelper() { ErrMsg = " Metoda  ukryj nie jest zaimplementowana", ShopId = Wejscie.IdUstawienia, Type = EventType.Debug });
            return dsRet;
        }

        public bool SetAtrybut()
        {
            // Returns true without an evLog entry, unlike the false-returning methods, so the
            // result alone reports success.
            return true;
        }

        public bool Szybka(paczka xProdukt, System.Collections.Generic.List<GroupPrice> prices)
        {
            // xProdukt and prices are never dereferenced, so null arguments give the same false
            // result.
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
            return true;
        }

        #endregion
    }
}
