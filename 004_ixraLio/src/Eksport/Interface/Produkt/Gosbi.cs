/*
 * Implements IProdukt for this shop with placeholder behaviour only. Dokladna, Szybka and Ukryj
 * log a fixed message as a KomunikatIstotny event in evLog and return false, while SetAtrybut and
 * WyslijWersje return true without doing anything. GetDane and OtherSKU return empty lists, and
 * UpdateCache returns CacheObject unchanged.
 */
using ixraLio.Eksport.Interface.Status;
using ixraLio.ERP;
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Produkt
{
    class Gosbi : IProdukt
    {
        public List<DictionaryShop> CacheObject { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public Gosbi()
        {
            this.Wejscie = new input() { };
            this.Wyjscie = new output() { };
            this.evLog = new List<EventLogHelper>();
            this.CacheObject = new List<DictionaryShop>();
        }

        public List<DictionaryShop> UpdateCache()
        { return CacheObject; }

        public bool Dokladna()
        {
            // The event has empty SKU and stack trace, so only the shop settings id identifies
            // where it came from.
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie zaimplementowana", ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.KomunikatIstotny });
            return false;
        }

        public List<DictionaryShop> GetDane(bool withOutProducts)
        { return new List<DictionaryShop>(); }

        public List<ShopStatus> OtherSKU()
        {
            var lst = new List<ShopStatus>();
            return lst;
        }

        /// <summary>
        /// Delegates to ProduktyPomoc.GetDS and returns its DataSet as it is.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            var ds = ProduktyPomoc.GetDS();
            return ds;
        }

        /// <summary>
        /// Reports success without sending anything, so callers see no error for attributes on this
        /// shop.
        /// </summary>
        public bool SetAtrybut()
        {
            return true;
        }

        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            // The package and prices arguments are not read; the call only logs and returns false.
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie zaimplementowana", ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.KomunikatIstotny });
            return false;
        }

        public bool Ukryj(DateTime _data)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie zaimplementowana", ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.KomunikatIstotny });
            return false;
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        { return true; }
    }
}
