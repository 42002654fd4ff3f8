/*
 * Unimplemented stock exporter: all methods fail. Unlike the other placeholders, Export sets only
 * ErrMsg and returns false, leaving the products untouched and adding nothing to the report.
 */
namespace ixraLio.Eksport.Interface.Stany
{
    class Shopify : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public bool Czysc()
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        public bool Export(ref ixraLio.ERP.wyslij.stany.produkty _raport)
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        public bool IsImplemented(string webserwis)
        {
            return false;
        }
    }
}
