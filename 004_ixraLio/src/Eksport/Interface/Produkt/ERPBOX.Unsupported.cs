using bralaVik.Helpers.New;
using System;
using System.Data;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// The IProdukt members of ERPBOX that ERPBOX.cs does not hold: the ERPBOX handler sends
    /// products (Dokladna) and stocks and prices (Szybka) only, so these answer as the
    /// handlers of the other shops do for what they don't support.
    /// </summary>
    partial class ERPBOX
    {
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

        public bool Ukryj(DateTime _data)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = " Metoda  ukryj nie jest zaimplementowana", ShopId = Wejscie.IdUstawienia, Type = EventType.Debug });
            return false;
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            return true;
        }
    }
}
