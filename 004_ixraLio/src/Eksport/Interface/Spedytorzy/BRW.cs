/*
 * Fetches carriers from the BRW REST service as a list of ShopStatus entries. GETspedytorzy starts
 * with a placeholder entry (Id 0, empty SKU), builds a Shops.BRW worker from Wejscie.Login,
 * ConnStrEmo and IdUstawienia, and issues a GET on shipping/carriers. On HTTP 200 with a body, the
 * carriers are appended after the placeholder. On 401 the result is an empty list with ErrMsg set.
 * Any other status returns just the placeholder, with no message.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Response.BRW.GetCarriers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Spedytorzy
{
    class BRW : ISpedytorzy
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        /// <summary>
        /// ErrMsg is not set here, so it stays null unless GETspedytorzy records an error.
        /// </summary>
        public BRW()
        {
            this.Wyjscie = new output();
            this.Wejscie = new input();
        }

        public List<Status.ShopStatus> GETspedytorzy()
        {
            List<Status.ShopStatus> carriers = new List<Status.ShopStatus>();
            carriers.Add(new Status.ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            try
            {
                Shops.BRW workers = new Shops.BRW(Wejscie.Login, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                GetCarriers carriersBrw = workers.DoRequest<GetCarriers>("shipping/carriers", SendHelperREST.TypeREST.GET, null);
                if (workers.LastStatusCode == 200 && carriersBrw != null && carriersBrw.carriers != null)
                {
                    // Ids are numbered from 1, so Id 0 stays reserved for the placeholder. SKU
                    // holds standard_code.
                    int nextId = 1;
                    carriers.AddRange(carriersBrw.carriers.Select(x => new Status.ShopStatus()
                    {
                        Id = nextId++,
                        SKU = x.standard_code,
                        Name = x.label
                    }));
                }
                else if (workers.LastStatusCode == 401)
                {
                    this.ErrMsg = "Podano błędny klucz api.";
                    // This path drops the placeholder too, so the caller gets zero entries.
                    return new List<Status.ShopStatus>();
                }

                return carriers;
            }
            catch (Exception ex)
            {
                // An exception keeps at least the placeholder, and the method falls through to
                // return it.
                this.ErrMsg = "Błąd przy pobieraniu dostaw: " + ex.Message;
            }

            return carriers;
        }

    }

}
