/*
 * Implements IProdukt for ELRALINOnline with members that send nothing. Queries return empty
 * lists, actions return false, and only the product data set and the cache return any content.
 */
using System.Collections.Generic;
using System.Web;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Status;
using ixraLio.objekty;
using ixraLio.ERP;
using System.Data.Linq;


namespace ixraLio.Eksport.Interface.Produkt
{
    class ELRALINOnline : IProdukt
    {
        /// <summary>
        /// Holds whatever the caller assigns. The constructor starts it empty, and UpdateCache
        /// hands it back unchanged.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public ELRALINOnline()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            this.CacheObject = new List<DictionaryShop>();
        }

        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }

        public List<DictionaryShop> UpdateCache()
        {
            return this.CacheObject;
        }

        public bool Dokladna()
        {
            return false;
        }

        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        /// <summary>
        /// The only member that returns fetched data, taken straight from ProduktyPomoc.GetDS.
        /// </summary>
        public System.Data.DataSet PobierzProdukty()
        {
            return ProduktyPomoc.GetDS();
        }

        public bool SetAtrybut()
        {
            return false;
        }

        /// <summary>
        /// Returns false without sending anything, like SetAtrybut, Ukryj and WyslijWersje, so
        /// callers see each of these actions as not done.
        /// </summary>
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            return false;
        }

        public bool Ukryj(System.DateTime _data)
        {
            return false;
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            return false;
        }
    }
}
