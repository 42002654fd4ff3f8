/*
 * Implements IStany with every method reporting failure. Czysc and Export set a fixed message in
 * ErrMsg and return false, and IsImplemented returns false for any name. Export still adds each
 * Wejscie.Stany product to _raport, marked as not received and carrying that message, so Wejscie
 * must be set first.
 */
using ixraLio.Eksport.Shops;
using ixraLio.ERP.wyslij.stany;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Stany
{
    class WooCommerce : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public bool Czysc()
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        public bool Export(ref produkty _raport)
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";

            foreach (ERP.wyslij.stany.produkt stan in Wejscie.Stany.Produkty)
            {
                stan.Msg = ErrMsg;
                stan.Odebrano = false;
                _raport.Produkty.Add(stan);
            }

            return false;
        }

        public bool IsImplemented(string webserwis)
        {
            return false;
        }
    }
}
