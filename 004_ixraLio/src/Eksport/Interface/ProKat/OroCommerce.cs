/*
 * Implements IProKat for OroCommerce with an Export that sends nothing and always returns true,
 * whatever list it receives.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.ProKat
{
    class OroCommerce : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public OroCommerce()
        {
            Wejscie = new();
            Wyjscie = new();
            ErrMsg = String.Empty;
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            return true;
        }
    }
}
