/*
 * Writes each waybill number from _raport as the tracking code of its Shopware order through PUT
 * orders/{Dok_Id}. It uses the shared static ShopWareREST client, authorized once before the loop.
 * Failures are written to the event log and to ErrMsg, and Export still returns true.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.List
{
    class ShopWareREST : IList
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public ShopWareREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ixraLio.ERP.wyslij.listy.listy _raport)
        {
            Eksport.Shops.ShopWareREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            Eksport.Shops.ShopWareREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            bool res = true;
            foreach (ixraLio.ERP.wyslij.listy.list b in _raport.Listy_przewozowe)
            {
                var data = new Eksport.Shops.Definitions.ShopWareREST.Manage.Order.Order();
                data.trackingCode = b.Numer;
                data.useNumberAsId = true;
                Eksport.Shops.Definitions.ShopWareREST.Response reponse =
                    Eksport.Shops.ShopWareREST.DoRequest<Eksport.Shops.Definitions.ShopWareREST.Response>(
                        string.Format("orders/{0}", b.Dok_Id), Eksport.SendHelperREST.TypeREST.PUT, data);
                // res is reset for each waybill, so a null response or success=false counts as
                // this item's failure regardless of earlier ones.
                res = false;
                if (reponse != null)
                {
                    if (reponse.success)
                    {
                        res = true;
                    }
                }
                if (!res)
                {
                    // ErrMsg is overwritten for each failing waybill, so afterwards it holds only
                    // the last failure.
                    ErrMsg = string.Format("Błąd podczas dodawania listu przewozowego do zamówienia {0}. Opis: {1}", Wejscie.Status.OrderId, Eksport.Shops.ShopWareREST.ErrMsg);
                    ixraLio.objekty.EventLog log = new ixraLio.objekty.EventLog(Wejscie.ConnStrEmo)
                    {
                        Source = Wejscie.Aplikacja
                    };
                    log.WriteEntry(ErrMsg, System.Diagnostics.EventLogEntryType.Error);
                }
            }
            // Callers learn of failures only through the event log and ErrMsg.
            return true;
        }

    }
}
