/*
 * SellRocket provides new input and output objects, and its Szybka sends nothing, setting ErrMsg
 * and returning false.
 */
namespace ixraLio.Eksport.Interface.Powiazany
{
    using System.Windows;

    internal class SellRocket : IPowiazany
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        /// <summary>
        /// ErrMsg is left unset, so it reads null before Szybka.
        /// </summary>
        public SellRocket()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Szybka()
        {
            ErrMsg = "Wysyłanie produktów powiazanych nie jest zaimplementowane!";

            return false;
        }
    }
}
