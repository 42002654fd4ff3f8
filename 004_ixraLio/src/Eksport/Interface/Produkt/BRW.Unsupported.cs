using bralaVik.Helpers.New;
using ixraLio.ERP;
using System;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// The IProdukt members of BRW that BRW.cs does not hold. BRW is a Mirakl marketplace like
    /// Castorama and Leroy Merlin: products are not sent through this handler, so these members
    /// behave as theirs do.
    /// </summary>
    partial class BRW
    {
        public bool Dokladna()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = " Metoda  dokładna  nie jest zaimplementowana", ShopId = Wejscie.IdUstawienia, Type = EventType.Debug });
            return false;
        }

        public DataSet PobierzProdukty()
        {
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
            return true;
        }
    }
}
