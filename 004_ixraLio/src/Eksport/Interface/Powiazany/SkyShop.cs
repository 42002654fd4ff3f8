/*
 * Related-products stub for SkyShop. Szybka makes no request, returns false and leaves a fixed
 * message in ErrMsg for the caller.
 */
namespace ixraLio.Eksport.Interface.Powiazany
{
    internal class SkyShop : IPowiazany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public SkyShop() 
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
