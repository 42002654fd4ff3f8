/*
 * Rootobject wraps an array of Class1 under Property1, and Description has the same shape as the
 * product parameter type in the Product namespace, including untyped value and complex ids.
 */
using System;

namespace ixraLio.objekty.online.ELKO.ProduktyJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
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
