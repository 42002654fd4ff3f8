/*
 * Reports shipment numbers to an ASPShops shop and marks each report entry as received or not,
 * based on the reply. Export builds the shop client from the connection string and settings id in
 * Wejscie. It posts every Numer of Wejscie.List as a VIN in one request, then matches the reply
 * back to _raport.Listy_przewozowe by number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Eksport.Interface.Produkt.ASPShops.Documents;
using ixraLio.Eksport.Interface.Produkt.ASPShops.Fast;
using ixraLio.Eksport.Shops;
using ixraLio.ERP.wyslij.listy;

namespace ixraLio.Eksport.Interface.List
{
    class ASPShop : IList
    {
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public input Wejscie { get; set; }
        public ASPShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        public bool Export(ref listy _raport)
        {
            var lp = _raport.Listy_przewozowe.Cast<list>().ToList();

            var asp = new ixraLio.Eksport.Shops.ASPShop(Wejscie.ConnStrEmo,Wejscie.IdUstawienia);
            asp.ForceAuthorizationIfNecessary(Wejscie.Url);
            VINS vins = new VINS();

            // Login may carry a token after a pipe: "user|tok" gives auth_user "user" and
            // auth_token "tok". "user" alone leaves the token unset, and any part after a second
            // pipe is not used.
            var split = Wejscie.Login.Split('|');
            vins.auth_user = split[0];
            if (split.Count() > 1)
            {
                vins.auth_token = split[1];
            }
            vins.auth_pwd = Wejscie.Pwd;

            List<VIN> vin = new List<VIN>();
            foreach(list l in Wejscie.List.Listy_przewozowe)
            {
                vin.Add(new VIN() { vin = l.Numer});
            }
            vins.vins = vin.ToArray();

            ResponseVIN rv = asp.DoRequest<ResponseVIN>("vins", SendHelperREST.TypeREST.POST, vins);
            // A null reply marks every report entry as not received, and Export still returns
            // true.
            if (rv != null)
            {
                foreach(ERP.wyslij.listy.list l in _raport.Listy_przewozowe)
                {
                    // Only the first reply item whose VIN equals the entry's number counts; its
                    // msg is appended to Msg and its status becomes Odebrano.
                    var _result = rv.data.Where(a => a.VIN == l.Numer).FirstOrDefault();
                    if (_result != null)
                    {
                        l.Msg += _result.msg;
                        l.Odebrano = _result.status;
                    }
                    else
                    {
                        l.Odebrano = false;
                    }
                }
            }
            else
            {
                foreach (ERP.wyslij.listy.list l in _raport.Listy_przewozowe)
                {
                    l.Odebrano = false;
                }
            }
            return true;
        }
        public class ErrMessage
        {
            public long Id { get; set; }
            public string ErrMsg { get; set; }
        }
    }
}
