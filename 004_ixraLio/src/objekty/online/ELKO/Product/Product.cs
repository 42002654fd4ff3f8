/*
 * Rootobject gathers a list of Products, and Description holds one product parameter: its
 * criterion, unit, value and order number, numeric criterion id, loosely typed value and complex
 * ids, and last update time.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.objekty.online.ELKO.Product
{
    public class Rootobject
    {
        public List<Products> Product { get; set; }
    }
    public class Description
    {
        public string criteria { get; set; }
        public string measurement { get; set; }
        public string comlexName { get; set; }
        public string value { get; set; }
        public string orderNo { get; set; }
        public int criteriaId { get; set; }
        public object valueId { get; set; }
        public object comlexId { get; set; }
        public DateTime lastUpdateDate { get; set; }
    }
}
