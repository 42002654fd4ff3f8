/*
 * Shoplo adapter for the IProKat export: the constructor opens the Shoplo connection and creates
 * fresh input, output and an empty error message, and Export then reports success.
 */
using ixraLio.objekty.ShopEngines.Shoplo;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.ProKat
{
    internal class Shoplo : ShoploConnectableWithInput, IProKat
    {
        output wyjscie;
        string errMsg;

        public output Wyjscie
        {
            get
            {
                return wyjscie;
            }
            set
            {
                wyjscie = value;
            }
        }

        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }

        public Shoplo()
        {
            ShoploConnector.Connect();
            this.Wejscie = new Eksport.Interface.input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
        }

        /// <summary>
        /// Returns true for any list, null or empty included, because the list is never read.
        /// </summary>
        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            return true;
        }
    }
}
