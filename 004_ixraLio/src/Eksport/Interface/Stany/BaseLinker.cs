/*
 * Stock-level exporter whose operations all report failure: Export marks every product of the
 * passed report as not received and copies ErrMsg into each, Czysc skips cleanup with an
 * explanatory ErrMsg, and IsImplemented answers false for any service name.
 */
using ixraLio.ERP.wyslij.stany;

namespace ixraLio.Eksport.Interface.Stany
{
    class BaseLinker : IStany
    {
        private input _wejscie;
        private output _wyjscie;
        private string _errmsg;

        public input Wejscie
        {
            get => _wejscie;
            set => _wejscie = value;
        }

        public output Wyjscie
        {
            get => _wyjscie;
            set => _wyjscie = value;
        }

        public string ErrMsg
        {
            get => _errmsg;
            set => _errmsg = value;
        }

        public bool Czysc() 
        {
            this.ErrMsg = "kontroler \"Stany\" nie posiada awaryjnej procedury czyszczenia po eksporcie - pomijam czyszczenie";
            return false;
        }

        /// <summary>
        /// Through ref, the caller's report carries each product's outcome, so a report of three
        /// products comes back with three entries flagged Odebrano false.
        /// </summary>
        public bool Export(ref produkty _raport)
        {
            this.ErrMsg = "Nie jestem jeszcze w tym dobry - przepraszam - szkolimy się";
            foreach (ERP.wyslij.stany.produkt _pr in _raport.Produkty)
            {
                _pr.Msg = this.ErrMsg;
                _pr.Odebrano = false;
            }
            return false;  //jezeli wystapil blad
        }
        public bool IsImplemented(string webserwis)
        {
            return false;
        }
    }
}
