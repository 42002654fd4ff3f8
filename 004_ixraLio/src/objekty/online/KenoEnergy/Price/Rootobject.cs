/*
 * Holds a price reply: connection_status, id and the product_price strings. With default
 * System.Text.Json options, keys must match these names exactly.
 */
namespace ixraLio.objekty.online.KenoEnergy.Price
{
    using System.Net.Http;
    using System.Security.Cryptography;
    using CsvHelper;
    using System.Text.Json;
    using ixraLio.objekty.baza;
    using calbetro.Connection;
  

    public class Rootobject
    {
        public string connection_status { get; set; }
        public string id { get; set; }
        public string[] product_price { get; set; }
    }

}
