/*
 * Drop-shipping supplier contract: GetLogin takes credentials, MakeOrder turns an order Input into
 * a Request, getters return delivery, address and payment lists, and IsImplemented reports
 * support.
 */
using ixraLio.Eksport.Interface.Status;
using ixraLio.Data.ELRALIN;
using System.Collections.Generic;
using WebPWrapper;
using static ixraLio.DropShipping.Input;

namespace ixraLio.DropShipping
{
    public interface IOrder
    {
        void GetLogin(List<Authorization.AuthObject> input);
        Request MakeOrder(Input order);
        List<sl_delivery> GetDeliveries();
        List<sl_delivery> GetAddresses();
        List<ixraLio.Data.ELRALIN.sl_payment> GetPayments();
        bool IsImplemented();
        
    }
}
