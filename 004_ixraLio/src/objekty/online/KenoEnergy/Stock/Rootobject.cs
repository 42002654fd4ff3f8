/*
 * Holds a stock reply: connection_status, id and the stock_availability strings. It has the same
 * shape as the price reply, with a different array key.
 */
namespace ixraLio.objekty.online.KenoEnergy.Stock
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
        public string[] stock_availability { get; set; }
    }
}
