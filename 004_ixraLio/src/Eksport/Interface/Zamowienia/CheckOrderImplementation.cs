/*
 * Checks whether an incoming order was already received, searching either the ERP order list or
 * the locally stored orders, and reports a found flag with the matching order id. Both overloads
 * start from a not-found result and fill it from the first match only. They differ only in the
 * local search, which uses the shop number string in one and a numeric shop id in the other.
 */
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;

using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    public class CheckOrderImplementation
    {

        /// <summary>
        /// Sprawdzenie czy takie zamówienia otrzymał wcześniej
        /// </summary>
        /// <param name="Number">Sprawdzony numer</param>
        /// <param name="checkERP">Czy sprawdzać w ERP</param>
        public static ItIsOrder Check(string Number, bool checkERP, string prefiks, List<Data.zamowienia> CurrentOrders, List<ERPOrders> ErpOrders)
        {
            ItIsOrder ret = new ItIsOrder() { IsOrder = false, Id = 0 };

            if (checkERP)
            {
                //sprawdż czy jest taki numer w tabeli zamówień;
                var order_exists = ErpOrders.Where(a => a.Number.Split('/')[0].Trim() == Number).FirstOrDefault();
                if (order_exists != null)
                {

                    ret.Id = order_exists.Id;
                    ret.IsOrder = true;

                }
            }
            else
            {
                var order_exists = CurrentOrders.Where(a => a.lz_NumerSklepu == Number).FirstOrDefault();
                if (order_exists != null)
                {

                    // A matched local order whose lz_Zamowienie is null yields IsOrder true with
                    // Id 0.
                    ret.Id = order_exists.lz_Zamowienie.GetValueOrDefault();
                    ret.IsOrder = true;

                }
            }

            // Id stays 0 whenever IsOrder is false.
            return ret;
        }

        public static ItIsOrder Check(string Number, bool checkERP, string prefiks, long id, List<Data.zamowienia> CurrentOrders, List<ERPOrders> ErpOrders)
        {
            ItIsOrder ret = new ItIsOrder() { IsOrder = false, Id = 0 };

            if (checkERP)
            {
                //sprawdż czy jest taki numer w tabeli zamówień;
                var order_exists = ErpOrders.Where(a => a.Number.Split('/')[0].Trim() == Number).FirstOrDefault();
                if (order_exists != null)
                {

                    ret.Id = order_exists.Id;
                    ret.IsOrder = true;


                }
            }
            else
            {
                // Number is not used here, so two orders with different numbers but the same id
                // count as one.
                var order_exists = CurrentOrders.Where(a => a.lz_IdSklepu == id).FirstOrDefault();
                if (order_exists != null)
                {

                    ret.Id = order_exists.lz_Zamowienie.GetValueOrDefault();
                    ret.IsOrder = true;

                }
            }

            return ret;
        }

    }


}
