/*
 * Sends tracking numbers to an AtomStore shop over its SOAP service, then sets order statuses one
 * by one. Export builds one XML document for all entries of Wejscie.List and posts it with
 * SetOrders. Only if the shop answers "ok" (in any case, with surrounding spaces ignored) does it
 * walk _raport.Listy_przewozowe to set statuses and mark entries received. The client lives in a
 * using block, so it is disposed once both kinds of call are done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.ERP.wyslij.listy;
using calbetro.WSDL.AtomApiService;

namespace ixraLio.Eksport.Interface.List
{
    class AtomStore:IList
    {
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public input Wejscie { get; set; }
        public AtomStore()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        public bool Export(ref listy _raport)
        {
            var l9 = _raport.Listy_przewozowe.Cast<list>().ToList();

            using (var exp = new AtomApiServicePortTypeClient())
            {
                exp.Endpoint.Address = new
                System.ServiceModel.EndpointAddress(new Uri(Wejscie.Url));

                var xml = "<orders>";
                List<ErrMessage> err = new List<ErrMessage>();
                foreach (list lp0 in Wejscie.List.Listy_przewozowe)
                {
                    // Several tracking numbers for one order are separated by spaces; each
                    // non-empty one becomes its own tracking_number element.
                    var s2 = lp0.Numer.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Example: OrderId 15 with Numer "AB1 CD2" yields
                    // <order><id>15</id><tracking_number>AB1</tracking_number><tracking_number>CD2</tracking_number></order>.
                    xml += string.Format("<order><id>{0}</id>", lp0.OrderId);

                    foreach (var s3 in s2)
                    {
                        xml += string.Format("<tracking_number>{0}</tracking_number>", s3);
                    }
                    xml += "</order>";
                }
                xml += "</orders>";

                auth authh = new auth();
                authh.login = Wejscie.Login;
                authh.password = Wejscie.Pwd;
                message message = new message();
                message.xml = xml;
                string result = exp.SetOrders(authh, message, 0);

                if (result.ToLower().Trim() == "ok")
                {
                    foreach (list lp0 in _raport.Listy_przewozowe)
                    {
                        // A status of 0 or below skips the status call. A status call counts as
                        // failed unless it returns exactly "OK", and then an error text naming the
                        // order is queued for that entry.
                        if (lp0.Status > 0)
                        {
                            if(exp.SetOrderStatus(authh, (int)lp0.OrderId, lp0.Status, "auto", false) != "OK")
                            {
                                err.Add(new ErrMessage() { Id = lp0.OrderId , ErrMsg = "Błąd przy zmienie statusu dla zamówienia: " + lp0.OrderId.ToString() });
                            }
                        }

                        var _err = err.Where(a => a.Id == lp0.OrderId).FirstOrDefault();

                        if (_err != null)
                        {
                            lp0.Msg += _err.ErrMsg;
                        }

                        // An entry is marked received even when its status change failed; the
                        // failure shows only in Msg.
                        lp0.Odebrano = true;
                    }
                }
                else
                {
                    // Any answer other than ok marks every report entry as not received, and
                    // Export returns true either way.
                    foreach (ERP.wyslij.listy.list lp0 in _raport.Listy_przewozowe)
                    {
                        lp0.Odebrano = false;
                    }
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
