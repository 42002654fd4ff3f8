/*
 * Related-products adapter for BaseLinker that fills IPowiazany on top of the shared BaseLinker
 * connection base. The constructor prepares the input and output objects, but the operation itself
 * is not supported.
 */
using bralaVik.Helpers.Tools;
using ixraLio.ExtensionMethods;
using ixraLio.objekty.ShopEngines.BaseLinker.Common;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get;

namespace ixraLio.Eksport.Interface.Powiazany
{
    class BaseLinker:
        objekty.ShopEngines.BaseLinker.BaseLinkerConnectableWithInput, IPowiazany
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
        /// Makes no request; it sets ErrMsg to the not-implemented message and reports failure by
        /// returning false.
        /// </summary>
        public bool Szybka()
        {
            ErrMsg = Constants.EventLog.INTERFACE_NOT_IMPLEMENTED;

            return false;
        }
    }
}
