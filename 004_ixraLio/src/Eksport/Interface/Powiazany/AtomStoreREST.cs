/*
 * AtomStoreREST satisfies IPowiazany with fresh Wejscie and Wyjscie objects and a Szybka that
 * sends nothing and reports failure.
 */
namespace ixraLio.Eksport.Interface.Powiazany
{
    using System.Windows;

    internal class AtomStoreREST : IPowiazany
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public AtomStoreREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Always returns false; ErrMsg is null until this first sets it.
        /// </summary>
        public bool Szybka()
        {
            ErrMsg = "Wysyłanie produktów powiazanych nie jest zaimplementowane!";

            return false;
        }
    }
}
