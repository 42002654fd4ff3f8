/*
 * Sends the report's customer credit terms to the shop's "nip" REST endpoint in one POST and
 * writes the shop's per-NIP answer back onto the report, while Pobierz hands out nothing. Wyslij
 * authorizes against Wejscie.Url and builds a single request whose credentials come from Wejscie.
 * It maps every kontrahent to a Customers record, then matches each response entry to a report
 * entry by NIP.
 */
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Klient
{
    partial class ASPShop : IKlient
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        /// <summary>
        /// The shop hands out no customers: an empty list.
        /// </summary>
        public List<Klient> Pobierz()
        {
            return new List<Klient>();
        }

        public bool Wyslij(ref ixraLio.ERP.wyslij.kontrahenci.Raport _raport)
        {
            Eksport.Shops.ASPShop api = new Eksport.Shops.ASPShop(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            api.ForceAuthorizationIfNecessary(Wejscie.Url);

            Eksport.Interface.Klient.ASPShops.NIP model = new Eksport.Interface.Klient.ASPShops.NIP();
            // Login carries "user|token"; without a '|' only auth_user is set and auth_token is
            // left unset.
            string[] login = Wejscie.Login.Split('|');
            model.auth_user = login[0];
            if (login.Count() > 1)
            {
                model.auth_token = login[1];
            }
            model.auth_pwd = Wejscie.Pwd;

            bool res = false;
            List<Eksport.Interface.Klient.ASPShops.Customers> ls = new List<Eksport.Interface.Klient.ASPShops.Customers>();
            foreach (ixraLio.ERP.wyslij.kontrahenci.kontrahent b in _raport.Kontrahent.Cast<ixraLio.ERP.wyslij.kontrahenci.kontrahent>().ToList())
            {
                Eksport.Interface.Klient.ASPShops.Customers c = new ASPShops.Customers() { 
                    deffer_payment = b.DefferPayment,
                    maximum_debt = b.Kredyt,
                    nip = b.NIP,
                    payment_days = b.PaymentDays,
                    payment_name = b.PaymentName,
                    available_debt = b.DostepnyKredyt
                };

                ls.Add(c);
            }

            model.members = ls.ToArray();
            Eksport.Interface.Produkt.ASPShops.Fast.ResponseNIP result = api.DoRequest<
                Eksport.Interface.Produkt.ASPShops.Fast.ResponseNIP>("nip", SendHelperREST.TypeREST.POST, model);

            if (result != null)
            {
                // Success means only that a response arrived; the per-customer results are in each
                // entry's status.
                res = true;
                foreach (Eksport.Interface.Produkt.ASPShops.Fast.DatumNIP responeNip in result.data)
                {
                    // Matching uses the exact NIP string, so response entries with no matching
                    // customer are skipped, and with duplicate NIPs only the first customer is
                    // updated.
                    ixraLio.ERP.wyslij.kontrahenci.kontrahent b = _raport.Kontrahent.Cast<ixraLio.ERP.wyslij.kontrahenci.kontrahent>().Where(a => a.NIP == responeNip.nip).FirstOrDefault();
                    if (b != null)
                    {
                        // Msg is appended to, so text already on the entry is kept.
                        b.Msg += responeNip.msg;
                        b.Odebrano = responeNip.status;
                    }
                }
            }
            else
            {
                // A null response marks every customer as not received.
                foreach (ixraLio.ERP.wyslij.kontrahenci.kontrahent b in _raport.Kontrahent.Cast<ixraLio.ERP.wyslij.kontrahenci.kontrahent>())
                {
                    b.Odebrano = false;
                }
            }
            return res;
        }
    }
}
