/*
 * Holds the IProdukt state properties and answers with empty results. The constructor creates
 * Wejscie, Wyjscie, evLog and CacheObject, so none of them is null after construction. GetDane and
 * OtherSKU each build and return a new empty list without reading their argument or any property.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Status;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class BRW : IProdukt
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

        public BRW()
        {
            // Creating these four objects here lets callers set values on Wejscie or add to evLog
            // right after construction without a null check.
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        public System.Collections.Generic.List<DictionaryShop> GetDane(bool withOutProducts)
        {
            // withOutProducts is ignored. The result is always a new list, never CacheObject
            // itself.
            var _retval = new List<DictionaryShop>();
            return _retval;
        }

        public List<ShopStatus> OtherSKU()
        {
            var _retval = new List<ShopStatus>();
            return _retval;
        }

        #endregion
    }
}
