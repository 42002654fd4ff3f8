/*
 * Implements the IGradacja contract for BaseLinker only to refuse it: both entry points set a
 * fixed ErrMsg and return false without contacting the shop. Callers must therefore check the
 * result and read ErrMsg.
 */
using ixraLio.objekty.ShopEngines.BaseLinker;

namespace ixraLio.Eksport.Interface.Gradacja
{
    class BaseLinker : BaseLinkerConnectableWithInput, IGradacja
    {
        private output _wyjscie;
        private string _errMsg;

        public output Wyjscie { get => _wyjscie; set => _wyjscie = value; }
        public string ErrMsg { get => _errMsg; set => _errMsg = value; }
        public System.Collections.Generic.List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        public BaseLinker()
        {
            // Both objects are created up front, so callers can read or fill Wejscie and Wyjscie
            // right after construction without null checks.
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Dokladnie()
        {
            ErrMsg = "Eksport wykluczeń do BaseLinkera nie jest dostępny!";
            return false;
        }

        public bool Szybko(string xml)
        {
            ErrMsg = "Eksport wykluczeń do BaseLinkera nie jest dostępny!";
            return false;
        }
    }
}
