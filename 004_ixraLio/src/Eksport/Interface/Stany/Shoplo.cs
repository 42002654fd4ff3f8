/*
 * Implements IStany for one export target so that each operation reports failure: Export copies
 * its error text onto every product in the report and clears that product's Odebrano flag, Czysc
 * only sets ErrMsg, and IsImplemented answers false for any service name.
 */
using ixraLio.ERP.wyslij;
using ixraLio.ERP.wyslij.stany;

namespace ixraLio.Eksport.Interface.Stany
{
    class Shoplo : IStany
    {

        input            wejscieKlasa;
        output wyjscieKlasa;
        string bladInfo;

        public input Wejscie { get => wejscieKlasa; set => wejscieKlasa = value; }
        public output Wyjscie { get => wyjscieKlasa; set => wyjscieKlasa = value; }
        public string ErrMsg { get => bladInfo; set => bladInfo = value; }

        public bool Czysc()
        {
            ErrMsg = "Error: IsImplemented not implemented";
            return false;
        }

        /// <summary>
        /// The report is passed by ref but never replaced; only its existing product objects
        /// change, so an empty Produkty list leaves only ErrMsg set.
        /// </summary>
        public bool Export(ref produkty _raport)
        {
            ErrMsg = "Error: Export not implemented";
            foreach( ERP.wyslij.stany.produkt p in _raport.Produkty)
            {
                p.Msg = ErrMsg;
                p.Odebrano = false;
            }
            return false;
        }

        public bool IsImplemented(string webserwis)
        {
            return false;
        }
    }
}
