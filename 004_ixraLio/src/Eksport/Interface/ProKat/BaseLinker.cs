/*
 * Category-product exporter built on a connectable base: the constructor resets input, output and
 * error text, then runs BuildProperties and calls Connect only if that returned true.
 */
using System;
using System.Collections.Generic;
using ixraLio.objekty.ShopEngines.BaseLinker;

namespace ixraLio.Eksport.Interface.ProKat
{
    class BaseLinker : BaseLinkerConnectableWithInput, IProKat
    {
        private output _wejscie;
        private string _errmsg;

        public output Wyjscie
        {
            get => _wejscie;
            set => _wejscie = value;
        }

        public string ErrMsg
        {
            get => _errmsg;
            set => _errmsg = value;
        }

        public BaseLinker() : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = String.Empty;

            // Construction completes even when either step returns false, because the constructor
            // itself reports no result.
            if (!BuildProperties()) return;
            if (!Connect()) return;
        }

        #region Innem

        public bool Export(List<ProKat> ProduktyWkategorii)
        {


            return true;
        }


        #endregion
    }
}
