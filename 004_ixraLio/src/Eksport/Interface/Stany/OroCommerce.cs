/*
 * Unimplemented stock exporter: Export only reports each input product as not received with the
 * not-implemented message, returning false. Czysc fails with that message as well, and
 * IsImplemented returns false for any webserwis.
 */
namespace ixraLio.Eksport.Interface.Stany
{
    class OroCommerce : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public bool Czysc()
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        public bool Export(ref ERP.wyslij.stany.produkty _raport)
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";

            foreach (ERP.wyslij.stany.produkt _xItem in Wejscie.Stany.Produkty)
            {
                _xItem.Msg = ErrMsg;
                _xItem.Odebrano = false;
                _raport.Produkty.Add(_xItem);
            }

            return false;
        }

        public bool IsImplemented(string webserwis)
        {
            return false;
        }
    }
}
