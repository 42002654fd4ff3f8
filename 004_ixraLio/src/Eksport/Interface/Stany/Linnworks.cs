/*
 * Stock-export adapter that cannot export: Export writes the not-implemented message onto each
 * input product, marks it not received and adds it to the report, while the other methods simply
 * return false.
 */
using ixraLio.ERP.wyslij.stany;

namespace ixraLio.Eksport.Interface.Stany
{
    class Linnworks : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public bool Czysc()
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        /// <summary>
        /// Wejscie.Stany must be set beforehand; each product's Action is left as it was.
        /// </summary>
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

        /// <summary>
        /// Unlike Czysc and Export, this leaves ErrMsg unchanged.
        /// </summary>
        public bool IsImplemented(string webserwis)
        {
            return false;
        }
    }
}
