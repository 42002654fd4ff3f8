/*
 * Payment export adapter for BaseLinker that fills IPlatnosc using the shared BaseLinker
 * connection base. Export is not supported, so only the constructor and the failing Export are
 * present.
 */
using bralaVik.Helpers.Tools;
using ixraLio.ExtensionMethods;
using ixraLio.objekty.ShopEngines.BaseLinker.Common;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add;
using ixraLio.ERP.raporty.platnosci;

namespace ixraLio.Eksport.Interface.Platnosc
{
    class BaseLinker:
        objekty.ShopEngines.BaseLinker.BaseLinkerConnectableWithInput, IPlatnosc
    {
        private output _wyjscie;

        public output Wyjscie
        {
            get { return _wyjscie; }
            set { _wyjscie = value; }
        }
        private string _errMsg;
        public string ErrMsg
        {
            get { return _errMsg; }
            set { _errMsg = value; }
        }

        public BaseLinker() : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Leaves the report untouched, stores the not-implemented message in ErrMsg and returns
        /// false.
        /// </summary>
        public bool Export(ref Raport _raport)
        {
            ErrMsg = Constants.EventLog.INTERFACE_NOT_IMPLEMENTED;
            return false;
        }
    }
}
