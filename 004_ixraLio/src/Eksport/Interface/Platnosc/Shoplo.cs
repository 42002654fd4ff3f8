/*
 * Shoplo adapter for the IPlatnosc payment-report contract that carries input, output and an error
 * message but exports nothing.
 */
using bralaVik.Helpers.New;
using ixraLio.objekty.ShopEngines.Shoplo;

namespace ixraLio.Eksport.Interface.Platnosc
{
    class Shoplo : objekty.ShopEngines.Shoplo.ShoploConnectableWithInput, IPlatnosc
    {
        private output _wyjscie;
        private string _errMsg;
        public output Wyjscie
        {
            get
            {
                return this._wyjscie;
            }

            set
            {
                this._wyjscie = value;
            }
        }

        public string ErrMsg
        {
            get
            {
                return this._errMsg;
            }

            set
            {
                this._errMsg = value;
            }
        }


        /// <summary>
        /// Wejscie comes from ShoploConnectableWithInput; both objects are created fresh for each
        /// instance.
        /// </summary>
        public Shoplo()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            
        }

        /// <summary>
        /// Leaves _raport unchanged, puts a fixed not-supported message in ErrMsg and returns false
        /// on every call.
        /// </summary>
        public bool Export(ref ERP.raporty.platnosci.Raport _raport)
        {
            ErrMsg = "Funkcja obsługi nie istnieje";
            return false;
        }
    }
}
