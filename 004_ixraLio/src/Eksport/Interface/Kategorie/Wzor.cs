/*
 * Implements every IKategorie member as a no-op: the constructor creates empty Wejscie and Wyjscie
 * objects, and each Pobierz and Wyslij clears ErrMsg and returns false without contacting any
 * shop.
 */
namespace ixraLio.Eksport.Interface.Kategorie
{
    class Wzor : IKategorie
    {
        public input Wejscie
        {
            get;
            set;
        }
        public output Wyjscie
        {
            get;
            set;
        }

        public string ErrMsg
        {
            get;
            set;
        }


        public Wzor()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }


        /// <summary>
        /// The result is false while ErrMsg is empty, so a caller sees a failure with no message.
        /// </summary>
        public bool Pobierz()
        {
            bool status = false;
            this.ErrMsg = string.Empty;

            return status;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            bool status = false;
            this.ErrMsg = string.Empty;

            return status;

        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool status = false;
            this.ErrMsg = string.Empty;

            return status;
        }

        public bool Wyslij()
        {
            bool status = false;
            this.ErrMsg = string.Empty;

            return status;
        }
    }
}
