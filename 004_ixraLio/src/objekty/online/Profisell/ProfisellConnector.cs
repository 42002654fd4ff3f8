/*
 * ProfisellDescription is what GetProductDescription returns: the built HTML text, the attribute
 * list and the flags passed in; the connector class holds nothing.
 */
using System;
using ixraLio.Helpers;
using ixraLio.objekty.online.Profisell.ProductInfo;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Profisell
{
    class ProfisellConnector
    {
        public ProfisellConnector()
        {
        }
    }

    public class ProfisellDescription
    {
        public string Description { get; set; }
        public List<ProductInfo.Attribute> Parameters { get; set; }
        public Boolean DisableParamsInDesc { get; set; }
        public Boolean EnableExportParams { get; set; }
    }
}
