/*
 * Part of a Shoper REST product class behind IProdukt: it holds caller-settable state (a shop
 * dictionary cache, event log entries, search criteria, input and output objects) and gives the
 * cache and SKU status calls their behaviour here.
 */
using bralaVik;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Products;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OAuth;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Data.Odbc;


namespace ixraLio.Eksport.Interface.Produkt
{
    partial class ShoperREST : IProdukt
    {
        public List<DictionaryShop> CacheObject { get; set; }

        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        public czegoSzukac szukajCo { get; set; }

        public string szukajNazwa { get; set; }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }


        /// <summary>
        /// Starts as an empty list on each instance, so it is never null at construction.
        /// </summary>
        private List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product> xLocalProducts = new List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product>();



        /// <summary>
        /// Gives every property a fresh non-null object, so callers can use them before setting
        /// their own.
        /// </summary>
        public ShoperREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();

        }

        /// <summary>
        /// Hands back the same list instance without refreshing it, so a caller's changes alter
        /// this object's cache.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        /// <summary>
        /// Returns a new empty list on every call; no status entries are produced here.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            List<ShopStatus> lista = new List<ixraLio.Eksport.Interface.Status.ShopStatus>();
            return lista;
        }
    }
}
