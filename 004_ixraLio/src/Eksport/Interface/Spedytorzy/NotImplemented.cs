/*
 * Implements ISpedytorzy with a GETspedytorzy that returns a new one-entry list, Id 0 with SKU
 * "0", without contacting any service. The constructor sets Wejscie, Wyjscie and ErrMsg.
 */
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Spedytorzy
{
    class NotImplemented : ISpedytorzy
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public NotImplemented()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
        }

        public List<Status.ShopStatus> GETspedytorzy()
        {
            return new List<Status.ShopStatus>() { new Status.ShopStatus() { Id = 0, Name = "-bez wyboru-", SKU = "0" } };
        }
    }
}
