/*
 * Implements the warehouse export step for BaseLinker without contacting the service. Szybko only
 * clears ErrMsg and reports success, and the constructor creates empty input and output holders.
 */
using bralaVik;
using bralaVik.Helpers;
using ixraLio.Eksport.Interface.List;
using ixraLio.objekty.ShopEngines.BaseLinker;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Set;

namespace ixraLio.Eksport.Interface.Magazyn
{
    internal class BaseLinker : BaseLinkerConnectableWithInput, IMagazyn
    {
        private output _wyjscie;
        private string _errMsg;

        public output Wyjscie { get => _wyjscie; set => _wyjscie = value; }
        public string ErrMsg { get => _errMsg; set => _errMsg = value; }

        public BaseLinker()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Szybko()
        {
            ErrMsg = string.Empty;
            return true;
        }
    }
}
