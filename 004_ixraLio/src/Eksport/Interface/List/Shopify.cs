/*
 * Holds the Shopify waybill exporter's input, output and error text, and the constructor creates
 * empty input and output objects.
 */
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.List
{
    partial class Shopify : IList
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public Shopify()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
    }

}
