/*
 * Meets the IProdukt contract without contacting any shop. The constructor sets up an empty input,
 * output, evLog and CacheObject. Dokladna, Szybka, SetAtrybut, Ukryj and WyslijWersje each add an
 * event of type Inne, carrying the shop's IdUstawienia, to evLog and return false, so callers see
 * each of these operations fail. GetDane and OtherSKU give empty lists, and UpdateCache returns
 * CacheObject unchanged. PobierzProdukty logs the same event and returns the DataSet from
 * ProduktyPomoc.GetDS without adding rows.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Interface.Status;
using System;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Produkt
{
    class OroCommerce : IProdukt
    {
        public List<DictionaryShop> CacheObject { get; set; }

        public List<EventLogHelper> evLog { get; set; }

        public czegoSzukac szukajCo { get; set; }

        public string szukajNazwa { get; set; }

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

        public OroCommerce()
        {
            Wejscie = new input();
            Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CacheObject = new List<DictionaryShop>();
        }

        public bool Dokladna()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = $"Not implemented", ShopId = this.Wejscie.IdUstawienia, Type = EventType.Inne });
            return false;
        }
        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = $"Not implemented", ShopId = this.Wejscie.IdUstawienia, Type = EventType.Inne });
            return false;
        }
        public bool SetAtrybut()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = $"Not implemented", ShopId = this.Wejscie.IdUstawienia, Type = EventType.Inne });
            return false;
        }
        public bool Ukryj(DateTime _data)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = $"Not implemented", ShopId = this.Wejscie.IdUstawienia, Type = EventType.Inne });
            return false;
        }
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        /// <summary>
        /// The DataSet keeps the column layout of ProduktyPomoc.GetDS, so a caller can read it like
        /// a filled one and simply finds no products.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            DataSet xData = ProduktyPomoc.GetDS();
            evLog.Add(new EventLogHelper() { ErrMsg = $"Not implemented", ShopId = this.Wejscie.IdUstawienia, Type = EventType.Inne });

            return xData;
        }
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = $"Not implemented", ShopId = this.Wejscie.IdUstawienia, Type = EventType.Inne });
            return false;
        }
    }
}
